/*
 * Code-behind for a user control that only loads its XAML markup.
 */
using System.Windows.Controls;

namespace SydeBex.Revit.Excel2R.UI.Views.Create {
    public partial class Excel2RevitView : UserControl {
        public Excel2RevitView() {
            InitializeComponent();
        }
    }
}
