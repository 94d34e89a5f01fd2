namespace RAILMASTER
{
    public class FormNews : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox listBox_news;
        public System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.Button button_close;
        public string[] linea_eng = new string[Support2.NumberTable.dcn(54)];
        public string[] linea_ita = new string[Support2.NumberTable.dcn(54)];
        public int maxindice = Support2.NumberTable.dcn(11);

        public FormNews()
        {
            this.InitializeComponent();
            linea_eng[Support2.NumberTable.dcn(2)] = Support2.ResourceLookup.GetString(13624);
            linea_eng[Support2.NumberTable.dcn(4)] = Support2.ResourceLookup.GetString(13649);
            linea_eng[Support2.NumberTable.dcn(6)] = Support2.ResourceLookup.GetString(13664);
            linea_eng[Support2.NumberTable.dcn(7)] = Support2.ResourceLookup.GetString(13746);
            linea_eng[Support2.NumberTable.dcn(8)] = Support2.ResourceLookup.GetString(13782);
            linea_eng[Support2.NumberTable.dcn(9)] = Support2.ResourceLookup.GetString(13817);
            linea_eng[Support2.NumberTable.dcn(10)] = Support2.ResourceLookup.GetString(14867);
            linea_eng[Support2.NumberTable.dcn(0)] = Support2.ResourceLookup.GetString(14907);
            linea_eng[Support2.NumberTable.dcn(11)] = Support2.ResourceLookup.GetString(14946);

            linea_ita[Support2.NumberTable.dcn(2)] = Support2.ResourceLookup.GetString(15003);
            linea_ita[Support2.NumberTable.dcn(4)] = Support2.ResourceLookup.GetString(15036);
            linea_ita[Support2.NumberTable.dcn(6)] = Support2.ResourceLookup.GetString(15095);
            linea_ita[Support2.NumberTable.dcn(7)] = Support2.ResourceLookup.GetString(15118);
            linea_ita[Support2.NumberTable.dcn(8)] = Support2.ResourceLookup.GetString(15189);
            linea_ita[Support2.NumberTable.dcn(9)] = Support2.ResourceLookup.GetString(15255);
            linea_ita[Support2.NumberTable.dcn(10)] = Support2.ResourceLookup.GetString(15290);
            linea_ita[Support2.NumberTable.dcn(0)] = Support2.ResourceLookup.GetString(15311);
            linea_ita[Support2.NumberTable.dcn(11)] = Support2.ResourceLookup.GetString(14386);
        }

        public void refresh()
        {
            this.listBox_news.Items.Clear();

            this.listBox_news.Items.Add("");

            if (RAILMASTER.Form1.LINGUA == Support2.ResourceLookup.GetString(14429))
            {
                for (int ix = Support2.NumberTable.dcn(2); ix < (this.maxindice + Support2.NumberTable.dcn(2)); ix += Support2.NumberTable.dcn(2))
                {
                    this.listBox_news.Items.Insert(Support2.NumberTable.dcn(1), this.linea_ita[ix]);
                }
            }
            else
            {
                for (int ix = Support2.NumberTable.dcn(2); ix < (this.maxindice + Support2.NumberTable.dcn(2)); ix += Support2.NumberTable.dcn(2))
                {
                    this.listBox_news.Items.Insert(Support2.NumberTable.dcn(1), this.linea_eng[ix]);
                }
            }
        }

        private void button_close_Click(object sender, System.EventArgs e)
        {
            RAILMASTER.Form1.chiudi_fnews = Support2.NumberTable.dcn(2) != 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.listBox_news = new System.Windows.Forms.ListBox();
            this.button_close = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.panel1.Controls.Add(this.button_close);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.listBox_news);
            this.panel1.Location = new System.Drawing.Point(Support2.NumberTable.dcn(1), Support2.NumberTable.dcn(1));
            this.panel1.Name = Support2.ResourceLookup.GetString(14425);
            this.panel1.Size = new System.Drawing.Size(Support2.NumberTable.dcn(355), Support2.NumberTable.dcn(224));
            this.panel1.TabIndex = Support2.NumberTable.dcn(1);
            this.pictureBox2.BackgroundImage = RAILMASTER.Properties.Resources.left3_red;
            this.pictureBox2.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)Support2.NumberTable.dcn(6);
            this.pictureBox2.Location = new System.Drawing.Point(Support2.NumberTable.dcn(239), Support2.NumberTable.dcn(15));
            this.pictureBox2.Name = Support2.ResourceLookup.GetString(14400);
            this.pictureBox2.Size = new System.Drawing.Size(Support2.NumberTable.dcn(56), Support2.NumberTable.dcn(42));
            this.pictureBox2.TabIndex = Support2.NumberTable.dcn(6);
            this.pictureBox2.TabStop = Support2.NumberTable.dcn(1) != 0;
            this.pictureBox1.BackgroundImage = RAILMASTER.Properties.Resources.right3_red;
            this.pictureBox1.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)Support2.NumberTable.dcn(6);
            this.pictureBox1.Location = new System.Drawing.Point(Support2.NumberTable.dcn(590), Support2.NumberTable.dcn(17));
            this.pictureBox1.Name = Support2.ResourceLookup.GetString(14452);
            this.pictureBox1.Size = new System.Drawing.Size(Support2.NumberTable.dcn(56), Support2.NumberTable.dcn(42));
            this.pictureBox1.TabIndex = Support2.NumberTable.dcn(4);
            this.pictureBox1.TabStop = Support2.NumberTable.dcn(1) != 0;
            this.label1.Font = new System.Drawing.Font(Support2.ResourceLookup.GetString(14456), Support2.NumberTable.dnc(26), (System.Drawing.FontStyle)Support2.NumberTable.dcn(1), (System.Drawing.GraphicsUnit)Support2.NumberTable.dcn(6), (byte)Support2.NumberTable.dcn(1));
            this.label1.ForeColor = System.Drawing.Color.PowderBlue;
            this.label1.Location = new System.Drawing.Point(Support2.NumberTable.dcn(9), Support2.NumberTable.dcn(11));
            this.label1.Name = Support2.ResourceLookup.GetString(14484);
            this.label1.Size = new System.Drawing.Size(Support2.NumberTable.dcn(591), Support2.NumberTable.dcn(47));
            this.label1.TabIndex = Support2.NumberTable.dcn(2);
            this.label1.Text = Support2.ResourceLookup.GetString(14483);
            this.label1.TextAlign = (System.Drawing.ContentAlignment)Support2.NumberTable.dcn(3);
            this.listBox_news.BackColor = System.Drawing.Color.Black;
            this.listBox_news.BorderStyle = (System.Windows.Forms.BorderStyle)Support2.NumberTable.dcn(1);
            this.listBox_news.Font = new System.Drawing.Font(Support2.ResourceLookup.GetString(14464), Support2.NumberTable.dnc(25), (System.Drawing.FontStyle)Support2.NumberTable.dcn(6), (System.Drawing.GraphicsUnit)Support2.NumberTable.dcn(6), (byte)Support2.NumberTable.dcn(1));
            this.listBox_news.ForeColor = System.Drawing.Color.White;
            this.listBox_news.FormattingEnabled = Support2.NumberTable.dcn(2) != 0;
            this.listBox_news.ItemHeight = Support2.NumberTable.dcn(27);
            this.listBox_news.Location = new System.Drawing.Point(Support2.NumberTable.dcn(9), Support2.NumberTable.dcn(96));
            this.listBox_news.Name = Support2.ResourceLookup.GetString(14474);
            this.listBox_news.Size = new System.Drawing.Size(Support2.NumberTable.dcn(591), Support2.NumberTable.dcn(592));
            this.listBox_news.TabIndex = Support2.NumberTable.dcn(1);
            this.button_close.BackColor = System.Drawing.Color.OrangeRed;
            this.button_close.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)Support2.NumberTable.dcn(4);
            this.button_close.Font = new System.Drawing.Font(Support2.ResourceLookup.GetString(14456), Support2.NumberTable.dnc(19), (System.Drawing.FontStyle)Support2.NumberTable.dcn(1), (System.Drawing.GraphicsUnit)Support2.NumberTable.dcn(6), (byte)Support2.NumberTable.dcn(1));
            this.button_close.ForeColor = System.Drawing.Color.Black;
            this.button_close.Location = new System.Drawing.Point(Support2.NumberTable.dcn(321), Support2.NumberTable.dcn(479));
            this.button_close.Name = Support2.ResourceLookup.GetString(14515);
            this.button_close.Size = new System.Drawing.Size(Support2.NumberTable.dcn(334), Support2.NumberTable.dcn(35));
            this.button_close.TabIndex = Support2.NumberTable.dcn(235);
            this.button_close.Text = Support2.ResourceLookup.GetString(14496);
            this.button_close.UseVisualStyleBackColor = Support2.NumberTable.dcn(1) != 0;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(Support2.NumberTable.dnc(21), Support2.NumberTable.dnc(22));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)Support2.NumberTable.dcn(2);
            this.BackColor = System.Drawing.Color.Black;
            base.ClientSize = new System.Drawing.Size(Support2.NumberTable.dcn(593), Support2.NumberTable.dcn(594));
            base.Controls.Add(this.panel1);
            base.Name = Support2.ResourceLookup.GetString(14510);
            this.Text = Support2.ResourceLookup.GetString(14510);
            this.panel1.ResumeLayout(Support2.NumberTable.dcn(1) != 0);
            ((System.ComponentModel.ISupportInitialize)this.pictureBox2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
            base.ResumeLayout(Support2.NumberTable.dcn(1) != 0);
        }
    }
}
