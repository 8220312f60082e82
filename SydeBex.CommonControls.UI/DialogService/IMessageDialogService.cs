namespace SydeBex.CommonControls.UI.DialogService
{
    /// <summary>
    /// Shows messages to the user on behalf of a view model.
    /// </summary>
    public interface IMessageDialogService
    {
    }
}
