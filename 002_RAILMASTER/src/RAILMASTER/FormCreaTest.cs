using System;
using System.Windows.Forms;

namespace RAILMASTER
{
    /// <summary>
    /// Test step built from the free-test set-up (Form1.fc): FormTestFree.ApplyTestSettings fills the fields,
    /// reads the flow range from numericUpDown1 and calls FormCreaTest_Load, which shows the step on panel1.
    /// </summary>
    public class FormCreaTest : Form
    {
        public Panel panel1;
        public NumericUpDown numericUpDown1;
        private Label labelStep;
        public string measurement;
        public string flowdivisor;
        public string injectionrate;
        public double flussonominale;
        public float totalpulse;
        public float totalpulsedelta;
        public int motore;
        public int pressione;
        public string nominalflow;
        public string flowrange;
        public string motorspeed;
        public string settedpressure;
        public string totalpulsetime;

        public FormCreaTest()
        {
            this.InitializeComponent();
        }

        public void FormCreaTest_Load(object sender, EventArgs e)
        {
            this.labelStep.Text = string.Join(Environment.NewLine, new string[] { this.measurement, this.flowdivisor, this.injectionrate,
                this.nominalflow, this.flowrange, this.motorspeed, this.settedpressure, this.totalpulsetime });
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.numericUpDown1 = new NumericUpDown();
            this.labelStep = new Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.panel1.Controls.Add(this.numericUpDown1);
            this.panel1.Controls.Add(this.labelStep);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.numericUpDown1.Location = new System.Drawing.Point(10, 10);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(80, 24);
            this.labelStep.Location = new System.Drawing.Point(10, 45);
            this.labelStep.Name = "labelStep";
            this.labelStep.Size = new System.Drawing.Size(460, 200);
            this.ClientSize = new System.Drawing.Size(480, 260);
            this.Controls.Add(this.panel1);
            this.Name = "FormCreaTest";
            this.Text = "FormCreaTest";
            this.Load += new EventHandler(this.FormCreaTest_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
