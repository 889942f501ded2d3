namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// One editable value with its own validation rules and change tracking, so an editor can
    /// bind a control to Value and register the property as a sub-model.
    /// </summary>
    public class BaseProperty : ChangeableViewModel
    {
        private object _value;

        public BaseProperty(object value)
        {
            _value = value;
        }

        [TrackChanges]
        public object Value
        {
            get { return _value; }
            set { SetProperty2(ref _value, value); }
        }

        /// <summary>
        /// Whether the user may change the value; an editor shows it read-only otherwise.
        /// </summary>
        public bool IsEditable { get; set; } = true;

        /// <summary>
        /// Whether the value takes part in the form at all; an editor hides it otherwise.
        /// </summary>
        public bool IsApplicable { get; set; } = true;

        /// <summary>
        /// Loads a stored value: the value as given, nothing changed.
        /// </summary>
        public void Reset(object value)
        {
            Value = value;
            ResetChanges();
        }
    }

    /// <summary>
    /// A <see cref="BaseProperty"/> whose value is of type T.
    /// </summary>
    public class BaseProperty<T> : BaseProperty
    {
        public BaseProperty(T value)
            : base(value)
        {
        }

        /// <summary>
        /// The value as T; the default of T while Value holds nothing.
        /// </summary>
        public T ValueT
        {
            get { return Value is T value ? value : default(T); }
        }
    }
}
