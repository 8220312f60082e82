/*
 * Code-behind for a user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace SydeBex.Revit.Excel2R.UI.Views.Create {
    public partial class TextAndLineStylesView : UserControl {
        public TextAndLineStylesView() {
            InitializeComponent();
        }
    }
}
