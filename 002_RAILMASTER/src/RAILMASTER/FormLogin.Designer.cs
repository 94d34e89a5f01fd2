using System.Drawing;
using System.Windows.Forms;

namespace RAILMASTER
{
	public partial class FormLogin
	{
		private System.ComponentModel.IContainer components;

		private TextBox textBox_login;

		private Label label_login;

		private Button button1;
		
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.textBox_login = new System.Windows.Forms.TextBox();
			this.label_login = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();

			this.textBox_login.Font = new Font("Microsoft Sans Serif", 25f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, (byte)0);
			this.textBox_login.Location = new Point(118, 92);
			this.textBox_login.Name = "textBox_login";
			this.textBox_login.Size = new Size(344, 38);
			this.textBox_login.TabIndex = 0;
			this.textBox_login.PasswordChar = '*';
			this.textBox_login.TextAlign = HorizontalAlignment.Center;
			
			this.label_login.BackColor = Color.Transparent;
			this.label_login.Font = new Font("Microsoft Sans Serif", 32F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, (byte)0);
			this.label_login.ForeColor = Color.Black;
			this.label_login.Image = (Image)RAILMASTER.Properties.Resources.barra_verde;
			this.label_login.Location = new Point(118, 39);
			this.label_login.Name = "label_login";
			this.label_login.Size = new Size(344, 42);
			this.label_login.TabIndex = 144;
			this.label_login.Text = "ENTER PASSWORD";
			this.label_login.TextAlign = ContentAlignment.TopCenter;
			
			this.button1.Location = new Point(216, 89);
			this.button1.Name = "button1";
			this.button1.Size = new Size(127, 46);
			this.button1.TabIndex = 343;
			this.button1.Text = "CONFERMA";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			
			this.AutoScaleDimensions = new SizeF(11f, 11f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Black;
			this.ClientSize = new Size(664, 256);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label_login);
			this.Controls.Add(this.textBox_login);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormLogin";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "FormLogin";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
