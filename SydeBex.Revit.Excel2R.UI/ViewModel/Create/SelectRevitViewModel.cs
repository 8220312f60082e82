/*
 * Lets the user pick where a table goes and hands that view out through
 * IProvider<ViewAndSettings>. Initialize runs from the constructor, so DocH.Doc and every injected
 * provider must be ready first. It loads drafting views and legend views from the providers and
 * preselects the first of each list. Changing TableViewSource or either selection calls
 * ApplySettings. ApplySettings publishes the chosen existing view's settings on
 * SettingsChangedEvent for listeners such as FillColorImportViewModel. Provide then either creates
 * and names a new drafting view, or cleans up the selected existing view and returns it.
 */
using System.Collections.Generic;
using System.Linq;
using Ac.Mui;
using SydeBex.CommonControls.UI.DialogService;
using SydeBex.Common.ValueProviders.Interfaces;
using SydeBex.Revit.ExcelReader;
using SydeBex.ElementExtentions;
using SydeBex.ElementUtils;
using SydeBex.Revit.WPFStyles.Base;
using Autodesk.Revit.DB;
using Prism.Events;
using SydeBex.Revit.Excel2R.Models;
using SydeBex.Revit.Excel2R.UI.Events;
using SydeBex.Utilities;

namespace SydeBex.Revit.Excel2R.UI.ViewModel.Create
{
    using Document = Autodesk.Revit.DB.Document;

    public class SelectRevitViewModel : ViewModelBase, IProvider<ViewAndSettings>
    {
        private IEventAggregator _eventAggregator;
        private IMessageDialogService _messageDialogService;
        public DocumentContainer DocH { get; set; }

        #region Bindings

        #region 1 page
        private ViewSource _tableViewSource;

        public ViewSource TableViewSource
        {
            get { return _tableViewSource; }
            set
            {
                SetProperty(ref _tableViewSource, value);
                // Switching the source republishes at once. Switching to NewDrafting publishes
                // nothing, so listeners keep the settings they last received.
                ApplySettings();
            }
        }

        /// <summary>
        /// The starting prompt text comes from localized resources under the key
        /// messageEnterDraftingName.
        /// </summary>
        private string _messageEnterName = Localization.GetString("messageEnterDraftingName");

        public string MessageEnterName
        {
            get { return _messageEnterName; }
            set { SetProperty(ref _messageEnterName, value); }
        }

        private string _draftingViewName;

        public string DraftingViewName
        {
            get { return _draftingViewName; }
            set { SetProperty(ref _draftingViewName, value); }
        }

        #endregion

        #region <primitive>

        /// <summary>
        /// Used only by Provide in the NewDrafting case, to create a fresh view in DocH.Doc.
        /// </summary>
        public IValueProvider<Document, View> NewDraftingViewProvider { get; private set; }
        
        #endregion

        #region Drafting views

        private List<Element> _allDraftingViews;

        public List<Element> AllDraftingViews
        {
            get { return _allDraftingViews; }
            set { SetProperty(ref _allDraftingViews, value); }
        }

        private ViewAndSettings _selectedDraftingView;

        public ViewAndSettings SelectedDraftingView
        {
            get { return _selectedDraftingView; }
            set
            {
                SetProperty(ref _selectedDraftingView, value);
                // The setter always calls ApplySettings, but ApplySettings only publishes for the
                // list matching the current source. For example, picking a legend while the source
                // is ExistingDrafting republishes the selected drafting view's settings, not the
                // legend's.
                ApplySettings();
            }
        }

        private List<ViewAndSettings> _draftingViewsWithSettings;

        public List<ViewAndSettings> DraftingViewsWithSettings
        {
            get => _draftingViewsWithSettings;
            set { SetProperty(ref _draftingViewsWithSettings, value); }
        }

        #endregion

        #region Legend views

        private ViewAndSettings _selectedLegendView;
        public ViewAndSettings SelectedLegendView
        {
            get { return _selectedLegendView; }
            set
            {
                SetProperty(ref _selectedLegendView, value);
                ApplySettings();
            }
        }

        private List<ViewAndSettings> _legendViewsWithSettings;
        public List<ViewAndSettings> LegendViewsWithSettings
        {
            get => _legendViewsWithSettings;
            set { SetProperty(ref _legendViewsWithSettings, value); }
        }

        #endregion
        
        private IValueProvider<Document, List<Element>> _allDraftingViewsProvider;
        private IValueProvider<Document, List<ViewAndSettings>> _draftingViewsProvider;
        private IValueProvider<Document, List<ViewAndSettings>> _legendsViewsProvider;
        private IValueProvider<ViewAndSettings, bool> _viewCleanupProvider;
        /// <summary>
        /// Names of every drafting view, used as the existing names passed to GetNameWithNumber.
        /// </summary>
        private List<string> _allDraftingViewsNames;

        #endregion
        
        #region Initialize
        
        public SelectRevitViewModel(
            DocumentContainer docH,
            IEventAggregator eventAggregator,
            IMessageDialogService messageDialogService, 
            IValueProvider<Document, List<Element>> allDraftingViewsProvider,
            IValueProvider<Document, List<ViewAndSettings>> draftingViewsProvider,
            IValueProvider<Document, List<ViewAndSettings>> legendsViewsProvider,
            IValueProvider<Document, View> newDraftingViewProvider,
            IValueProvider<ViewAndSettings, bool> viewCleanupProvider)
        {
            DocH = docH;
            _eventAggregator = eventAggregator;
            _messageDialogService = messageDialogService;

            NewDraftingViewProvider = newDraftingViewProvider;
            _allDraftingViewsProvider = allDraftingViewsProvider;
            _draftingViewsProvider = draftingViewsProvider;
            _legendsViewsProvider = legendsViewsProvider;
            _viewCleanupProvider = viewCleanupProvider;

            Initialize();
        }

        public void Initialize()
        {
            AllDraftingViews = _allDraftingViewsProvider.Provide(DocH.Doc);
            // A null provider result gives an empty name list instead of null, so the name lookup
            // always has a list.
            _allDraftingViewsNames = AllDraftingViews?.Select(x => x.Name).ToList() ?? new List<string>();
            
            DraftingViewsWithSettings = _draftingViewsProvider.Provide(DocH.Doc);
            // Setting the selection here already triggers ApplySettings. At this point
            // _tableViewSource still holds the enum's default value, so whether anything is
            // published depends on that default.
            SelectedDraftingView = DraftingViewsWithSettings?.FirstOrDefault();

            LegendViewsWithSettings = _legendsViewsProvider.Provide(DocH.Doc);
            SelectedLegendView = LegendViewsWithSettings?.FirstOrDefault();

            SubscribeEvents();
        }
        private void SubscribeEvents()
        {
        }
        #endregion

        // На текущий момент не используется
        private void SetNewDraftingViewName(EReaderWsheet sheet)
        {
            // A null sheet gives an empty name. Otherwise the sheet's text plus " (Excel)" is
            // passed with the cached drafting view names to GetNameWithNumber.
            var nextName = sheet == null ? "" : $"{sheet} (Excel)".GetNameWithNumber(_allDraftingViewsNames);
            DraftingViewName = nextName;
        }
        private void ApplySettings()
        {
            // Only the two existing-view sources publish. NewDrafting and any other value fall
            // through without an event.
            switch (_tableViewSource)
            {
                case ViewSource.ExistingDrafting:
                    _eventAggregator.GetEvent<SettingsChangedEvent>().Publish(_selectedDraftingView?.Settings);
                    break;
                case ViewSource.ExistingLegend:
                    _eventAggregator.GetEvent<SettingsChangedEvent>().Publish(_selectedLegendView?.Settings);
                    break;
            }
        }

        public ViewAndSettings Provide()
        {
            switch (_tableViewSource)
            {
                // необработанное
                case ViewSource.NewDrafting:
                    // The new view is named from DraftingViewName through both SetViewName and the
                    // Name setter. The returned ViewAndSettings carries only the view, with no
                    // Settings.
                    var v = NewDraftingViewProvider.Provide(DocH.Doc);
                    v.SetViewName(_draftingViewName);
                    v.Name = _draftingViewName;

                    return new ViewAndSettings { V = v };

                    // обработанное
                case ViewSource.ExistingDrafting:
                    // The bool from the cleanup provider is not checked. After cleanup the scale
                    // is forced to 1 and the same selected instance is returned.
                    _viewCleanupProvider.Provide(_selectedDraftingView);
                    _selectedDraftingView.V.Scale = 1;
                    return _selectedDraftingView;

                case ViewSource.ExistingLegend:
                    _viewCleanupProvider.Provide(_selectedLegendView);
                    _selectedLegendView.V.Scale = 1;
                    return _selectedLegendView;
            }

            // Any source value outside the three handled cases ends here, so callers of Provide
            // must handle null.
            return null;
        }
    }
}
