/*
 * Code-behind for a user control that only loads the content declared in its XAML.
 */
using System.Windows.Controls;

namespace SydeBex.Revit.Excel2R.UI.Views.SizeConverter
{
    /// <summary>
    /// Interaction logic for SizeConverterView.xaml
    /// </summary>
    public partial class SizeConverterView : UserControl
    {
        public SizeConverterView()
        {
            InitializeComponent();
        }
    }
}
