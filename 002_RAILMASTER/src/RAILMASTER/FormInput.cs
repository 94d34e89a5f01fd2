/*
 * Dialog that reads either an operator name or a bounded integer, depending on label_scritta's
 * text, into public fields that the caller reads after it closes.
 */
using System;
using System.Windows.Forms;

namespace RAILMASTER
{
	public partial class FormInput : Form
	{
		public FormInput()
		{
			this.InitializeComponent();
		}

		private void buttonKO_Click(object sender, EventArgs e)
		{
			if (this.label_scritta.Text == "NOME OPERATORE")
			{
				this.operatorName = this.textBox1.Text;
			}
			else
			{
				try
				{
					// Both bounds are inclusive. With min 0 and max 10, "12" shows the message and
					// value stays -1. Non-numeric text throws into the empty catch, and the form
					// still closes.
					if (Convert.ToInt32(this.textBox1.Text) < this.min || Convert.ToInt32(this.textBox1.Text) > this.max)
					{
						MessageBox.Show("INPUT ERRORE");
					}
					else
					{
						this.value = Convert.ToInt32(this.textBox1.Text);
					}
				}
				catch
				{
				}
			}
			base.Close();
		}

		public int min;

		public int max;

		public string operatorName;

		public int value = -1;
	}
}
