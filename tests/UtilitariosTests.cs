/*
 * Pins the values Utilitarios returns for chosen inputs, one test per group of calculations. The
 * third argument of Assert.Equal gives the number of decimal places compared. Methods with out
 * parameters have every output checked.
 */
using Xunit;

namespace Meteorology.Tests
{
    public class UtilitariosTests
    {
        [Fact]
        public void TemperatureScales()
        {
            // Each conversion is checked alongside its inverse at matching points; for example,
            // 100 C is 212 F and 212 F is 100 C.
            Assert.Equal(212, Utilitarios.C2F(100), 9);
            Assert.Equal(100, Utilitarios.F2C(212), 9);
            Assert.Equal(0, Utilitarios.K2C(273.15), 9);
            Assert.Equal(273.15, Utilitarios.C2K(0), 9);
            Assert.Equal(459.67, Utilitarios.F2Rk(0), 9);
            Assert.Equal(0, Utilitarios.Rk2F(459.67), 9);
            Assert.Equal(80, Utilitarios.C2Rm(100), 9);
            Assert.Equal(100, Utilitarios.Rm2C(80), 9);
        }

        [Fact]
        public void Units()
        {
            // Inches and millimetres are compared to three places, while the other units are
            // compared to nine.
            Assert.Equal(25.4, Utilitarios.in2mm(1), 3);
            Assert.Equal(1, Utilitarios.mm2in(25.4), 3);
            // 29.53 inch must give 1000 mb to nine places, and mb2in must give the reverse.
            Assert.Equal(1000, Utilitarios.in2mb(29.53), 9);
            Assert.Equal(29.53, Utilitarios.mb2in(1000), 9);
            Assert.Equal(0.3048, Utilitarios.feet2m(1), 9);
            Assert.Equal(1, Utilitarios.m2feet(0.3048), 9);
        }

        [Fact]
        public void BarometerCorrections()
        {
            Assert.Equal(11.92, Utilitarios.CorreccionAltura(100, 15), 2);
            // The temperature correction is expected to be exactly zero at 28.63 and 30.
            Assert.Equal(0, Utilitarios.CorreccionTemperatura(28.63, 30), 9);
            Assert.Equal(-0.05, Utilitarios.CorreccionLatitud(45, 1000), 9);
        }

        [Fact]
        public void HumidityAndDewPoint()
        {
            // When the dry and wet readings are equal, the relative humidity is 100.
            Assert.Equal(100, Utilitarios.HumedadRelativa(20, 20, 1000), 9);
            Assert.Equal(58.77, Utilitarios.HumedadRelativa(20, 15, 1000), 2);
            Assert.Equal(9.48, Utilitarios.PuntoDeRocio(20, 50), 2);
            // For the same dry 20 and wet 15, this method expects 58.39, while HumedadRelativa,
            // which also takes pressure, expects 58.77.
            Utilitarios.RelativeHumidity_DewPoint(20, 15, out double relHumid, out double dewPoint);
            Assert.Equal(58.39, relHumid, 2);
            Assert.Equal(11.59, dewPoint, 2);
        }

        [Fact]
        public void SeaLevelPressureRisesWithHeight()
        {
            // At height 0 the sea-level pressure equals the given 1000; at 100 it rises to
            // 1011.64.
            Assert.Equal(1000, Utilitarios.PresionANivelDelMar(20, 15, 1000, 0), 9);
            Assert.Equal(1011.64, Utilitarios.PresionANivelDelMar(20, 15, 1000, 100), 2);
        }

        [Fact]
        public void AngleAndTimeRanges()
        {
            // These are the boundaries the methods must keep. ang_0_360 maps -30 to 330 and 0 to
            // 0, but 720 to 360. time_0_24 maps 0 and 48 to 24, and 49 to 1.
            Assert.Equal(330, Utilitarios.ang_0_360(-30));
            Assert.Equal(0, Utilitarios.ang_0_360(0));
            Assert.Equal(360, Utilitarios.ang_0_360(720));
            Assert.Equal(-90, Utilitarios.ang_180(270));
            Assert.Equal(90, Utilitarios.ang_180(-270));
            // 540 gives 180, not -180.
            Assert.Equal(180, Utilitarios.ang_180(540));
            Assert.Equal(24, Utilitarios.time_0_24(0));
            Assert.Equal(24, Utilitarios.time_0_24(48));
            Assert.Equal(23, Utilitarios.time_0_24(-25));
            Assert.Equal(1, Utilitarios.time_0_24(49));
        }

        /// <summary>
        /// There is one case per quadrant, and each is checked in both directions.
        /// </summary>
        [Theory]
        [InlineData(0, 90)]
        [InlineData(135, 315)]
        [InlineData(200, 250)]
        [InlineData(300, 150)]
        public void NauticalAndMathematicalAnglesEachQuadrant(double nautico, double matematico)
        {
            Assert.Equal(matematico, Utilitarios.AnguloNautico2Matematico(nautico));
            Assert.Equal(nautico, Utilitarios.AnguloMatematico2Nautico(matematico));
        }

        [Fact]
        public void AnglesOutside0To360GiveZero()
        {
            // Angles outside 0 to 360 give 0 rather than an error, in both directions.
            Assert.Equal(0, Utilitarios.AnguloNautico2Matematico(-1));
            Assert.Equal(0, Utilitarios.AnguloNautico2Matematico(361));
            Assert.Equal(0, Utilitarios.AnguloMatematico2Nautico(-1));
            Assert.Equal(0, Utilitarios.AnguloMatematico2Nautico(361));
        }

        [Fact]
        public void Longitudes()
        {
            // 90 becomes -90 and 270 becomes 90; the reverse calls map them back.
            Assert.Equal(-90, Utilitarios.L360ToLEW(90));
            Assert.Equal(90, Utilitarios.L360ToLEW(270));
            Assert.Equal(90, Utilitarios.LEWToL360(-90));
            Assert.Equal(270, Utilitarios.LEWToL360(90));
        }

        [Fact]
        public void DegreesToSignDegreesAndMinutes()
        {
            Utilitarios.DegToSgGM(-12.5, out double sgn, out double g, out double m);
            // The half degree in 12.5 becomes 30 minutes, and 0 takes the sign +1.
            Assert.Equal(new[] { -1.0, 12, 30 }, new[] { sgn, g, m });
            Utilitarios.DegToSgGM(0, out sgn, out g, out m);
            Assert.Equal(new[] { 1.0, 0, 0 }, new[] { sgn, g, m });
        }

        [Fact]
        public void Coordinates()
        {
            // The point (1, 1, 0) gives B = 0 and L = 45.
            Utilitarios.CoordenadasCartesianas2Esfericas(1, 1, 0, out double B, out double L);
            Assert.Equal(0, B, 9);
            Assert.Equal(45, L, 9);
            // GHA 90 with dec 0 gives the vector (0, 1, 0).
            Utilitarios.CoordenadasEsfericas2Cartesianas(90, 0, 5, out double[] v);
            Assert.Equal(0, v[0], 9);
            Assert.Equal(1, v[1], 9);
            Assert.Equal(0, v[2], 9);
            // Distance 2 at R 90 gives x = 2 and y = 0.
            Utilitarios.PolaresRV2Cartesianas(2, 90, out double x, out double y);
            Assert.Equal(2, x, 9);
            Assert.Equal(0, y, 9);
            // (-1, 0) gives d = 1 and R = 270, and the origin gives 0 for both.
            Utilitarios.Cartesianas2PolaresRV(-1, 0, out double d, out double R);
            Assert.Equal(1, d, 9);
            Assert.Equal(270, R, 9);
            Utilitarios.Cartesianas2PolaresRV(0, 0, out d, out R);
            Assert.Equal(new[] { 0.0, 0 }, new[] { d, R });
        }
    }
}
