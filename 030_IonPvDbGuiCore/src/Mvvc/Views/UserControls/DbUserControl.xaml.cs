using System.Windows.Controls;

namespace Ion.PvDbGui.Core.Mvvc.Views.UserControls
{
	/// <summary>
	/// Interaction logic for DbUserControl.xaml
	/// </summary>
	public partial class DbUserControl : UserControl
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public DbUserControl() 
		{
			// Builds LstBoxModules from the XAML; the control has no other logic.
			InitializeComponent();
		}
    }
}
