/*
 * Window bound to a ViewsUpdatedViewModel. It closes when the view model raises Close and uses
 * that event's flag as its dialog result.
 */
using SydeBex.Revit.Excel2R.UI.ViewModel;
using Ac.Mui;
using System.Windows;
using SydeBex.Revit.Excel2R.UI.ViewModel.Update;


namespace SydeBex.Revit.Excel2R.UI.Views
{
	/// <summary>
	/// Interaction logic for ViewsUpdatedView.xaml
	/// </summary>
	public partial class ViewsUpdatedView : Window
	{
		public ViewsUpdatedView(ViewsUpdatedViewModel viewModel)
		{
			InitializeComponent();

			DataContext = viewModel;
			Loaded += ViewsUpdatedView_Loaded;

			viewModel.Close += CloseView;
		}

		private void ViewsUpdatedView_Loaded(object sender, RoutedEventArgs e)
		{
			// The handler stays attached, so the width is reset to 300 on every Loaded.
			Width = 300;
		}

		private void CloseView(bool b)
		{
			DialogResult = b;

			(DataContext as ViewsUpdatedViewModel).Close -= CloseView;

			Close();
		}

	}
}
