/*
 * Window for the update workflow, bound to an Excel2RUpdateViewModel that receives the window as
 * ParentUIControl and may close it through its Close event. ViewLoaded runs on the first load
 * only. Closing is cancelled while CanClose fails; otherwise the dialog result is taken from the
 * view model's AnyChangeToRevit flag.
 */
using SydeBex.Revit.Excel2R.UI.ViewModel;
using Ac.Mui;
using System.Windows;
using SydeBex.Revit.Excel2R.UI.ViewModel.Update;
using System.Windows.Media;
using SydeBex.Revit.WPFStyles.Base;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Documents;
using System.Windows.Controls;
using Localization = Ac.Mui.Localization;

namespace SydeBex.Revit.Excel2R.UI.Views.Update
{
	/// <summary>
	/// Interaction logic for Excel2RUpdateView.xaml
	/// </summary>
	public partial class Excel2RUpdateView : Window
	{
		public static ImageSource WindowIcon = null;

		public Excel2RUpdateView(Excel2RUpdateViewModel viewModel)
		{
            viewModel.ParentUIControl = this;
            DataContext = viewModel;
			Closing += ViewClosing;

			Loaded += Excel2RUpdateView_Loaded;

			viewModel.Close += CloseView;

			InitializeComponent();
			if (WindowIcon != null)
				Icon = WindowIcon;
		}

		private void Excel2RUpdateView_Loaded(object sender, RoutedEventArgs e)
		{
			(DataContext as Excel2RUpdateViewModel).ViewLoaded();

			//need to get rid of this event to avoid rerun 
			Loaded -= Excel2RUpdateView_Loaded;
		}

		private void ViewClosing(object sender, CancelEventArgs e)
		{
			ViewModelBaseWithUIValidation viewModel = (DataContext as ViewModelBaseWithUIValidation);
			if (!viewModel.CanClose(null))
			{
				e.Cancel = true;
				return;
			}
			// The result is whether the view model reports any change to Revit, and it is set on
			// every close that gets past CanClose.
			DialogResult = (DataContext as Excel2RUpdateViewModel).AnyChangeToRevit;
			viewModel.Close -= CloseView;
			viewModel.CloseView(true);
		}

		private void CloseView(bool b)
		{
			DialogResult = b;

			(DataContext as Excel2RUpdateViewModel).Close -= CloseView;

			Close();
		}


		private void DG_Hyperlink_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// Opens the link's absolute URI with the system's default handler. Any failure,
				// such as a non-Hyperlink source or a relative or missing URI, falls through to
				// the message below.
				Process.Start((e.OriginalSource as Hyperlink).NavigateUri.AbsoluteUri);
			}
			catch
			{
				MessageBox.Show(Localization.GetString("messageNoFile_UrlCheck"),
						 CurrentComponent.Component.DisplayName,
						 MessageBoxButton.OK,
						 MessageBoxImage.Information);
			}
		}
	}
}
