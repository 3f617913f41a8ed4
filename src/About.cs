/*
 * Shows the About window; InitializeComponent builds its label and fixed layout.
 */
using System.Windows.Forms;

namespace WelneVia
{
	public partial class About : Form
	{
		public About()
		{
			InitializeComponent();
		}
	}
}
