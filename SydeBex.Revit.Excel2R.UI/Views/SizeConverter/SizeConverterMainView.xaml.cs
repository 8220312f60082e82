/*
 * Hosts the size converter in a window bound to a SizeConverterMainViewModel. ViewLoaded runs
 * once, after the first load. A close by the user is cancelled when CanClose returns false;
 * otherwise the view model's Close event is detached before its CloseView is called.
 */
using SydeBex.Revit.Excel2R.UI.ViewModel.SizeConverter;
using System.ComponentModel;
using System.Windows;
using SydeBex.Revit.WPFStyles.Base;

namespace SydeBex.Revit.Excel2R.UI.Views.SizeConverter
{
    /// <summary>
    /// Interaction logic for SizeConverterMainView.xaml
    /// </summary>
    public partial class SizeConverterMainView : Window
    {
        public SizeConverterMainView(SizeConverterMainViewModel viewModel)
        {
            DataContext = viewModel;
            Closing += ViewClosing;
            Loaded += SizeConverterMainView_Loaded;
            viewModel.Close += CloseView;
            InitializeComponent();
        }

        private void SizeConverterMainView_Loaded(object sender, RoutedEventArgs e)
        {
            (DataContext as SizeConverterMainViewModel).ViewLoaded();
            //need to get rid of this event to avoid rerun 
            Loaded -= SizeConverterMainView_Loaded;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            ViewModelBaseWithUIValidation viewModel = (DataContext as ViewModelBaseWithUIValidation);
            if (!viewModel.CanClose(null))
            {
                e.Cancel = true;
                return;
            }

            // Detached first so that a Close event raised from the view model no longer reaches
            // this window's CloseView while the window is already closing.
            viewModel.Close -= CloseView;
            viewModel.CloseView(true);
        }

        private void CloseView(bool b)
        {
            DialogResult = b;
            (DataContext as SizeConverterMainViewModel).Close -= CloseView;
            Close();
        }
    }
}
