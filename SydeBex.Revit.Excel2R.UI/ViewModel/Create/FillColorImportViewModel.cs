/*
 * Mirrors one settings flag into a bindable property. At construction the view model subscribes to
 * SettingsChangedEvent on the Prism event aggregator. Each SettingsData published there copies
 * ImportCellFillColoursFromExcel into ImportCellFillColors through SetProperty, so bound controls
 * refresh.
 */
using SydeBex.CommonControls.UI.DialogService;
using SydeBex.ElementExtentions;
using SydeBex.Revit.Excel2R.Persistance;
using SydeBex.Revit.Excel2R.UI.Events;
using SydeBex.Revit.WPFStyles.Base;
using Prism.Events;

namespace SydeBex.Revit.Excel2R.UI.ViewModel.Create
{
    public class FillColorImportViewModel : ViewModelBase
    {
        private IEventAggregator _eventAggregator;
        private IMessageDialogService _messageDialogService;

        public DocumentContainer DocH { get; set; }

        private bool _importCellFillColors;
        public bool ImportCellFillColors
        {
            get { return _importCellFillColors; }
            set { SetProperty(ref _importCellFillColors, value); }
        }

        public FillColorImportViewModel(DocumentContainer docH, IEventAggregator eventAggregator, IMessageDialogService messageDialogService)
        {
            DocH = docH;

            _eventAggregator = eventAggregator;
            _messageDialogService = messageDialogService;

            Initialize();
        }

        public void Initialize()
        {
            SubscribeEvents();
        }

        private void SubscribeEvents()
        {
            _eventAggregator.GetEvent<SettingsChangedEvent>().Subscribe(ApplySettings);
        }

        private void ApplySettings(SettingsData settings)
        {
            // SelectRevitViewModel can publish null when no existing view is selected or the
            // selection has no Settings. In that case the flag keeps whatever value it had before.
            if (settings != null) ImportCellFillColors = settings.ImportCellFillColoursFromExcel;
        }
    }
}
