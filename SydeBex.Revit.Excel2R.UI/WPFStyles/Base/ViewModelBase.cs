using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace SydeBex.Revit.WPFStyles.Base
{
    /// <summary>
    /// Base of the view models: change notification, and a Close event that the window showing
    /// the view model listens to.
    /// </summary>
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised with the dialog result when the view model asks its window to close.
        /// </summary>
        public event Action<bool> Close;

        /// <summary>
        /// The window or control that shows this view model. An object, so that the view model
        /// does not depend on WPF types.
        /// </summary>
        public object ParentUIControl { get; set; }

        public void CloseView(bool result)
        {
            Close?.Invoke(result);
        }

        /// <summary>
        /// Stores the value and raises PropertyChanged, only when the value changes.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            return true;
        }
    }
}
