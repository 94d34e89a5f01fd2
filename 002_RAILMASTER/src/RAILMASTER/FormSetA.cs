using System;
using System.Globalization;
using System.Windows.Forms;

namespace RAILMASTER
{
    /// <summary>
    /// Asks for a regulator current in mA (FormTestFree's RPO set buttons): textBox1 keeps the text, perc the
    /// current as a percentage of min..max, val_OK whether a value in range was confirmed.
    /// </summary>
    public class FormSetA : Form
    {
        public Label label_scritta;
        public TextBox textBox1;
        private Button button1;
        public float min;
        public float max;
        public double perc;
        public bool val_OK;

        public FormSetA()
        {
            this.InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            double value;
            if (double.TryParse(this.textBox1.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out value)
                && value >= this.min && value <= this.max)
            {
                this.perc = (this.max > this.min) ? (value - this.min) * 100.0 / (this.max - this.min) : 0.0;
                this.val_OK = true;
                base.Close();
            }
            else
            {
                MessageBox.Show("INPUT ERRORE");
            }
        }

        private void InitializeComponent()
        {
            this.label_scritta = new Label();
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.SuspendLayout();
            this.label_scritta.Location = new System.Drawing.Point(10, 10);
            this.label_scritta.Name = "label_scritta";
            this.label_scritta.Size = new System.Drawing.Size(480, 40);
            this.textBox1.Location = new System.Drawing.Point(10, 60);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(200, 24);
            this.button1.Location = new System.Drawing.Point(220, 58);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(120, 28);
            this.button1.Text = "CONFERMA";
            this.button1.Click += new EventHandler(this.buttonOK_Click);
            this.AcceptButton = this.button1;
            this.ClientSize = new System.Drawing.Size(500, 100);
            this.Controls.Add(this.label_scritta);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Name = "FormSetA";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FormSetA";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
