/*
 * Dialog that copies textBox1's text into code when confirmed and then closes. Until then code
 * stays empty.
 */
using System;
using System.Windows.Forms;

namespace RAILMASTER
{
	public partial class FormInputCode : Form
	{
		public FormInputCode()
		{
			this.InitializeComponent();
		}

		private void buttonKO_Click(object sender, EventArgs e)
		{
			try
			{
				this.code = this.textBox1.Text;
			}
			catch
			{
			}
			base.Close();
		}

		public string code = "";
	}
}
