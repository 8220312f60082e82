namespace SydeBex.Revit.WPFStyles.Base
{
    /// <summary>
    /// Base of the view models of main windows: the window asks it whether it may close, and
    /// tells it once it has loaded.
    /// </summary>
    public class ViewModelBaseWithUIValidation : ViewModelBase
    {
        public virtual bool CanClose(object parameter)
        {
            return true;
        }

        public virtual void ViewLoaded()
        {
        }
    }
}
