#nullable enable
using System;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// Represents an implementation of the <see cref="IViewModel"/> interface designed for
    /// displaying the dialogs.
    /// </summary>
    public class DialogViewModel : ChangeableViewModel, IDialogViewModel
    {
        /// <summary>
        /// Gets the <see cref="ViewDialogResult"/> object, describing the result of showing the dialog.
        /// </summary>
        public ViewDialogResult Result
        {
            // Created lazily as an unsuccessful result, so reading Result before any close never
            // returns null.
            get => _result ?? (_result = new ViewDialogResult(false));
            protected set => _result = value;
        }

        private bool _canClose = true;
        private string? _caption;
        private Bitmap? _iconBitmap;
        private ViewDialogResult? _result;

        /// <summary>
        /// Initialized a new instance of the <see cref="DialogViewModel"/> class.
        /// </summary>
        public DialogViewModel()
        {
        }

        /// <summary>
        /// Gets or sets a <see cref="Bitmap"/> object that contains the dialog icon.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public virtual Bitmap? IconBitmap
        {
            get => _iconBitmap;
            set
            {
                _iconBitmap = value;
                // These properties are excluded from property-change notification; the change is
                // published through Update instead, and is held back while an update is in
                // progress.
                if (!IsUpdating)
                    Update();
            }
        }

        /// <summary>
        /// Gets or sets the dialog caption.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public string? Caption
        {
            get => _caption;
            set
            {
                _caption = value;
                // Same rule as IconBitmap: no property-change event, only Update, and not while an
                // update is in progress.
                if (!IsUpdating)
                    Update();
            }
        }

        /// <summary>
        /// Closes the dialog.
        /// </summary>
        /// <param name="accept">Whether to close the dialog with accept state.</param>
        public void Close(bool accept = false)
        {
            // Closing handlers run first and may cancel. A canceled close leaves Result untouched
            // and raises no Closed.
            var closing = new ClosingEventArgs(accept);
            OnClosing(closing);

            if (closing.Cancel)
                return;

            // A close that does not accept resets Result; only an accepting close marks it
            // successful.
            if (!accept)
                Result.Reset();
            else
                Result.IsSuccess = true;

            // Closed is raised only after Result is settled, so handlers such as the hosting form
            // read the final result.
            var closed = new ClosedEventArgs(accept);
            OnClosed(closed);
        }

        /// <summary>
        /// Occurs after the dialog has been closed.
        /// </summary>
        public event EventHandler<ClosedEventArgs>? Closed;

        /// <summary>
        /// Occurs when the dialog is about to be closed.
        /// </summary>
        public event EventHandler<ClosingEventArgs>? Closing;

        /// <summary>
        /// Occurs when the dialog has been shown.
        /// </summary>
        public event EventHandler? Shown;

        /// <summary>
        /// Raises the <see cref="Shown"/> event.
        /// </summary>
        public void RaiseShown()
        {
            OnShown();
        }

        /// <summary>
        /// Gets or sets a value indicating whether the Cancel button keeps its own dialog result
        /// when it is assigned as the cancel button of the dialog.
        /// </summary>
        public bool KeepCancelButtonResult { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the Cancel button can be pressed by pressing
        /// the Escape key.
        /// </summary>
        public bool AutoCancel { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the Accept button can be activated by pressing
        /// the Enter key.
        /// </summary>
        public bool AutoAccept { get; set; }

        /// <summary>
        /// Called when a request to close the dialog is being initiated.
        /// Cancellation can be done through the event arguments. To discover whether the closing
        /// should be canceled without using the event, use CanClose property.
        /// </summary>
        public void RequestClose(ClosingEventArgs e)
        {
            // When CanClose is false, the request is canceled without consulting OnRequestClose.
            if (!CanClose)
            {
                e.Cancel = true;
                return;
            }

            OnRequestClose(e);
        }

        /// <summary>
        /// Gets or sets the value indicating whether the dialog can be closed.
        /// </summary>
        public virtual bool CanClose { get => _canClose; set => SetProperty2(ref _canClose, value, nameof(CanClose)); }

        /// <summary>
        /// Provides an implementation for raising <see cref="Closed"/> event.
        /// </summary>
        /// <param name="e">An object containing the event data.</param>
        protected virtual void OnClosed(ClosedEventArgs e)
        {
            Closed?.Invoke(this, e);
        }

        /// <summary>
        /// Provides an implementation for raising <see cref="Closing"/> event.
        /// </summary>
        /// <param name="e">An object containing the event data.</param>
        protected virtual void OnClosing(ClosingEventArgs e)
        {
            Closing?.Invoke(this, e);
        }

        /// <summary>
        /// Performs the request to close the dialog and can cancel that closing. Default implementation
        /// does nothing.
        /// </summary>
        protected virtual void OnRequestClose(ClosingEventArgs e)
        {
        }

        /// <summary>
        /// Raises the <see cref="Shown"/> event.
        /// </summary>
        protected virtual void OnShown()
        {
            Shown?.Invoke(this, EventArgs.Empty);
        }
    }
}
