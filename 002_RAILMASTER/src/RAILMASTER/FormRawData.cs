using System.Windows.Forms;

namespace RAILMASTER
{
    // Raw-counts window (login "HIDE TEST"): Form1.OnRawDataClick shows it, Form1 writes the board counts into the
    // labels on each tick and the cylinder measurements into listBox1.
    public partial class FormRawData : Form
    {
        public ListBox listBox1;
        public Label label_counts_rds;
        public Label label_counts_t1;
        public Label label_counts_t2;
        public Label label_counts_t3;
        public Label label_counts_cyl;
        public Label label_counts_input;
        public Label label_counts_inner;
        public Label label_counts_inj;
        public Label label_counts_pump;
        public Label label_rt;
        public Label label_errors;

        public FormRawData()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.listBox1 = new ListBox();
            this.label_counts_rds = new Label();
            this.label_counts_t1 = new Label();
            this.label_counts_t2 = new Label();
            this.label_counts_t3 = new Label();
            this.label_counts_cyl = new Label();
            this.label_counts_input = new Label();
            this.label_counts_inner = new Label();
            this.label_counts_inj = new Label();
            this.label_counts_pump = new Label();
            this.label_rt = new Label();
            this.label_errors = new Label();
            this.SuspendLayout();
            this.label_counts_rds.Location = new System.Drawing.Point(10, 10);
            this.label_counts_rds.Size = new System.Drawing.Size(180, 24);
            this.label_counts_t1.Location = new System.Drawing.Point(200, 10);
            this.label_counts_t1.Size = new System.Drawing.Size(180, 24);
            this.label_counts_t2.Location = new System.Drawing.Point(10, 40);
            this.label_counts_t2.Size = new System.Drawing.Size(180, 24);
            this.label_counts_t3.Location = new System.Drawing.Point(200, 40);
            this.label_counts_t3.Size = new System.Drawing.Size(180, 24);
            this.label_counts_cyl.Location = new System.Drawing.Point(10, 70);
            this.label_counts_cyl.Size = new System.Drawing.Size(180, 24);
            this.label_counts_input.Location = new System.Drawing.Point(200, 70);
            this.label_counts_input.Size = new System.Drawing.Size(180, 24);
            this.label_counts_inner.Location = new System.Drawing.Point(10, 100);
            this.label_counts_inner.Size = new System.Drawing.Size(180, 24);
            this.label_counts_inj.Location = new System.Drawing.Point(200, 100);
            this.label_counts_inj.Size = new System.Drawing.Size(180, 24);
            this.label_counts_pump.Location = new System.Drawing.Point(10, 130);
            this.label_counts_pump.Size = new System.Drawing.Size(180, 24);
            this.label_rt.Location = new System.Drawing.Point(200, 130);
            this.label_rt.Size = new System.Drawing.Size(180, 24);
            this.label_errors.Location = new System.Drawing.Point(10, 160);
            this.label_errors.Size = new System.Drawing.Size(180, 24);
            this.listBox1.Location = new System.Drawing.Point(10, 200);
            this.listBox1.Size = new System.Drawing.Size(370, 200);
            this.Controls.Add(this.label_counts_rds);
            this.Controls.Add(this.label_counts_t1);
            this.Controls.Add(this.label_counts_t2);
            this.Controls.Add(this.label_counts_t3);
            this.Controls.Add(this.label_counts_cyl);
            this.Controls.Add(this.label_counts_input);
            this.Controls.Add(this.label_counts_inner);
            this.Controls.Add(this.label_counts_inj);
            this.Controls.Add(this.label_counts_pump);
            this.Controls.Add(this.label_rt);
            this.Controls.Add(this.label_errors);
            this.Controls.Add(this.listBox1);
            this.BackColor = System.Drawing.Color.Black;
            this.ForeColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(390, 410);
            this.ResumeLayout(false);
        }
    }
}
