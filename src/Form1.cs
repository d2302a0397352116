/*
 * Offers every Utilitarios calculation in a drop-down list and runs the chosen one on numbers
 * typed into up to four boxes. The static Entradas table pairs each calculation with its parameter
 * names and a delegate. Choosing an entry relabels the boxes and shows only the ones it takes. The
 * button parses those boxes, in order, into an array that the delegate reads by index. Every
 * delegate returns text built by Salida, one "name = value" line per result, and that text fills
 * the read-only result box.
 */
using System;
using System.Windows.Forms;

namespace Meteorology
{
        public partial class Form1 : Form
        {
            // One entry for each calculation of Utilitarios: its name, its parameter names as the
            // code writes them, and the call, which gives the lines the result box shows.
            class Entrada
            {
                /// <summary>
                /// Shown in the list through ToString, and also used as the name of a single
                /// returned value.
                /// </summary>
                public string Nombre;
                /// <summary>
                /// Its length decides how many boxes are shown and parsed, so it must match the
                /// indices the delegate reads. It must not exceed four, because the click handler
                /// reads textos[i] for each name.
                /// </summary>
                public string[] Parametros;
                public Func<double[], string> Calculo;

                /// <summary>
                /// The split is on single spaces, so "tbs tbh P" gives three names; a double space
                /// would add an empty name and an extra box.
                /// </summary>
                public Entrada(string nombre, string parametros, Func<double[], string> calculo)
                {
                    Nombre = nombre;
                    Parametros = parametros.Split(' ');
                    Calculo = calculo;
                }

                // A method that returns its value: the value is shown under the method's name.
                public Entrada(string nombre, string parametros, Func<double[], double> calculo)
                    : this(nombre, parametros, a => Salida(nombre, calculo(a)))
                {
                }

                /// <summary>
                /// The ComboBox shows items by ToString, so this is the text the user sees and the
                /// text FindStringExact matches in the tests.
                /// </summary>
                public override string ToString()
                {
                    return Nombre;
                }
            }

            /// <summary>
            /// The list keeps this order, and index 0 (C2F) is selected at start. Each parameter
            /// string names the boxes in the order the lambda reads a[0], a[1] and so on; for
            /// example, "tbs tbh P yo" fills a[0] to a[3]. Lambdas that return a double go through
            /// the second constructor, while the block lambdas build their own text.
            /// </summary>
            static readonly Entrada[] Entradas =
            {
                new Entrada("C2F", "C", a => Utilitarios.C2F(a[0])),
                new Entrada("F2C", "F", a => Utilitarios.F2C(a[0])),
                new Entrada("K2C", "K", a => Utilitarios.K2C(a[0])),
                new Entrada("C2K", "C", a => Utilitarios.C2K(a[0])),
                new Entrada("F2Rk", "F", a => Utilitarios.F2Rk(a[0])),
                new Entrada("Rk2F", "Rk", a => Utilitarios.Rk2F(a[0])),
                new Entrada("C2Rm", "C", a => Utilitarios.C2Rm(a[0])),
                new Entrada("Rm2C", "Rm", a => Utilitarios.Rm2C(a[0])),
                new Entrada("in2mm", "inch", a => Utilitarios.in2mm(a[0])),
                new Entrada("in2mb", "inch", a => Utilitarios.in2mb(a[0])),
                new Entrada("mm2in", "mm", a => Utilitarios.mm2in(a[0])),
                new Entrada("mb2in", "mb", a => Utilitarios.mb2in(a[0])),
                new Entrada("feet2m", "ft", a => Utilitarios.feet2m(a[0])),
                new Entrada("m2feet", "m", a => Utilitarios.m2feet(a[0])),
                new Entrada("CorreccionAltura", "has T", a => Utilitarios.CorreccionAltura(a[0], a[1])),
                new Entrada("CorreccionTemperatura", "T P", a => Utilitarios.CorreccionTemperatura(a[0], a[1])),
                new Entrada("CorreccionLatitud", "lat P", a => Utilitarios.CorreccionLatitud(a[0], a[1])),
                new Entrada("HumedadRelativa", "tbs tbh P", a => Utilitarios.HumedadRelativa(a[0], a[1], a[2])),
                new Entrada("PuntoDeRocio", "tbs hr", a => Utilitarios.PuntoDeRocio(a[0], a[1])),
                new Entrada("PresionANivelDelMar", "tbs tbh P yo", a => Utilitarios.PresionANivelDelMar(a[0], a[1], a[2], a[3])),
                new Entrada("RelativeHumidity_DewPoint", "dry wet", a =>
                {
                    // The results arrive through out parameters, so each line of text is named
                    // after the local it lands in.
                    Utilitarios.RelativeHumidity_DewPoint(a[0], a[1], out double relHumid, out double dewPoint);
                    return Salida("relHumid", relHumid, "dewPoint", dewPoint);
                }),
                new Entrada("ang_0_360", "ang", a => Utilitarios.ang_0_360(a[0])),
                new Entrada("ang_180", "ang", a => Utilitarios.ang_180(a[0])),
                new Entrada("time_0_24", "t", a => Utilitarios.time_0_24(a[0])),
                new Entrada("AnguloNautico2Matematico", "R", a => Utilitarios.AnguloNautico2Matematico(a[0])),
                new Entrada("AnguloMatematico2Nautico", "alpha", a => Utilitarios.AnguloMatematico2Nautico(a[0])),
                new Entrada("L360ToLEW", "L360", a => Utilitarios.L360ToLEW(a[0])),
                new Entrada("LEWToL360", "LEW", a => Utilitarios.LEWToL360(a[0])),
                new Entrada("DegToSgGM", "deg", a =>
                {
                    // As the tests expect, -12.5 gives sgn = -1, g = 12 and m = 30, shown on three
                    // lines.
                    Utilitarios.DegToSgGM(a[0], out double sgn, out double g, out double m);
                    return Salida("sgn", sgn, "g", g, "m", m);
                }),
                new Entrada("CoordenadasCartesianas2Esfericas", "x y z", a =>
                {
                    Utilitarios.CoordenadasCartesianas2Esfericas(a[0], a[1], a[2], out double B, out double L);
                    return Salida("B", B, "L", L);
                }),
                new Entrada("CoordenadasEsfericas2Cartesianas", "GHA dec HO", a =>
                {
                    // The method supplies the array, and only its first three elements are shown.
                    Utilitarios.CoordenadasEsfericas2Cartesianas(a[0], a[1], a[2], out double[] v);
                    return Salida("v[0]", v[0], "v[1]", v[1], "v[2]", v[2]);
                }),
                new Entrada("PolaresRV2Cartesianas", "d R", a =>
                {
                    Utilitarios.PolaresRV2Cartesianas(a[0], a[1], out double x, out double y);
                    return Salida("x", x, "y", y);
                }),
                new Entrada("Cartesianas2PolaresRV", "x y", a =>
                {
                    Utilitarios.Cartesianas2PolaresRV(a[0], a[1], out double d, out double R);
                    return Salida("d", d, "R", R);
                }),
            };

            /// <summary>
            /// InitializeComponent must run first because it creates comboMetodo. Setting
            /// SelectedIndex to 0 raises SelectedIndexChanged, which lays out the boxes for C2F
            /// before the window appears.
            /// </summary>
            public Form1()
            {
                InitializeComponent();
                comboMetodo.Items.AddRange(Entradas);
                comboMetodo.SelectedIndex = 0;
            }

            // Pairs of name and value, one "name = value" line each.
            static string Salida(params object[] pares)
            {
                // Arguments alternate between name and value, and every call here passes pairs,
                // since an odd count would read past the end of pares. Values become text in the
                // current culture, so a decimal comma can appear. For example, Salida("C2F",
                // 212.0) gives "C2F = 212" followed by a line break.
                string texto = "";
                for (int i = 0; i < pares.Length; i += 2)
                {
                    texto += pares[i] + " = " + pares[i + 1] + Environment.NewLine;
                }
                return texto;
            }

            private void comboMetodo_SelectedIndexChanged(object sender, EventArgs e)
            {
                // SelectedItem is the Entrada object itself, because the list was filled with the
                // table's objects.
                Entrada entrada = (Entrada)comboMetodo.SelectedItem;
                // Only the boxes the method takes are shown, each labelled with its parameter.
                for (int i = 0; i < textos.Length; i++)
                {
                    // Boxes past the method's count are hidden but keep their old text, and the
                    // click handler never reads them.
                    bool usado = i < entrada.Parametros.Length;
                    etiquetas[i].Text = usado ? entrada.Parametros[i] : "";
                    etiquetas[i].Visible = usado;
                    textos[i].Visible = usado;
                }
                // Clearing the result stops an old answer from standing under a different method.
                textResultado.Text = "";
            }

            private void buttonCalcular_Click(object sender, EventArgs e)
            {
                Entrada entrada = (Entrada)comboMetodo.SelectedItem;
                // The array is sized by the parameter count, not the box count, so the delegate
                // gets exactly the values it indexes.
                double[] valores = new double[entrada.Parametros.Length];
                for (int i = 0; i < valores.Length; i++)
                {
                    // TryParse follows the current culture's decimal separator; an empty box or
                    // text such as "abc" fails.
                    if (!double.TryParse(textos[i].Text, out valores[i]))
                    {
                        // Nothing is computed until every box the method takes holds a number.
                        textResultado.Text = "The box " + entrada.Parametros[i] + " holds no number.";
                        return;
                    }
                }
                // For C2F with 100, this is "C2F = 212" plus a line break.
                textResultado.Text = entrada.Calculo(valores);
            }
        }
}
