using System;
using System.ComponentModel;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// Runs a handler on the view model's property changes until it is disposed.
    /// </summary>
    public class ActionBinding : IDisposable
    {
        private readonly INotifyPropertyChanged _viewModel;
        private readonly PropertyChangedEventHandler _handler;

        public ActionBinding(INotifyPropertyChanged viewModel, object control, PropertyChangedEventHandler handler)
        {
            _viewModel = viewModel;
            Control = control;
            _handler = handler;
            _viewModel.PropertyChanged += _handler;
        }

        public object Control { get; }

        public void Dispose()
        {
            _viewModel.PropertyChanged -= _handler;
        }
    }
}
