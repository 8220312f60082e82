/*
 * Code-behind for a user control that holds handlers for a radio button's Checked event and the
 * control's IsEnabledChanged event.
 */
using SydeBex.Revit.Excel2R.UI.ViewModel.Create;
using Ac.Mui;
using System.Windows;
using System.Windows.Controls;

namespace SydeBex.Revit.Excel2R.UI.Views.Create
{
    /// <summary>
    /// Interaction logic for ExcelAvailableSheetsView.xaml
    /// </summary>
    public partial class ExcelAvailableSheetsView : UserControl
    {
        public ExcelAvailableSheetsView()
        {
            
            InitializeComponent();
            
        }

       

        /// <summary>
        /// This handler and the enabled-state handler both route into CallValidationOnUIElements,
        /// so logic for refreshing validation belongs in that one method.
        /// </summary>
        private void radioButtonCreateView_Checked(object sender, RoutedEventArgs e)
        {
            CallValidationOnUIElements();
        }

        private void UserControl_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            CallValidationOnUIElements();
        }

        private void CallValidationOnUIElements()
        {
            
        }
    }
}
