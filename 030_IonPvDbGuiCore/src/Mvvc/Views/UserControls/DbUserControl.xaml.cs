using System.ComponentModel;
using System.Windows.Controls;
using Ion.PvDbGui.Core.Dtos;
using Ion.PvDbGui.Core.Mvvc.ViewModels;

namespace Ion.PvDbGui.Core.Mvvc.Views.UserControls
{
	/// <summary>
	/// Interaction logic for DbUserControl.xaml
	/// </summary>
	public partial class DbUserControl : UserControl
	{
		private bool _isSyncingSuppliers;

		/// <summary>
		/// Constructor
		/// </summary>
		public DbUserControl() 
		{
			// Builds the lists from the XAML; the supplier list's multiple selection is passed to the view
			// model here, since SelectedItems cannot be bound.
			InitializeComponent();
			DataContextChanged += (_, e) =>
			{
				if (e.OldValue is DbUserControlViewModel oldViewModel)
					oldViewModel.PropertyChanged -= ViewModel_PropertyChanged;
				if (e.NewValue is DbUserControlViewModel newViewModel)
					newViewModel.PropertyChanged += ViewModel_PropertyChanged;
			};
		}

		private void LstBoxSuppliers_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (_isSyncingSuppliers || DataContext is not DbUserControlViewModel viewModel)
				return;

			viewModel.SelectedSuppliers = LstBoxSuppliers.SelectedItems.Cast<SupplierDto>().ToList();
		}

		/// <summary>
		/// The view model selects suppliers again after filtering; the list shows that selection.
		/// </summary>
		private void ViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName != nameof(DbUserControlViewModel.SelectedSuppliers) || sender is not DbUserControlViewModel viewModel)
				return;

			_isSyncingSuppliers = true;
			LstBoxSuppliers.SelectedItems.Clear();
			foreach (var supplier in viewModel.SelectedSuppliers ?? new List<SupplierDto>())
				LstBoxSuppliers.SelectedItems.Add(supplier);
			_isSyncingSuppliers = false;
		}
    }
}
