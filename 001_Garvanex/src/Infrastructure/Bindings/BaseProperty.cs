namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// One edited value as a view model of its own (an editor's field): its changes from the value
    /// it was reset to, and its own validation rules.
    /// </summary>
    public class BaseProperty : ChangeableViewModel
    {
        private object _value;

        public BaseProperty(object value)
        {
            _value = value;
            ResetChanges();
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public object Value
        {
            get { return _value; }
            set
            {
                if (PropertyChangedNotifier.SetField(ref _value, value))
                {
                    OnPropertyChanged(nameof(Value));
                    Update();
                }
            }
        }

        /// <summary>
        /// Sets the value as the unchanged one.
        /// </summary>
        public void Reset(object value)
        {
            _value = value;
            OnPropertyChanged(nameof(Value));
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Whether the user may change the value; an editor shows it read-only otherwise.
        /// </summary>
        public bool IsEditable { get; set; } = true;

        /// <summary>
        /// Whether the value takes part in the form at all; an editor hides it otherwise.
        /// </summary>
        public bool IsApplicable { get; set; } = true;
    }

    /// <summary>
    /// A BaseProperty whose value is of type T.
    /// </summary>
    public class BaseProperty<T> : BaseProperty
    {
        public BaseProperty(T value) : base(value)
        {
        }

        /// <summary>
        /// The value as a T (the default of T when it is none).
        /// </summary>
        public T ValueT => Value is T value ? value : default(T);
    }
}
