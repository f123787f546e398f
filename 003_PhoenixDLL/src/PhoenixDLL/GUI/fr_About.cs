using System.Windows.Forms;
using PhoenixDLL.Class;

namespace PhoenixDLL.GUI
{
	/// <summary>
	/// A propos de Phoenix : le nom et la version.
	/// </summary>
	public partial class fr_About : Form
	{
		public fr_About()
		{
			InitializeComponent();
			lbl_Version.Text = "Version " + Options.VERSION;
		}
	}
}
