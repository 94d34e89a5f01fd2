using System;
using System.Drawing;
using System.Windows.Forms;

namespace RAILMASTER
{
	public partial class FormInput
	{
		private System.ComponentModel.IContainer components;

		public System.Windows.Forms.Button button1;

		public System.Windows.Forms.Label label_scritta;

		public System.Windows.Forms.TextBox textBox1;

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
			this.button1 = new System.Windows.Forms.Button();
			this.label_scritta = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			
			this.button1.Location = new System.Drawing.Point(248, 127);
			this.button1.Name = "buttonKO";
			this.button1.Size = new System.Drawing.Size(127, 46);
			this.button1.TabIndex = 161;
			this.button1.Text = "CONFERMA";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.buttonKO_Click);
			
			this.label_scritta.BackColor = Color.Transparent;
			this.label_scritta.Font = new Font("Microsoft Sans Serif", 32F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, (byte)0);
			this.label_scritta.ForeColor = Color.Black;
			this.label_scritta.Image = (Image)RAILMASTER.Properties.Resources.barra_verde;
			this.label_scritta.Location = new Point(105, 32);
			this.label_scritta.Name = "label_scritta";
			this.label_scritta.Size = new Size(344, 42);
			this.label_scritta.TabIndex = 237;
			this.label_scritta.Text = "INIETTORE N-10";
			this.label_scritta.TextAlign = ContentAlignment.TopCenter;
			
			this.textBox1.Font = new Font("Microsoft Sans Serif", 27f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, (byte)0);
			this.textBox1.Location = new Point(105, 5);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new Size(344, 63);
			this.textBox1.TabIndex = 661;
			this.textBox1.TextAlign = HorizontalAlignment.Center;
			
			this.AutoScaleDimensions = new SizeF(11f, 11f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Black;
			this.BackgroundImage = (Image)RAILMASTER.Properties.Resources.blu1;
			this.ClientSize = new Size(390, 263);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label_scritta);
			this.Controls.Add(this.textBox1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormInput";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "FormInput";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
