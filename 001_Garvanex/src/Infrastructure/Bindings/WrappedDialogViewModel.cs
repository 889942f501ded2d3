namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// A dialog around a view model that is not a dialog itself: the dialog's view shows Model.
    /// </summary>
    public class WrappedDialogViewModel<T> : DialogViewModel where T : ChangeableViewModel
    {
        public WrappedDialogViewModel(T model)
        {
            Model = model;
        }

        public T Model { get; }
    }
}
