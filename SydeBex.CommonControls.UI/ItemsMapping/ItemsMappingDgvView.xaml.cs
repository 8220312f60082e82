/*
 * WPF user control whose constructor only builds its layout from the XAML markup.
 */
#region Namespaces

using Autodesk.Revit.UI;
using System.Windows;
using System.Windows.Controls;
using Autodesk.Revit.DB;

#endregion

namespace SydeBex.CommonControls.UI.ItemsMapping {
    /// <summary>
    /// Interaction logic for ItemsMappingDgvView.xaml
    /// </summary>
    public partial class ItemsMappingDgvView : UserControl {

        #region Constructors

        public ItemsMappingDgvView() {
            // InitializeComponent builds the XAML-declared elements; if it is removed, the control
            // shows nothing.
            InitializeComponent();
        }

        #endregion

    }
}
