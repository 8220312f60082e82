/*
 * Window for mapping fonts and lines, bound to a FontsAndLinesMappingViewModel that receives the
 * window as ParentUIControl and can close it through its Close event. The first Loaded triggers
 * ViewLoaded. Closing is blocked while CanClose returns false.
 */
using SydeBex.Revit.Excel2R.UI.ViewModel.StylesMapping;
using Microsoft.Win32;
using System.ComponentModel;
using System.Windows;
using SydeBex.Revit.WPFStyles.Base;
using Ac.Mui;

namespace SydeBex.Revit.Excel2R.UI.Views.StylesMapping
{
    public partial class FontsAndLinesMappingView : Window
    {
        public FontsAndLinesMappingView(FontsAndLinesMappingViewModel viewModel)
        {
            viewModel.ParentUIControl = this;
            DataContext = viewModel;
            Closing += ViewClosing;

            Loaded += MainView_Loaded;

			viewModel.Close += CloseView;
			InitializeComponent();
        }

        private void MainView_Loaded(object sender, RoutedEventArgs e)
        {
            (DataContext as FontsAndLinesMappingViewModel).ViewLoaded();

            //need to get rid of this event to avoid rerun 
            Loaded -= MainView_Loaded;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            ViewModelBaseWithUIValidation viewModel = (DataContext as ViewModelBaseWithUIValidation);
            if (!viewModel.CanClose(null))
            {
                e.Cancel = true;
                return;
            }
            viewModel.Close -= CloseView;
            viewModel.CloseView(true);
        }

        private void CloseView(bool b)
        {
            // On a window shown modally, setting DialogResult already starts closing it, which
            // raises Closing and runs ViewClosing with its CanClose check.
            DialogResult = b;

            (DataContext as FontsAndLinesMappingViewModel).Close -= CloseView;

            Close();
        }
    }

    
}
