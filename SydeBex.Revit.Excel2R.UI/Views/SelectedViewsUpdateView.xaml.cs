/*
 * Window bound to a SelectedViewsUpdateViewModel. It closes when the view model raises Close and
 * uses that event's flag as its dialog result.
 */
using SydeBex.Revit.Excel2R.UI.ViewModel;
using Ac.Mui;
using System.Windows;
using SydeBex.Revit.Excel2R.UI.ViewModel.Update;
using System.Windows.Media;

namespace SydeBex.Revit.Excel2R.UI.Views
{
	/// <summary>
	/// Interaction logic for SelectedViewsUpdateView.xaml
	/// </summary>
	public partial class SelectedViewsUpdateView : Window
	{
		public static ImageSource WindowIcon = null;

		public SelectedViewsUpdateView(SelectedViewsUpdateViewModel viewModel)
		{
			InitializeComponent();

			if (WindowIcon != null)
			{
				Icon = WindowIcon;
			}

			DataContext = viewModel;

			Loaded += SelectedViewsUpdateView_Loaded;

			viewModel.Close += CloseView;
		}

		private void SelectedViewsUpdateView_Loaded(object sender, RoutedEventArgs e)
		{
			// Runs on every Loaded until CloseView detaches it, and each time it forces the width
			// to 300 regardless of any size set in the XAML.
			Width = 300;
		}

		private void CloseView(bool b)
		{
			DialogResult = b;

			(DataContext as SelectedViewsUpdateViewModel).Close -= CloseView;
			Loaded -= SelectedViewsUpdateView_Loaded;

			Close();
		}

	}
}
