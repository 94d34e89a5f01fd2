using System.Windows.Forms;

namespace RAILMASTER
{
    // Communications log: Form1.SwitchBoardPanelParent borrows panel1 into its panel_main. While loggacomandi is set,
    // Form1 lists the board answers in listBox1 (messaggio, UpdateMessageList) and the commands sent in listBox3.
    public partial class FormComs : Form
    {
        public Panel panel1;
        public ListBox listBox1;
        public ListBox listBox3;
        private CheckBox checkBox_logga;
        public bool loggacomandi;
        public string messaggio;

        public FormComs()
        {
            InitializeComponent();
        }

        private void checkBox_logga_CheckedChanged(object sender, System.EventArgs e)
        {
            loggacomandi = checkBox_logga.Checked;
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.listBox1 = new ListBox();
            this.listBox3 = new ListBox();
            this.checkBox_logga = new CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Size = new System.Drawing.Size(760, 400);
            this.checkBox_logga.Location = new System.Drawing.Point(10, 10);
            this.checkBox_logga.Size = new System.Drawing.Size(30, 24);
            this.checkBox_logga.CheckedChanged += new System.EventHandler(this.checkBox_logga_CheckedChanged);
            this.listBox1.Location = new System.Drawing.Point(10, 40);
            this.listBox1.Size = new System.Drawing.Size(365, 350);
            this.listBox3.Location = new System.Drawing.Point(385, 40);
            this.listBox3.Size = new System.Drawing.Size(365, 350);
            this.panel1.Controls.Add(this.checkBox_logga);
            this.panel1.Controls.Add(this.listBox1);
            this.panel1.Controls.Add(this.listBox3);
            this.BackColor = System.Drawing.Color.Black;
            this.ForeColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(760, 400);
            this.Controls.Add(this.panel1);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
