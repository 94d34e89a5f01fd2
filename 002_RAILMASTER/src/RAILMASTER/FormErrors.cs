/*
 * Plain error window whose controls and layout come entirely from InitializeComponent.
 */
using System.Windows.Forms;

namespace RAILMASTER
{
	public partial class FormErrors : Form
	{
		public FormErrors()
		{
			this.InitializeComponent();
		}
	}
}
