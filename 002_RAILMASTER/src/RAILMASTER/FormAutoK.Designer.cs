namespace RAILMASTER
{
    public class FormAutoK : System.Windows.Forms.Form
    {
        public double Coefficient;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button_fine;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_tar;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label_K;
        private System.Windows.Forms.Button button_calcola;
        public System.Globalization.NumberFormatInfo BoardDecimalFormat = new System.Globalization.NumberFormatInfo();

        public FormAutoK()
        {
            this.InitializeComponent();
        }

        private void button_calcola_ClickD(object sender, System.EventArgs e)
        {
            int zero = Support2.NumberTable.dcn(1);
            try
            {
                if (this.textBox_tar.Text.Length > Support2.NumberTable.dcn(4))
                {
                    zero = System.Convert.ToInt16(this.textBox_tar.Text);

                    double COUNTS_RDS_DBL = double.Parse(RAILMASTER.Form1.COUNTS_RDS, BoardDecimalFormat);
                    this.Coefficient = ((double)zero) / (COUNTS_RDS_DBL - RAILMASTER.Form1.ZRDS);
                    this.label_K.Text = this.Coefficient.ToString(Support2.ResourceLookup.GetString(13464));
                }
            }
            catch { }
        }

        private void button_fine_ClickD(object sender, System.EventArgs e)
        {
            double num = this.Coefficient;
            if (num > Support2.NumberTable.dnd(2))
            {
                RAILMASTER.Form1.KRDS = (float)this.Coefficient;
            }
            base.Close();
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_tar = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label_K = new System.Windows.Forms.Label();
            this.button_fine = new System.Windows.Forms.Button();
            this.button_calcola = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.Font = new System.Drawing.Font(Support2.ResourceLookup.GetString(13453), Support2.NumberTable.dnc(27), (System.Drawing.FontStyle)Support2.NumberTable.dcn(1), (System.Drawing.GraphicsUnit)Support2.NumberTable.dcn(6), (byte)Support2.NumberTable.dcn(1));
            this.label1.ForeColor = System.Drawing.Color.Orange;
            this.label1.Location = new System.Drawing.Point(Support2.NumberTable.dcn(2), Support2.NumberTable.dcn(11));
            this.label1.Name = Support2.ResourceLookup.GetString(13497);
            this.label1.Size = new System.Drawing.Size(Support2.NumberTable.dcn(587), Support2.NumberTable.dcn(51));
            this.label1.TabIndex = Support2.NumberTable.dcn(2);
            this.label1.Text = Support2.ResourceLookup.GetString(13472);
            this.label1.TextAlign = (System.Drawing.ContentAlignment)Support2.NumberTable.dcn(3);
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.Font = new System.Drawing.Font(Support2.ResourceLookup.GetString(13453), Support2.NumberTable.dnc(19), (System.Drawing.FontStyle)Support2.NumberTable.dcn(1), (System.Drawing.GraphicsUnit)Support2.NumberTable.dcn(6), (byte)Support2.NumberTable.dcn(1));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(Support2.NumberTable.dcn(588), Support2.NumberTable.dcn(94));
            this.label2.Name = Support2.ResourceLookup.GetString(13520);
            this.label2.Size = new System.Drawing.Size(Support2.NumberTable.dcn(48), Support2.NumberTable.dcn(51));
            this.label2.TabIndex = Support2.NumberTable.dcn(4);
            this.label2.Text = Support2.ResourceLookup.GetString(13535);
            this.label2.TextAlign = (System.Drawing.ContentAlignment)Support2.NumberTable.dcn(18);
            this.textBox_tar.Font = new System.Drawing.Font(Support2.ResourceLookup.GetString(13453), Support2.NumberTable.dnc(28), (System.Drawing.FontStyle)Support2.NumberTable.dcn(1), (System.Drawing.GraphicsUnit)Support2.NumberTable.dcn(6), (byte)Support2.NumberTable.dcn(1));
            this.textBox_tar.Location = new System.Drawing.Point(Support2.NumberTable.dcn(499), Support2.NumberTable.dcn(99));
            this.textBox_tar.Name = Support2.ResourceLookup.GetString(13504);
            this.textBox_tar.Size = new System.Drawing.Size(Support2.NumberTable.dcn(116), Support2.NumberTable.dcn(42));
            this.textBox_tar.TabIndex = Support2.NumberTable.dcn(6);
            this.label3.BackColor = System.Drawing.Color.Black;
            this.label3.Font = new System.Drawing.Font(Support2.ResourceLookup.GetString(13453), Support2.NumberTable.dnc(19), (System.Drawing.FontStyle)Support2.NumberTable.dcn(1), (System.Drawing.GraphicsUnit)Support2.NumberTable.dcn(6), (byte)Support2.NumberTable.dcn(1));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(Support2.NumberTable.dcn(588), Support2.NumberTable.dcn(127));
            this.label3.Name = Support2.ResourceLookup.GetString(13513);
            this.label3.Size = new System.Drawing.Size(Support2.NumberTable.dcn(61), Support2.NumberTable.dcn(51));
            this.label3.TabIndex = Support2.NumberTable.dcn(7);
            this.label3.Text = Support2.ResourceLookup.GetString(13553);
            this.label3.TextAlign = (System.Drawing.ContentAlignment)Support2.NumberTable.dcn(18);
            this.label_K.BackColor = System.Drawing.Color.LightGray;
            this.label_K.Font = new System.Drawing.Font(Support2.ResourceLookup.GetString(13453), Support2.NumberTable.dnc(28), (System.Drawing.FontStyle)Support2.NumberTable.dcn(2), (System.Drawing.GraphicsUnit)Support2.NumberTable.dcn(6), (byte)Support2.NumberTable.dcn(1));
            this.label_K.ForeColor = System.Drawing.Color.Black;
            this.label_K.Location = new System.Drawing.Point(Support2.NumberTable.dcn(499), Support2.NumberTable.dcn(124));
            this.label_K.Name = Support2.ResourceLookup.GetString(13560);
            this.label_K.Size = new System.Drawing.Size(Support2.NumberTable.dcn(194), Support2.NumberTable.dcn(51));
            this.label_K.TabIndex = Support2.NumberTable.dcn(8);
            this.label_K.Text = Support2.ResourceLookup.GetString(13536);
            this.label_K.TextAlign = (System.Drawing.ContentAlignment)Support2.NumberTable.dcn(18);
            this.button_fine.BackgroundImage = RAILMASTER.Properties.Resources.barra_rossa;
            this.button_fine.Font = new System.Drawing.Font(Support2.ResourceLookup.GetString(13453), Support2.NumberTable.dnc(25), (System.Drawing.FontStyle)Support2.NumberTable.dcn(1), (System.Drawing.GraphicsUnit)Support2.NumberTable.dcn(6), (byte)Support2.NumberTable.dcn(1));
            this.button_fine.Location = new System.Drawing.Point(Support2.NumberTable.dcn(285), Support2.NumberTable.dcn(255));
            this.button_fine.Name = Support2.ResourceLookup.GetString(13548);
            this.button_fine.Size = new System.Drawing.Size(Support2.NumberTable.dcn(141), Support2.NumberTable.dcn(42));
            this.button_fine.TabIndex = Support2.NumberTable.dcn(1);
            this.button_fine.Text = Support2.ResourceLookup.GetString(13588);
            this.button_fine.UseVisualStyleBackColor = Support2.NumberTable.dcn(2) != 0;
            this.button_fine.Click += new System.EventHandler(this.button_fine_ClickD);
            this.button_calcola.Font = new System.Drawing.Font(Support2.ResourceLookup.GetString(13453), Support2.NumberTable.dnc(25), (System.Drawing.FontStyle)Support2.NumberTable.dcn(1), (System.Drawing.GraphicsUnit)Support2.NumberTable.dcn(6), (byte)Support2.NumberTable.dcn(1));
            this.button_calcola.Location = new System.Drawing.Point(Support2.NumberTable.dcn(572), Support2.NumberTable.dcn(99));
            this.button_calcola.Name = Support2.ResourceLookup.GetString(13586);
            this.button_calcola.Size = new System.Drawing.Size(Support2.NumberTable.dcn(41), Support2.NumberTable.dcn(42));
            this.button_calcola.TabIndex = Support2.NumberTable.dcn(9);
            this.button_calcola.Text = Support2.ResourceLookup.GetString(13574);
            this.button_calcola.UseVisualStyleBackColor = Support2.NumberTable.dcn(2) != 0;
            this.button_calcola.Click += new System.EventHandler(this.button_calcola_ClickD);
            this.AutoScaleDimensions = new System.Drawing.SizeF(Support2.NumberTable.dnc(21), Support2.NumberTable.dnc(22));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)Support2.NumberTable.dcn(2);
            this.BackColor = System.Drawing.Color.Black;
            base.ClientSize = new System.Drawing.Size(Support2.NumberTable.dcn(589), Support2.NumberTable.dcn(399));
            base.Controls.Add(this.button_calcola);
            base.Controls.Add(this.label_K);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.textBox_tar);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.button_fine);
            base.MaximizeBox = Support2.NumberTable.dcn(1) != 0;
            base.MinimizeBox = Support2.NumberTable.dcn(1) != 0;
            base.Name = Support2.ResourceLookup.GetString(13571);
            base.StartPosition = (System.Windows.Forms.FormStartPosition)Support2.NumberTable.dcn(2);
            this.Text = Support2.ResourceLookup.GetString(13621);
            this.ResumeLayout(Support2.NumberTable.dcn(1) != 0);
            this.PerformLayout();
        }
    }
}
