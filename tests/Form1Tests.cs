/*
 * Drives the window end to end: it finds controls by their designer names, picks a method by its
 * list text, types into the numbered boxes and clicks the button.
 */
using System.Windows.Forms;
using Xunit;

namespace Meteorology.Tests
{
    // Drives the window as a user would; needs a display (xvfb-run under Linux).
    public class Form1Tests
    {
        /// <summary>
        /// The method is chosen before the boxes are filled, so the values land in the boxes that
        /// method reads.
        /// </summary>
        static string Calcular(Form1 form, string metodo, params string[] valores)
        {
            var combo = (ComboBox)form.Controls["comboMetodo"];
            combo.SelectedIndex = combo.FindStringExact(metodo);
            for (int i = 0; i < valores.Length; i++)
                form.Controls["texto" + i].Text = valores[i];
            ((Button)form.Controls["buttonCalcular"]).PerformClick();
            return form.Controls["textResultado"].Text;
        }

        [Fact]
        public void ChosenMethodIsCalledWithTheBoxesItTakesAndItsOutValuesShown()
        {
            using (var form = new Form1())
            {
                form.Show();
                // There are 33 entries, one per row of Entradas.
                Assert.Equal(33, ((ComboBox)form.Controls["comboMetodo"]).Items.Count);
                // This fills all four boxes, so the hidden boxes in the next call still hold text.
                Calcular(form, "PresionANivelDelMar", "20", "15", "1000", "0");
                Assert.Equal("C2F = 212", Calcular(form, "C2F", "100").Trim());
                // C2F takes one parameter, so texto1 is hidden even though it still holds "15".
                Assert.False(form.Controls["texto1"].Visible);
                string texto = Calcular(form, "RelativeHumidity_DewPoint", "20", "15");
                // Replacing ',' lets the check pass whatever decimal separator the culture gives.
                Assert.StartsWith("relHumid = 58.3", texto.Replace(',', '.'));
                Assert.Contains("dewPoint = 11.5", texto.Replace(',', '.'));
            }
        }

        [Fact]
        public void EmptyBoxIsNamedAndNothingComputed()
        {
            using (var form = new Form1())
            {
                form.Show();
                // The empty second box stops the work before HumedadRelativa runs, and the message
                // names that box by its parameter, tbh.
                Assert.Equal("The box tbh holds no number.", Calcular(form, "HumedadRelativa", "20", "", "1000"));
            }
        }
    }
}
