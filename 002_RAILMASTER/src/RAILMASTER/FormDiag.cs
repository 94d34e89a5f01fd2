using System.Windows.Forms;
using Dundas.Gauges.WinControl;
using RAILMASTER.Properties;

namespace RAILMASTER
{
    // Diagnostics page (F7 / key D): Form1.OnDiagClick borrows panel1 into its panel_main, RefreshDiagnosticLabels
    // writes the labels, the sensor-board thread calls illumina_ventole, gaugeled_prox shows the cylinder-at-rest alarm.
    public partial class FormDiag : Form
    {
        public Panel panel1;
        public GaugeContainer gaugeled_prox;
        public Label label_ev1;
        public Label label_ev2;
        public Label label_ev3;
        public Label label_ev4;
        public Label label_ev5;
        public Label label_ev6;
        public Label label_evd;
        public Label label_evr;
        public Label label_pump;
        public Label label_fan;
        public Label label_resistance;
        public Label label_vacuumon;
        public Label label_motor;
        public Label label_ls2;
        public Label label_hv1;
        public Label label_hv2;
        public Label label_u17;
        public Label label_u20;
        public Label label_u26;
        public Label label_u52;
        public Label label_u65;
        public Label label_u69;
        public Label label_extoutputs;
        public Label label_driverhv;
        private PictureBox pictureBox_fan1;
        private PictureBox pictureBox_fan2;
        private PictureBox pictureBox_fan3;
        private PictureBox pictureBox_fan4;

        public FormDiag()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the four fans of the sensor board as Form1 last read them (Form1.FAN1-4).
        /// </summary>
        public void illumina_ventole()
        {
            pictureBox_fan1.BackgroundImage = Form1.FAN1 ? Resources.ventola_on : Resources.ventola_off;
            pictureBox_fan2.BackgroundImage = Form1.FAN2 ? Resources.ventola_on : Resources.ventola_off;
            pictureBox_fan3.BackgroundImage = Form1.FAN3 ? Resources.ventola_on : Resources.ventola_off;
            pictureBox_fan4.BackgroundImage = Form1.FAN4 ? Resources.ventola_on : Resources.ventola_off;
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.gaugeled_prox = new GaugeContainer();
            this.pictureBox_fan1 = new PictureBox();
            this.pictureBox_fan2 = new PictureBox();
            this.pictureBox_fan3 = new PictureBox();
            this.pictureBox_fan4 = new PictureBox();
            this.label_ev1 = new Label();
            this.label_ev2 = new Label();
            this.label_ev3 = new Label();
            this.label_ev4 = new Label();
            this.label_ev5 = new Label();
            this.label_ev6 = new Label();
            this.label_evd = new Label();
            this.label_evr = new Label();
            this.label_pump = new Label();
            this.label_fan = new Label();
            this.label_resistance = new Label();
            this.label_vacuumon = new Label();
            this.label_motor = new Label();
            this.label_ls2 = new Label();
            this.label_hv1 = new Label();
            this.label_hv2 = new Label();
            this.label_u17 = new Label();
            this.label_u20 = new Label();
            this.label_u26 = new Label();
            this.label_u52 = new Label();
            this.label_u65 = new Label();
            this.label_u69 = new Label();
            this.label_extoutputs = new Label();
            this.label_driverhv = new Label();
            StateIndicator stateIndicator1 = new StateIndicator();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Size = new System.Drawing.Size(780, 300);
            this.gaugeled_prox.Location = new System.Drawing.Point(10, 200);
            this.gaugeled_prox.Size = new System.Drawing.Size(40, 40);
            this.gaugeled_prox.StateIndicators.Add(stateIndicator1);
            this.label_ev1.Location = new System.Drawing.Point(10, 10);
            this.label_ev1.Size = new System.Drawing.Size(180, 24);
            this.label_ev2.Location = new System.Drawing.Point(200, 10);
            this.label_ev2.Size = new System.Drawing.Size(180, 24);
            this.label_ev3.Location = new System.Drawing.Point(390, 10);
            this.label_ev3.Size = new System.Drawing.Size(180, 24);
            this.label_ev4.Location = new System.Drawing.Point(580, 10);
            this.label_ev4.Size = new System.Drawing.Size(180, 24);
            this.label_ev5.Location = new System.Drawing.Point(10, 40);
            this.label_ev5.Size = new System.Drawing.Size(180, 24);
            this.label_ev6.Location = new System.Drawing.Point(200, 40);
            this.label_ev6.Size = new System.Drawing.Size(180, 24);
            this.label_evd.Location = new System.Drawing.Point(390, 40);
            this.label_evd.Size = new System.Drawing.Size(180, 24);
            this.label_evr.Location = new System.Drawing.Point(580, 40);
            this.label_evr.Size = new System.Drawing.Size(180, 24);
            this.label_pump.Location = new System.Drawing.Point(10, 70);
            this.label_pump.Size = new System.Drawing.Size(180, 24);
            this.label_fan.Location = new System.Drawing.Point(200, 70);
            this.label_fan.Size = new System.Drawing.Size(180, 24);
            this.label_resistance.Location = new System.Drawing.Point(390, 70);
            this.label_resistance.Size = new System.Drawing.Size(180, 24);
            this.label_vacuumon.Location = new System.Drawing.Point(580, 70);
            this.label_vacuumon.Size = new System.Drawing.Size(180, 24);
            this.label_motor.Location = new System.Drawing.Point(10, 100);
            this.label_motor.Size = new System.Drawing.Size(180, 24);
            this.label_ls2.Location = new System.Drawing.Point(200, 100);
            this.label_ls2.Size = new System.Drawing.Size(180, 24);
            this.label_hv1.Location = new System.Drawing.Point(390, 100);
            this.label_hv1.Size = new System.Drawing.Size(180, 24);
            this.label_hv2.Location = new System.Drawing.Point(580, 100);
            this.label_hv2.Size = new System.Drawing.Size(180, 24);
            this.label_u17.Location = new System.Drawing.Point(10, 130);
            this.label_u17.Size = new System.Drawing.Size(180, 24);
            this.label_u20.Location = new System.Drawing.Point(200, 130);
            this.label_u20.Size = new System.Drawing.Size(180, 24);
            this.label_u26.Location = new System.Drawing.Point(390, 130);
            this.label_u26.Size = new System.Drawing.Size(180, 24);
            this.label_u52.Location = new System.Drawing.Point(580, 130);
            this.label_u52.Size = new System.Drawing.Size(180, 24);
            this.label_u65.Location = new System.Drawing.Point(10, 160);
            this.label_u65.Size = new System.Drawing.Size(180, 24);
            this.label_u69.Location = new System.Drawing.Point(200, 160);
            this.label_u69.Size = new System.Drawing.Size(180, 24);
            this.label_extoutputs.Location = new System.Drawing.Point(390, 160);
            this.label_extoutputs.Size = new System.Drawing.Size(180, 24);
            this.label_driverhv.Location = new System.Drawing.Point(580, 160);
            this.label_driverhv.Size = new System.Drawing.Size(180, 24);
            this.pictureBox_fan1.Location = new System.Drawing.Point(10, 250);
            this.pictureBox_fan1.Size = new System.Drawing.Size(40, 40);
            this.pictureBox_fan1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox_fan2.Location = new System.Drawing.Point(60, 250);
            this.pictureBox_fan2.Size = new System.Drawing.Size(40, 40);
            this.pictureBox_fan2.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox_fan3.Location = new System.Drawing.Point(110, 250);
            this.pictureBox_fan3.Size = new System.Drawing.Size(40, 40);
            this.pictureBox_fan3.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox_fan4.Location = new System.Drawing.Point(160, 250);
            this.pictureBox_fan4.Size = new System.Drawing.Size(40, 40);
            this.pictureBox_fan4.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel1.Controls.Add(this.gaugeled_prox);
            this.panel1.Controls.Add(this.pictureBox_fan1);
            this.panel1.Controls.Add(this.pictureBox_fan2);
            this.panel1.Controls.Add(this.pictureBox_fan3);
            this.panel1.Controls.Add(this.pictureBox_fan4);
            this.panel1.Controls.Add(this.label_ev1);
            this.panel1.Controls.Add(this.label_ev2);
            this.panel1.Controls.Add(this.label_ev3);
            this.panel1.Controls.Add(this.label_ev4);
            this.panel1.Controls.Add(this.label_ev5);
            this.panel1.Controls.Add(this.label_ev6);
            this.panel1.Controls.Add(this.label_evd);
            this.panel1.Controls.Add(this.label_evr);
            this.panel1.Controls.Add(this.label_pump);
            this.panel1.Controls.Add(this.label_fan);
            this.panel1.Controls.Add(this.label_resistance);
            this.panel1.Controls.Add(this.label_vacuumon);
            this.panel1.Controls.Add(this.label_motor);
            this.panel1.Controls.Add(this.label_ls2);
            this.panel1.Controls.Add(this.label_hv1);
            this.panel1.Controls.Add(this.label_hv2);
            this.panel1.Controls.Add(this.label_u17);
            this.panel1.Controls.Add(this.label_u20);
            this.panel1.Controls.Add(this.label_u26);
            this.panel1.Controls.Add(this.label_u52);
            this.panel1.Controls.Add(this.label_u65);
            this.panel1.Controls.Add(this.label_u69);
            this.panel1.Controls.Add(this.label_extoutputs);
            this.panel1.Controls.Add(this.label_driverhv);
            this.BackColor = System.Drawing.Color.Black;
            this.ForeColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(780, 300);
            this.Controls.Add(this.panel1);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
