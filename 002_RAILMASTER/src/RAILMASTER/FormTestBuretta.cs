using System.Windows.Forms;

namespace RAILMASTER
{
    /// <summary>
    /// Burette test window: FormTestFree shows it, Form1's timer writes the stroke count into gauge_counter and closes it.
    /// </summary>
    public class FormTestBuretta : Form
    {
        public Dundas.Gauges.WinControl.GaugeContainer gauge_counter;

        public FormTestBuretta()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            Dundas.Gauges.WinControl.NumericIndicator numericIndicator1 = new Dundas.Gauges.WinControl.NumericIndicator();
            this.gauge_counter = new Dundas.Gauges.WinControl.GaugeContainer();
            this.SuspendLayout();
            numericIndicator1.Name = "ValueIndicator";
            this.gauge_counter.NumericIndicators.Add(numericIndicator1);
            this.gauge_counter.Location = new System.Drawing.Point(10, 10);
            this.gauge_counter.Name = "gauge_counter";
            this.gauge_counter.Size = new System.Drawing.Size(260, 80);
            this.ClientSize = new System.Drawing.Size(280, 100);
            this.Controls.Add(this.gauge_counter);
            this.Name = "FormTestBuretta";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FormTestBuretta";
            this.ResumeLayout(false);
        }
    }
}
