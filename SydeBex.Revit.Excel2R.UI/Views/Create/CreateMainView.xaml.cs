/*
 * Hosts the create workflow in a window bound to an Excel2RevitViewModel, which can close the
 * window through its Close event. The first Loaded calls the view model's ViewLoaded. A close
 * started by the user is cancelled when CanClose fails; otherwise the handoff goes to the view
 * model's CloseView.
 */
using SydeBex.Revit.Excel2R.UI.ViewModel.Create;
using System.ComponentModel;
using System.Windows;
using SydeBex.Revit.WPFStyles.Base;
using System.Windows.Media;

namespace SydeBex.Revit.Excel2R.UI.Views.Create
{
    /// <summary>
    /// Interaction logic for CreateMainView.xaml
    /// </summary>
    public partial class CreateMainView : Window
    {
        /// <summary>
        /// Shared by every instance and read only in the constructor, so it must be set before a
        /// window is created.
        /// </summary>
        public static ImageSource WindowIcon = null;
        public CreateMainView(Excel2RevitViewModel viewModel)
        {
            // Assigned before InitializeComponent so that bindings in the XAML resolve against the
            // view model as the markup loads.
            viewModel.ParentUIControl = this;
            DataContext = viewModel;
            Closing += ViewClosing;

            Loaded += CreateMainView_Loaded;

            viewModel.Close += CloseView;
            InitializeComponent();

            if (WindowIcon != null)
            {
                Icon = WindowIcon;
            }
        }

        private void CreateMainView_Loaded(object sender, RoutedEventArgs e)
        {
            (DataContext as Excel2RevitViewModel).ViewLoaded();

            //need to get rid of this event to avoid rerun 
            Loaded -= CreateMainView_Loaded;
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
            DialogResult = b;

            (DataContext as Excel2RevitViewModel).Close -= CloseView;

            Close();
        }
    }
}
