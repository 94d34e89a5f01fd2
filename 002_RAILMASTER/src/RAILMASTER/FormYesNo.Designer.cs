namespace RAILMASTER
{
    public class FormYesNo : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancella;
        public System.Windows.Forms.Label label1;

        public FormYesNo()
        {
            this.InitializeComponent();
        }

        private void OK_ClickD(object sender, System.EventArgs e)
        {
            RAILMASTER.Form1.PREMUTO_YES = Support2.NumberTable.dcn(2) != 0;
            base.Close();
        }

        private void No_ClickD(object sender, System.EventArgs e)
        {
            RAILMASTER.Form1.PREMUTO_YES = Support2.NumberTable.dcn(1) != 0;
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components!= null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.OK = new System.Windows.Forms.Button();
            this.Cancella = new System.Windows.Forms.Button();
            base.SuspendLayout();
            this.label1.Font = new System.Drawing.Font(Support2.ResourceLookup.GetString(14551), Support2.NumberTable.dnc(25), (System.Drawing.FontStyle)Support2.NumberTable.dcn(1), (System.Drawing.GraphicsUnit)Support2.NumberTable.dcn(6), (byte)Support2.NumberTable.dcn(1));
            this.label1.Location = new System.Drawing.Point(Support2.NumberTable.dcn(18), Support2.NumberTable.dcn(11));
            this.label1.Name = Support2.ResourceLookup.GetString(14531);
            this.label1.Size = new System.Drawing.Size(Support2.NumberTable.dcn(439), Support2.NumberTable.dcn(32));
            this.label1.TabIndex = Support2.NumberTable.dcn(1);
            this.label1.Text = Support2.ResourceLookup.GetString(14538);
            this.label1.TextAlign = (System.Drawing.ContentAlignment)Support2.NumberTable.dcn(3);
            this.OK.Location = new System.Drawing.Point(Support2.NumberTable.dcn(18), Support2.NumberTable.dcn(99));
            this.OK.Name = Support2.ResourceLookup.GetString(14566);
            this.OK.Size = new System.Drawing.Size(Support2.NumberTable.dcn(401), Support2.NumberTable.dcn(71));
            this.OK.TabIndex = Support2.NumberTable.dcn(4);
            this.OK.TabStop = Support2.NumberTable.dcn(1) != 0;
            this.OK.Text = Support2.ResourceLookup.GetString(14574);
            this.OK.UseVisualStyleBackColor = Support2.NumberTable.dcn(2) != 0;
            this.OK.Click += new System.EventHandler(this.OK_ClickD);
            this.Cancella.Location = new System.Drawing.Point(Support2.NumberTable.dcn(152), Support2.NumberTable.dcn(99));
            this.Cancella.Name = Support2.ResourceLookup.GetString(14570);
            this.Cancella.Size = new System.Drawing.Size(Support2.NumberTable.dcn(401), Support2.NumberTable.dcn(71));
            this.Cancella.TabIndex = Support2.NumberTable.dcn(6);
            this.Cancella.TabStop = Support2.NumberTable.dcn(1) != 0;
            this.Cancella.Text = Support2.ResourceLookup.GetString(14610);
            this.Cancella.UseVisualStyleBackColor = Support2.NumberTable.dcn(2) != 0;
            this.Cancella.Click += new System.EventHandler(this.No_ClickD);
            this.AutoScaleDimensions = new System.Drawing.SizeF(Support2.NumberTable.dnc(21), Support2.NumberTable.dnc(22));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)Support2.NumberTable.dcn(2);
            this.BackColor = System.Drawing.Color.LightSkyBlue;
            base.ClientSize = new System.Drawing.Size(Support2.NumberTable.dcn(595), Support2.NumberTable.dcn(469));
            base.Controls.Add(this.Cancella);
            base.Controls.Add(this.OK);
            base.Controls.Add(this.label1);
            base.MaximizeBox = Support2.NumberTable.dcn(1) != 0;
            base.MinimizeBox = Support2.NumberTable.dcn(1) != 0;
            base.Name = Support2.ResourceLookup.GetString(14621);
            base.StartPosition = (System.Windows.Forms.FormStartPosition)Support2.NumberTable.dcn(2);
            this.Text = Support2.ResourceLookup.GetString(14599);
            base.ResumeLayout(Support2.NumberTable.dcn(1) != 0);
        }
    }
}
