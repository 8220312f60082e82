/*
 * Backs a dialog that lists view names and offers an OK command and a close command. The names are
 * passed to the constructor and exposed through Views for binding. Both commands end in CloseView,
 * with true for OK and false for close, and a Close handler then drops the list.
 */
using SydeBex.Revit.WPFStyles.Base;
using System.Collections.Generic;

namespace SydeBex.Revit.Excel2R.UI.ViewModel {
    public class SelectedViewsUpdateViewModel : ViewModelBase {
        private List<string> _views;
        public List<string> Views {
            get => _views;
            set {
                SetProperty(ref _views, value, "Views");
            }
        }

        public RelayCommandWithRS OkCommand { get; private set; }
        public RelayCommandWithRS CloseCommand { get; private set; }

        public SelectedViewsUpdateViewModel(List<string> viewsNames) {
            // Commands are built before Views is assigned, so they already exist when the list is
            // first set.
            Initialize();
            Views = viewsNames;
        }

        public void Initialize() {
            InitializeCommands();
            InitializeHandlers();
        }

        public void InitializeHandlers() {
            Close += (f) => {
                // Assigns the field directly, so the Views setter and its SetProperty call are
                // bypassed.
                _views = null;
            };
        }

        private void InitializeCommands() {
            OkCommand = new RelayCommandWithRS(ExecuteOkCommand);
            CloseCommand = new RelayCommandWithRS(ExecuteCloseCommand);
        }

        private void ExecuteOkCommand(object obj) {
            CloseView(true);
        }

        private void ExecuteCloseCommand(object obj) {
            CloseView(false);
        }
    }
}
