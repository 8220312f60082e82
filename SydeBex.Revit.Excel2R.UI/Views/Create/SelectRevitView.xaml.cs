/*
 * Pushes the view-name text box's Text binding back to its source whenever a radio button is
 * checked or the control's enabled state flips, so validation runs again.
 */
using System.Windows;
using System.Windows.Controls;

namespace SydeBex.Revit.Excel2R.UI.Views.Create {
    public partial class SelectRevitView : UserControl {
        public SelectRevitView() {
            InitializeComponent();
        }

        private void radioButtonCreateView_Checked(object sender, RoutedEventArgs e) {
            CallValidationOnUIElements();
        }

        private void UserControl_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e) {
            CallValidationOnUIElements();
        }

        private void CallValidationOnUIElements() {
            // The null-conditionals skip the push when the text box or its Text binding is absent.
            textBoxViewName?.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
        }
    }
}
