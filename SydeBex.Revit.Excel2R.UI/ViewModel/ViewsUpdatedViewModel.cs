/*
 * Backs a dialog that only reports view names and has a single OK command, which calls CloseView
 * with true. The names come from the constructor into Views after the command is built. A Close
 * handler then clears the list field without going through the Views setter.
 */
using SydeBex.Revit.WPFStyles.Base;
using System.Collections.Generic;

namespace SydeBex.Revit.Excel2R.UI.ViewModel {
    public class ViewsUpdatedViewModel : ViewModelBase {
        private List<string> _views;
        public List<string> Views {
            get => _views;
            set {
                SetProperty(ref _views, value, "Views");
            }
        }

        public RelayCommandWithRS OkCommand { get; private set; }

        public ViewsUpdatedViewModel(List<string> viewsNames) {
            Initialize();
            Views = viewsNames;
        }

        public void Initialize() {
            InitializeCommands();
            InitializeHandlers();
        }

        public void InitializeHandlers() {
            Close += (f) => {
                _views = null;
            };
        }

        private void InitializeCommands() {
            OkCommand = new RelayCommandWithRS(ExecuteOkCommand);
        }

        private void ExecuteOkCommand(object obj) {
            CloseView(true);
        }
    }
}
