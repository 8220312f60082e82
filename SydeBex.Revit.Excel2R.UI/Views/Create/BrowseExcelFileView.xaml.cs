/*
 * Code-behind for a WPF user control that only builds its XAML content; its behavior comes from
 * markup and bindings.
 */
using SydeBex.Revit.Excel2R.UI.ViewModel.Create;
using Ac.Mui;
using System.Windows.Controls;

namespace SydeBex.Revit.Excel2R.UI.Views.Create
{
    /// <summary>
    /// Interaction logic for BrowseExcelFileView.xaml
    /// </summary>
    public partial class BrowseExcelFileView : UserControl
    {
        public BrowseExcelFileView()
        {   
           InitializeComponent(); 
        }
    }
}
