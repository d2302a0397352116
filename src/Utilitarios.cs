/*
 * Static helpers for meteorological calculations: temperature, length and pressure unit
 * conversions, barometric corrections for altitude, temperature and latitude, psychrometric
 * humidity, dew point and sea-level pressure, plus angle, time, longitude and coordinate
 * conversions. The class holds no state, and each method works only on its arguments. Some methods
 * build on others: CorreccionAltura chains C2F, F2Rk, m2feet and in2mb, and the humidity and
 * sea-level routines start from TensionSaturante. Angles are passed in degrees and turned into
 * radians only inside trigonometric methods.
 */
using System;

namespace Meteorology
{
        partial class Utilitarios
        {   
            // Temperature Conversions

            public static double C2F(double C)
            {
                double F;
                // Example: 100 °C gives 1.8·100 + 32 = 212 °F, and F2C below is its exact inverse.
                F = 1.8 * C + 32.0;

                return F;
            }

            public static double F2C(double F)
            {
                double C;
                C = (5.0 / 9.0) * (F - 32.0);

                return C;

            }

            public static double K2C(double K)
            {
                double C;
                C = K - 273.15;

                return C;
            }

            public static double C2K(double C)
            {
                double K;
                K = C + 273.15;

                return K;
            }

            public static double F2Rk(double F)
            {
                double Rk;
                // Rankine is Fahrenheit shifted to absolute zero, so 32 °F gives 491.67.
                Rk = F + 459.67;

                return Rk;
            }

            public static double Rk2F(double Rk)
            {
                double F;
                F = Rk - 459.67;

                return F;

            }

            public static double C2Rm(double C)
            {
                double Rm;
                // On the Réaumur scale, 100 °C gives 80, and Rm2C scales back by 5/4.
                Rm = (4.0 / 5.0) * C;

                return Rm;
            }

            public static double Rm2C(double Rm)
            {
                double C;
                C = (5.0 / 4.0) * Rm;

                return C;

            }

            public static double in2mm(double inch)
            {
                // 0.03937 is inches per millimetre, so dividing by it turns inches into
                // millimetres: 1 inch gives about 25.4 mm.
                return inch / 0.03937;
            }

            public static double in2mb(double inch)
            {
                // 0.02953 is inches of mercury per millibar, so 29.92 inches gives about 1013 mb.
                return inch / 0.02953;
            }

            public static double mm2in(double mm)
            {
                return mm * 0.03937;
            }

            public static double mb2in(double mb)
            {
                return mb * 0.02953;
            }

            public static double feet2m(double ft)
            {
                return ft * 0.3048;
            }

            public static double m2feet(double m)
            {
                return m / 0.3048;
            }

            public static double CorreccionAltura(double has, double T)
            {
                // The formula below needs absolute temperature in Rankine and height in feet, so T
                // goes from °C to °F to Rankine and has goes from metres to feet.
                T = F2Rk(C2F(T));
                has = m2feet(has);
                // The result is in inches of mercury, scaled from 29.92126. At has = 0 the power
                // is 10^0 = 1, so the result is 0, and it grows with height.
                double Presiones = 29.92126 * (1 - (1 / Math.Pow(10, 0.008135 * has / (T + 0.00178308 * has))));
                return in2mb(Presiones);
            }

            public static double CorreccionTemperatura(double T, double P)
            {
                // Zero when T = 28.63; above that value the sign is opposite to P.
                return (-P * ((T - 28.63) / (1.1123 * T + 10978)));
            }

            public static double CorreccionLatitud(double lat, double P)
            {
                // Pasa lat en grados a radianes
                lat = (lat * Math.PI) / 180;
                // Trace: at 45° cos(2·lat) is 0, giving P·(−0.00005); at the equator the cosine is
                // 1, giving P·(−0.002681).
                return (P * (-0.002637 * Math.Cos(2 * lat) + 0.000006 * Math.Pow(Math.Cos(2 * lat), 2) - 0.00005));
            }

            // Saturation vapour pressure in millibars at T in degrees Celsius. At 0 it is 6.108.
            public static double TensionSaturante(double T)
            {
                return 6.108 * Math.Exp((17.27 * T) / (237.3 + T));
            }

            public static double HumedadRelativa(double tbs, double tbh, double P)
            {
                double TS;
                double TSEH = TensionSaturante(tbh);
                // Actual vapour pressure from the psychrometer is the wet-bulb saturation pressure
                // minus a term proportional to P and the bulb difference. Equal bulbs give TS =
                // TSEH and a humidity of 100.
                TS = TSEH - (P * (tbs - tbh)) / 1510;
                return 100 * TS / TensionSaturante(tbs);
            }

            public static double PuntoDeRocio(double tbs, double hr)
            {
                double r;
                // With hr = 100 the logarithm is 0 and the result is tbs itself. Lower humidity
                // enlarges the denominator and pulls the dew point below tbs.
                r = 1 / ((1 / (273 + tbs)) + 0.00018333333333333334 * Math.Log(100 / hr)) - 273;

                return r;
            
            }
            public static double PresionANivelDelMar(double tbs, double tbh, double P, double yo)
            {
                double TS, Tv;
                double TSEH = TensionSaturante(tbh);
                // Same psychrometric vapour pressure as in HumedadRelativa, needed here for the
                // virtual-temperature term.
                TS = TSEH - (P * (tbs - tbh)) / 1510;
                // Virtual temperature: dry-bulb temperature in kelvin raised by 3·TS/(8·P), the
                // humidity term for the air column.
                Tv = (273.0 + tbs) * (1 + 3 * TS / (8.0 * P));

                // Scales P by 10^(0.0148·yo/Tv); with yo = 0 the result is P unchanged.
                return Math.Pow(10, ((yo / Tv) * 0.0148 + Math.Log10(P)));
            }

            // Use empirically-derived formula to determine the relative humidity (%) and dew point temperature (Celsius).
            public static void RelativeHumidity_DewPoint(double dry, double wet, out double relHumid, out double dewPoint)
            {
                // Saturation vapor pressures, @ dry-bulb and wet-bulb temperatures (millibars)
                double eSat_Dry = TensionSaturante(dry);
                // The psychrometric term below uses a fixed 1013 where HumedadRelativa takes a
                // pressure argument.
                double eSat_Wet = TensionSaturante(wet);

                // Actual vapor pressure (millibars)
                double eActual = eSat_Wet - 0.00066 * (1 + 0.00115 * wet) * (dry - wet) * 1013;

                // Relative humidity (%)
                relHumid = 100 * (eActual / eSat_Dry);

                // Dew point temperature (Celsius)
                double temp = (Math.Log(eActual / 6.108)) / 17.27;
                // Inverts the Magnus form in TensionSaturante: solving
                // 6.108·exp(17.27·Td/(237.3+Td)) = eActual gives Td = 237.3·temp/(1 − temp).
                dewPoint = (237.3 * temp) / (1 - temp);
            }

            public static double ang_0_360(double ang)
            {
                // Shifts by whole turns into [0, 360], where 0 and 360 are kept as they are. For
                // example, −360 becomes 0 and 725 becomes 5.
                if (ang < 0)
                {
                    while (ang < 0)
                    {
                        ang = ang + 360;
                    }
                }
                else if (ang > 360)
                {
                    while (ang > 360)
                    {
                        ang = ang - 360;
                    }
                }
                return ang;
            }

            public static double ang_180(double ang)
            {
                // Applies at most one shift of 360, so inputs in [−540, 540] end up in [−180,
                // 180]: 270 gives −90 and −200 gives 160.
                if (ang < -180)
                {
                    ang = ang + 360;
                }
                if (ang > 180)
                {
                    ang = ang - 360;
                }
                return ang;
            }

            public static double time_0_24(double t)
            {
                // The result lies in (0, 24]: 0 becomes 24, −1 becomes 23 and 25 becomes 1.
                if (t <= 0)
                {
                    while (t <= 0)
                    {
                        t = t + 24;
                    }
                }
                else if (t > 24)
                {
                    while (t > 24)
                    {
                        t = t - 24;
                    }
                }
                return t;
            }

            public static double AnguloNautico2Matematico(double R)
            {
                double alpha = 0;
                // Converts a compass bearing (clockwise from north) to a mathematical angle
                // (counterclockwise from east): 0 gives 90, 90 gives 0 and 180 gives 270. Every
                // branch above 90 equals 450 − R, and inputs outside [0, 360] return 0.
                if (R >= 0 && R <= 90)
                {
                    alpha = 90 - R;
                }
                else if (R > 90 && R <= 180)
                {
                    alpha = 360 - (R - 90);
                }
                else if (R > 180 && R <= 270)
                {
                    alpha = 450 - R;
                }
                else if (R > 270 && R <= 360)
                {
                    alpha = 450 - R;
                }
                return alpha;
            }

            public static double AnguloMatematico2Nautico(double alpha)
            {
                double R = 0;
                // The mapping is its own inverse, so the same formulas apply: 90 gives 0 and 270
                // gives 180.
                if (alpha >= 0 && alpha <= 90)
                {
                    R = 90 - alpha;
                }
                else if (alpha > 90 && alpha <= 180)
                {
                    R = 360 - (alpha - 90);
                }
                else if (alpha > 180 && alpha <= 270)
                {
                    R = 450 - alpha;
                }
                else if (alpha > 270 && alpha <= 360)
                {
                    R = 450 - alpha;
                }
                return R;
            }

            public static double L360ToLEW(double L360)
            {
                double LEW;
                // Values up to 180 become negative (90 gives −90), and larger ones become positive
                // (270 gives 90).
                if (L360 > 180)
                    LEW = 360 - L360;
                else
                    LEW = -L360;
                return LEW;
            }

            public static double LEWToL360(double LEW)
            {
                double L360;
                // Inverse of L360ToLEW: −90 gives 90 and 90 gives 270.
                if (LEW <= 0)
                    L360 = -LEW;
                else
                    L360 = 360 - LEW;
                return L360;
            }

            public static void DegToSgGM(double deg, out double sgn, out double g, out double m)
            {
                // Zero gets sign +1, so the division by Math.Abs is never by zero.
                if (deg == 0) sgn = 1;
                else sgn = deg / Math.Abs(deg);
                g = Math.Abs(deg);
                // g's value is copied into x before Modf overwrites g through the out parameter,
                // which leaves whole degrees in g. For example, −12.5 gives sgn −1, g 12 and m 30.
                m = 60 * Modf(g, out g);
            }

            // Splits a value into its integer part and returns the fractional part.
            private static double Modf(double x, out double intPart)
            {
                // Truncate rounds toward zero, so a negative x yields a negative fraction: −2.5
                // gives −2 and −0.5.
                intPart = Math.Truncate(x);
                return x - intPart;
            }

            public static void CoordenadasCartesianas2Esfericas(double x, double y, double z, out double B, out double L)
            {
                // B is the elevation above the x–y plane in [−90, 90], and L is the azimuth from
                // +x in (−180, 180], both in degrees.
                B = Math.Atan2(z, Math.Sqrt(x * x + y * y)) * 180 / Math.PI;
                L = Math.Atan2(y, x) * 180 / Math.PI;               
            }

            public static void CoordenadasEsfericas2Cartesianas(double GHA, double dec, double HO, out double[] v)
            {
                double x, y, z;
                // Builds a unit vector: GHA = 0 and dec = 0 give (1, 0, 0), while dec = 90 points
                // along +z.
                x = Math.Cos(dec * Math.PI / 180) * Math.Cos(GHA * Math.PI / 180);
                y = Math.Cos(dec * Math.PI / 180) * Math.Sin(GHA * Math.PI / 180);
                z = Math.Sin(dec * Math.PI / 180);
                v = new double[] { x, y, z };
            }

            public static void PolaresRV2Cartesianas(double d, double R, out double x, out double y)
            {
                // R is measured clockwise from +y, so x uses the sine: d = 1 with R = 90 gives (1,
                // 0).
                x = d * Math.Sin(R * Math.PI / 180);
                y = d * Math.Cos(R * Math.PI / 180);
            }

            public static void Cartesianas2PolaresRV(double x, double y, out double d, out double R)
            {
                d = Math.Sqrt(x * x + y * y);
                // Below 1e-10 the direction is undefined, so both outputs are set to zero.
                if (d < 1e-10)
                {
                    d = 0;
                    R = 0;
                }
                else
                {
                    // The arguments are swapped from the usual Atan2(y, x), so the angle is
                    // measured clockwise from +y, matching PolaresRV2Cartesianas. Negative results
                    // are moved into [0, 360).
                    R = Math.Atan2(x, y) * 180 / Math.PI;
                    if (R < 0)
                    {
                        R += 360;
                    }
                }
            }
        }

    
}
