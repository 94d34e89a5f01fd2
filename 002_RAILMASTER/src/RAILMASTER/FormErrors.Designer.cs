using System.Drawing;
using System.Windows.Forms;

namespace RAILMASTER
{
    public partial class FormErrors
    {
        private System.ComponentModel.IContainer components;

        public System.Windows.Forms.Label label2;

        private System.Windows.Forms.Label label1;

        public System.Windows.Forms.Panel panel1;

        protected override void Dispose(bool disposing)
        {
            bool flag = disposing;
            
            if(flag)
            {
                
                System.ComponentModel.IContainer container = this.components;
                bool flag2 = container != null;
                
                if(flag2)
                {
                	
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            
            this.panel1.BackColor = Color.Black;
            this.panel1.BackgroundImageLayout = ImageLayout.Center;
            
            
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.ForeColor = Color.CornflowerBlue;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(195, 626);
            this.panel1.TabIndex = 5;
            
            this.label1.Font = new Font("Microsoft SasansSerif", 65F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.label1.ForeColor = Color.Crimson;
            this.label1.Location = new Point(307, 43);
            this.label1.Name = "label1";
            this.label1.Size = new Size(657, 96);
            this.label1.TabIndex = 0;
            this.label1.Text = "PROBLEMA DI COMUNICAZIONE";
            this.label1.TextAlign = ContentAlignment.TopCenter;
            
            this.label2.Font = new Font("Microsoft SasansSerif", 65F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.ForeColor = Color.Crimson;
            this.label2.Location = new Point(48, 414);
            this.label2.Name = "label2";
            this.label2.Size = new Size(658, 96);
            this.label2.TabIndex = 1;
            this.label2.Text = "CONTROLLA COLLEGAMENTO O RIAVVIA MEMO";
            this.label2.TextAlign = ContentAlignment.TopCenter;
            
            this.AutoScaleDimensions = new SizeF(11F, 11F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(659, 660);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormErrors";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FormErrors";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
