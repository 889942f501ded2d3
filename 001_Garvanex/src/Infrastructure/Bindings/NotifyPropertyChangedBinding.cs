using System;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// When a binding side takes the other side's value.
    /// </summary>
    public enum ControlUpdateMode
    {
        OnPropertyChanged,
        Never,
    }

    /// <summary>
    /// Binds a property path of any object to one of another: the target takes the (formatted) source
    /// value at once and on each source change, the source takes the (parsed) target value on each
    /// target change, each as its update mode allows.
    /// </summary>
    public class NotifyPropertyChangedBinding : IDisposable
    {
        private readonly PropertyPathObserver _target;
        private readonly PropertyPathObserver _source;
        private readonly Func<object, object> _format;
        private readonly Func<object, object> _parse;
        private readonly ControlUpdateMode _targetUpdateMode;
        private readonly ControlUpdateMode _sourceUpdateMode;
        private bool _isUpdating;

        public NotifyPropertyChangedBinding(object target, string targetPath, object source, string sourcePath,
            ControlUpdateMode targetUpdateMode, ControlUpdateMode sourceUpdateMode,
            Func<object, object> format, Func<object, object> parse)
        {
            _format = format ?? (x => x);
            _parse = parse ?? (x => x);
            _targetUpdateMode = targetUpdateMode;
            _sourceUpdateMode = sourceUpdateMode;
            _target = new PropertyPathObserver(target, targetPath, OnTargetChanged);
            _source = new PropertyPathObserver(source, sourcePath, OnSourceChanged);
            OnSourceChanged();
        }

        public void Dispose()
        {
            _target.Dispose();
            _source.Dispose();
        }

        private void OnSourceChanged()
        {
            if (_targetUpdateMode == ControlUpdateMode.OnPropertyChanged)
            {
                Update(() => _target.SetValue(_format(_source.GetValue())));
            }
        }

        private void OnTargetChanged()
        {
            if (_sourceUpdateMode == ControlUpdateMode.OnPropertyChanged)
            {
                Update(() => _source.SetValue(_parse(_target.GetValue())));
            }
        }

        /// <summary>
        /// A change that one side's update causes on the other side is not sent back.
        /// </summary>
        private void Update(Action update)
        {
            if (_isUpdating)
            {
                return;
            }
            _isUpdating = true;
            try
            {
                update();
            }
            finally
            {
                _isUpdating = false;
            }
        }
    }
}
