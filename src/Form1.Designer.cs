using System.Drawing;
using System.Windows.Forms;

namespace Meteorology
{
        partial class Form1
        {
            private ComboBox comboMetodo;
            private Label[] etiquetas = new Label[4];
            private TextBox[] textos = new TextBox[4];
            private Button buttonCalcular;
            private TextBox textResultado;

            private void InitializeComponent()
            {
                this.SuspendLayout();
                this.comboMetodo = new ComboBox();
                this.comboMetodo.Name = "comboMetodo";
                this.comboMetodo.DropDownStyle = ComboBoxStyle.DropDownList;
                this.comboMetodo.Location = new Point(12, 12);
                this.comboMetodo.Size = new Size(300, 21);
                this.comboMetodo.SelectedIndexChanged += new System.EventHandler(this.comboMetodo_SelectedIndexChanged);
                this.Controls.Add(this.comboMetodo);
                // One label and one number box for each of up to four parameters.
                for (int i = 0; i < this.textos.Length; i++)
                {
                    this.etiquetas[i] = new Label();
                    this.etiquetas[i].Location = new Point(12, 45 + 28 * i);
                    this.etiquetas[i].Size = new Size(60, 20);
                    this.Controls.Add(this.etiquetas[i]);
                    this.textos[i] = new TextBox();
                    this.textos[i].Name = "texto" + i;
                    this.textos[i].Location = new Point(80, 42 + 28 * i);
                    this.textos[i].Size = new Size(120, 20);
                    this.Controls.Add(this.textos[i]);
                }
                this.buttonCalcular = new Button();
                this.buttonCalcular.Name = "buttonCalcular";
                this.buttonCalcular.Text = "Calcular";
                this.buttonCalcular.Location = new Point(12, 160);
                this.buttonCalcular.Size = new Size(100, 25);
                this.buttonCalcular.Click += new System.EventHandler(this.buttonCalcular_Click);
                this.Controls.Add(this.buttonCalcular);
                this.textResultado = new TextBox();
                this.textResultado.Name = "textResultado";
                this.textResultado.Multiline = true;
                this.textResultado.ReadOnly = true;
                this.textResultado.Location = new Point(12, 195);
                this.textResultado.Size = new Size(300, 70);
                this.Controls.Add(this.textResultado);
                this.ClientSize = new Size(324, 277);
                this.Name = "Form1";
                this.Text = "Meteorology";
                this.ResumeLayout(false);
            }
        }
}
