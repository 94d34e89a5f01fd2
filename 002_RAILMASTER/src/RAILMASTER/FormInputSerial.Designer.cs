using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace RAILMASTER
{
	public partial class FormInputSerial
	{
		private System.ComponentModel.IContainer components;

		public System.Windows.Forms.Button button1;

		public System.Windows.Forms.Label label_scritta;

		public System.Windows.Forms.TextBox textBox1;

		public static ComPort QRreader = new ComPort();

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
			this.button1 = new System.Windows.Forms.Button();
			this.label_scritta = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			
			this.button1.Location = new System.Drawing.Point(201, 125);
			this.button1.Name = "buttonKO";
			this.button1.Size = new System.Drawing.Size(127, 46);
			this.button1.TabIndex = 615;
			this.button1.Text = "CONFERMA";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.buttonKO_Click);
			
			this.label_scritta.BackColor = Color.Transparent;
			this.label_scritta.Font = new Font("Microsoft Sans Serif", 32F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, (byte)0);
			this.label_scritta.ForeColor = Color.Black;
			this.label_scritta.Image = (Image)RAILMASTER.Properties.Resources.barra_verde;
			this.label_scritta.Location = new Point(14, 20);
			this.label_scritta.Name = "label_scritta";
			this.label_scritta.Size = new Size(662, 42);
			this.label_scritta.TabIndex = 614;
			this.label_scritta.Text = "INSERT SERIAL NUMBER";
			this.label_scritta.TextAlign = ContentAlignment.TopCenter;

			this.textBox1.Font = new Font("Microsoft Sans Serif", 27f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, (byte)0);
			this.textBox1.Location = new Point(14, 71);
			this.textBox1.Name = "textBoxSerialN";
			this.textBox1.Size = new Size(662, 63);
			this.textBox1.TabIndex = 146;
			this.textBox1.TextAlign = HorizontalAlignment.Center;
			this.textBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox1_Click);

			this.AutoScaleDimensions = new SizeF(11f, 11f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = (Image)RAILMASTER.Properties.Resources.blu1;
			this.ClientSize = new Size(663, 259);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label_scritta);
			this.Controls.Add(this.textBox1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormInputSerialN";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "FormInputserialN";
			this.Shown += new System.EventHandler(this.FormInputSerial_Shown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
