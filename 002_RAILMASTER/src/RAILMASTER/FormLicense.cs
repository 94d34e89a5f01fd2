using System.Windows.Forms;

namespace RAILMASTER
{
    // Licence information page: Form1.ShowLicenseInfo borrows panel1 into its panel_main and fills the labels.
    public partial class FormLicense : Form
    {
        public Panel panel1;
        private Button button_close;
        public Label label_versionlicense;
        public Label label_version;
        public Label label_serial;
        public Label label_pcid;
        public Label label_license;
        public Label label_c3i;
        public Label label_qr;
        public Label label_board_serial;
        public Label label_board_fw;
        public Label label_datapar;
        public Label label_coder_serial;
        public Label label_qrcoder_serial;
        public Label label_coder_version;
        public Label label_coder_sn;
        public Label label_IIC_SN;
        public Label label_IIC_Exp;
        public Label label_ticketExec;
        public Label label_ticketExp;
        public Label label_hpp;
        public Label label_Option;
        public Label label_ExpOption;
        public Label label_ExpC4I;

        public FormLicense()
        {
            InitializeComponent();
        }

        // Form1 gives panel1 back to this form on its next 5-s tick (OnTimerTick2), as for FormNews.
        private void button_close_Click(object sender, System.EventArgs e)
        {
            Form1.chiudi_formlicenza = true;
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.button_close = new Button();
            this.label_versionlicense = new Label();
            this.label_version = new Label();
            this.label_serial = new Label();
            this.label_pcid = new Label();
            this.label_license = new Label();
            this.label_c3i = new Label();
            this.label_qr = new Label();
            this.label_board_serial = new Label();
            this.label_board_fw = new Label();
            this.label_datapar = new Label();
            this.label_coder_serial = new Label();
            this.label_qrcoder_serial = new Label();
            this.label_coder_version = new Label();
            this.label_coder_sn = new Label();
            this.label_IIC_SN = new Label();
            this.label_IIC_Exp = new Label();
            this.label_ticketExec = new Label();
            this.label_ticketExp = new Label();
            this.label_hpp = new Label();
            this.label_Option = new Label();
            this.label_ExpOption = new Label();
            this.label_ExpC4I = new Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Size = new System.Drawing.Size(640, 400);
            this.label_versionlicense.Location = new System.Drawing.Point(10, 10);
            this.label_versionlicense.Size = new System.Drawing.Size(300, 24);
            this.label_version.Location = new System.Drawing.Point(320, 10);
            this.label_version.Size = new System.Drawing.Size(300, 24);
            this.label_serial.Location = new System.Drawing.Point(10, 40);
            this.label_serial.Size = new System.Drawing.Size(300, 24);
            this.label_pcid.Location = new System.Drawing.Point(320, 40);
            this.label_pcid.Size = new System.Drawing.Size(300, 24);
            this.label_license.Location = new System.Drawing.Point(10, 70);
            this.label_license.Size = new System.Drawing.Size(300, 24);
            this.label_c3i.Location = new System.Drawing.Point(320, 70);
            this.label_c3i.Size = new System.Drawing.Size(300, 24);
            this.label_qr.Location = new System.Drawing.Point(10, 100);
            this.label_qr.Size = new System.Drawing.Size(300, 24);
            this.label_board_serial.Location = new System.Drawing.Point(320, 100);
            this.label_board_serial.Size = new System.Drawing.Size(300, 24);
            this.label_board_fw.Location = new System.Drawing.Point(10, 130);
            this.label_board_fw.Size = new System.Drawing.Size(300, 24);
            this.label_datapar.Location = new System.Drawing.Point(320, 130);
            this.label_datapar.Size = new System.Drawing.Size(300, 24);
            this.label_coder_serial.Location = new System.Drawing.Point(10, 160);
            this.label_coder_serial.Size = new System.Drawing.Size(300, 24);
            this.label_qrcoder_serial.Location = new System.Drawing.Point(320, 160);
            this.label_qrcoder_serial.Size = new System.Drawing.Size(300, 24);
            this.label_coder_version.Location = new System.Drawing.Point(10, 190);
            this.label_coder_version.Size = new System.Drawing.Size(300, 24);
            this.label_coder_sn.Location = new System.Drawing.Point(320, 190);
            this.label_coder_sn.Size = new System.Drawing.Size(300, 24);
            this.label_IIC_SN.Location = new System.Drawing.Point(10, 220);
            this.label_IIC_SN.Size = new System.Drawing.Size(300, 24);
            this.label_IIC_Exp.Location = new System.Drawing.Point(320, 220);
            this.label_IIC_Exp.Size = new System.Drawing.Size(300, 24);
            this.label_ticketExec.Location = new System.Drawing.Point(10, 250);
            this.label_ticketExec.Size = new System.Drawing.Size(300, 24);
            this.label_ticketExp.Location = new System.Drawing.Point(320, 250);
            this.label_ticketExp.Size = new System.Drawing.Size(300, 24);
            this.label_hpp.Location = new System.Drawing.Point(10, 280);
            this.label_hpp.Size = new System.Drawing.Size(300, 24);
            this.label_Option.Location = new System.Drawing.Point(320, 280);
            this.label_Option.Size = new System.Drawing.Size(300, 24);
            this.label_ExpOption.Location = new System.Drawing.Point(10, 310);
            this.label_ExpOption.Size = new System.Drawing.Size(300, 24);
            this.label_ExpC4I.Location = new System.Drawing.Point(320, 310);
            this.label_ExpC4I.Size = new System.Drawing.Size(300, 24);
            this.button_close.BackColor = System.Drawing.Color.OrangeRed;
            this.button_close.ForeColor = System.Drawing.Color.Black;
            this.button_close.Location = new System.Drawing.Point(10, 350);
            this.button_close.Size = new System.Drawing.Size(300, 35);
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            this.panel1.Controls.Add(this.label_versionlicense);
            this.panel1.Controls.Add(this.label_version);
            this.panel1.Controls.Add(this.label_serial);
            this.panel1.Controls.Add(this.label_pcid);
            this.panel1.Controls.Add(this.label_license);
            this.panel1.Controls.Add(this.label_c3i);
            this.panel1.Controls.Add(this.label_qr);
            this.panel1.Controls.Add(this.label_board_serial);
            this.panel1.Controls.Add(this.label_board_fw);
            this.panel1.Controls.Add(this.label_datapar);
            this.panel1.Controls.Add(this.label_coder_serial);
            this.panel1.Controls.Add(this.label_qrcoder_serial);
            this.panel1.Controls.Add(this.label_coder_version);
            this.panel1.Controls.Add(this.label_coder_sn);
            this.panel1.Controls.Add(this.label_IIC_SN);
            this.panel1.Controls.Add(this.label_IIC_Exp);
            this.panel1.Controls.Add(this.label_ticketExec);
            this.panel1.Controls.Add(this.label_ticketExp);
            this.panel1.Controls.Add(this.label_hpp);
            this.panel1.Controls.Add(this.label_Option);
            this.panel1.Controls.Add(this.label_ExpOption);
            this.panel1.Controls.Add(this.label_ExpC4I);
            this.panel1.Controls.Add(this.button_close);
            this.BackColor = System.Drawing.Color.Black;
            this.ForeColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.panel1);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
