using System;
using System.Configuration;
using System.Windows.Forms;

namespace RAILMASTER
{
	public partial class FormLogin : Form
	{
		public string selezione = "";

		public FormLogin()
		{
			this.InitializeComponent();
		}

		private void button1_Click(object sender, EventArgs e)
		{
			try
			{
				// Only ADMIN and SUPERUSER selections check the password, as typed, against the app
				// settings AdminPassword and SuperuserPassword; a mismatch sets USER.
				if (this.selezione == "ADMIN")
				{
					if (this.textBox_login.Text == ConfigurationManager.AppSettings["AdminPassword"])
					{
						Form1.LOGIN = "ADMIN";
					}
					else
					{
						Form1.LOGIN = "USER";
						MessageBox.Show("Password Errata");
					}
				}
				if (this.selezione == "SUPERUSER")
				{
					if (this.textBox_login.Text == ConfigurationManager.AppSettings["SuperuserPassword"])
					{
						Form1.LOGIN = "SUPERUSER";
					}
					else
					{
						Form1.LOGIN = "USER";
						MessageBox.Show("Password Errata");
					}
				}
			}
			catch
			{
				Form1.LOGIN = "USER";
			}
			// Set on every confirm, even when no selection matched.
			Form1.cambiauser = true;
			base.Close();
		}
	}
}
