using System;
using System.ComponentModel;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// The base of the program's views. A view shows one view model: it binds to it when it loads
    /// (BindViewModel, which raises ViewModelBinding), and again whenever ViewModel is replaced
    /// after that, unbinding from the old one first (UnbindViewModel, which raises
    /// ViewModelUnbinding). A view writes its bindings into ControlBindings in its
    /// ViewModelBinding handler (or an override of BindViewModel) and clears them on unbinding.
    /// </summary>
    public class GarvanexXtraView : GarvanexXtraUserControl, IView
    {
        private object _viewModel;
        private bool _isLoaded;

        /// <summary>
        /// Raised when the view binds to its view model; ViewModel is set and IsBound is true.
        /// </summary>
        public event EventHandler ViewModelBinding;

        /// <summary>
        /// Raised before the view lets go of its view model; ViewModel is still the old one.
        /// </summary>
        public event EventHandler ViewModelUnbinding;

        /// <summary>
        /// The type of view model the view expects; binding to another kind throws.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Type ViewModelType { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object ViewModel
        {
            get { return _viewModel; }
            set
            {
                if (ReferenceEquals(_viewModel, value))
                {
                    return;
                }
                Unbind();
                _viewModel = value;
                if (_isLoaded)
                {
                    Bind();
                }
            }
        }

        /// <summary>
        /// Whether the view is bound to its view model.
        /// </summary>
        [Browsable(false)]
        public bool IsBound { get; private set; }

        /// <summary>
        /// Raises Validating on the view itself (its handlers may cancel), then Validated; returns
        /// false when a handler cancelled.
        /// </summary>
        public new bool Validate()
        {
            var e = new CancelEventArgs();
            OnValidating(e);
            if (e.Cancel)
            {
                return false;
            }
            OnValidated(EventArgs.Empty);
            return true;
        }

        protected virtual void BindViewModel()
        {
            ViewModelBinding?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void UnbindViewModel()
        {
            ViewModelUnbinding?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Binds before the Load handlers run, so they see a bound view.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            _isLoaded = true;
            if (!IsBound)
            {
                Bind();
            }
            base.OnLoad(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Unbind();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The view model is read through IView, so that a derived view that declares its own
        /// ViewModel (and IView again) is bound to that one.
        /// </summary>
        private void Bind()
        {
            var viewModel = ((IView)this).ViewModel;
            if (viewModel == null || DesignMode)
            {
                return;
            }
            if (ViewModelType != null && !ViewModelType.IsInstanceOfType(viewModel))
            {
                throw new ArgumentException($"{GetType().Name} shows a {ViewModelType.Name}, not a {viewModel.GetType().Name}.");
            }
            IsBound = true;
            BindViewModel();
        }

        private void Unbind()
        {
            if (!IsBound)
            {
                return;
            }
            UnbindViewModel();
            IsBound = false;
        }
    }
}
