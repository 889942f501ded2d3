using System;
using System.Windows.Forms;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// A WinForms binding of a control property to a view-model path. The control re-reads the value
    /// whenever a property along the path changes (Mono's Binding does not listen by itself), and
    /// disposing removes the binding from the control.
    /// </summary>
    public class ControlBinding : IDisposable
    {
        private readonly PropertyPathObserver _observer;
        private readonly Action _disposed;

        public ControlBinding(Binding binding, Action disposed)
        {
            Binding = binding;
            _disposed = disposed;
            _observer = new PropertyPathObserver(binding.DataSource, binding.BindingMemberInfo.BindingMember, ReadValue);
        }

        public Binding Binding { get; }

        public void Dispose()
        {
            _observer.Dispose();
            Binding.Control?.DataBindings.Remove(Binding);
            // Mono's Binding keeps writing the control's value to its source after removal.
            Binding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
            _disposed?.Invoke();
        }

        private void ReadValue()
        {
            if (Binding.Control != null && !Binding.Control.IsDisposed)
            {
                Binding.ReadValue();
            }
        }
    }
}
