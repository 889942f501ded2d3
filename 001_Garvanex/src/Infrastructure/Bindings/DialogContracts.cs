using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// A view shows a view model.
    /// </summary>
    public interface IView
    {
        object ViewModel { get; set; }
    }

    /// <summary>
    /// A view shown as a dialog: its view model and the buttons that accept or cancel it.
    /// </summary>
    public interface IDialogView : IView
    {
        IDialogViewModel DialogViewModel { get; }

        IButtonControl AcceptButton { get; }

        IButtonControl CancelButton { get; }
    }

    /// <summary>
    /// The view model of a dialog: its caption and icon, whether and how it may close, and its result.
    /// </summary>
    public interface IDialogViewModel : INotifyPropertyChanged
    {
        ViewDialogResult Result { get; }

        string Caption { get; }

        Bitmap IconBitmap { get; }

        bool CanClose { get; }

        bool AutoAccept { get; }

        bool AutoCancel { get; }

        bool KeepCancelButtonResult { get; }

        event EventHandler<ClosedEventArgs> Closed;

        void Close(bool accept = false);

        void RequestClose(ClosingEventArgs e);

        void RaiseShown();
    }

    /// <summary>
    /// How a dialog ended. It converts to bool: true when the dialog was accepted.
    /// </summary>
    public class ViewDialogResult
    {
        public ViewDialogResult(bool isSuccess)
        {
            IsSuccess = isSuccess;
        }

        public bool IsSuccess { get; set; }

        /// <summary>
        /// Makes the result unsuccessful again.
        /// </summary>
        public virtual void Reset()
        {
            IsSuccess = false;
        }

        public static implicit operator bool(ViewDialogResult result)
        {
            return result?.IsSuccess == true;
        }
    }

    /// <summary>
    /// A dialog is about to close, accepted or not; a handler may cancel it.
    /// </summary>
    public class ClosingEventArgs : CancelEventArgs
    {
        public ClosingEventArgs(bool isAccepted)
        {
            IsAccepted = isAccepted;
        }

        public bool IsAccepted { get; }
    }

    /// <summary>
    /// A dialog has closed, accepted or not.
    /// </summary>
    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(bool isAccepted)
        {
            IsAccepted = isAccepted;
        }

        public bool IsAccepted { get; }
    }

    /// <summary>
    /// A control that handles some keys itself before its form does.
    /// </summary>
    public interface IInputEventPerformer
    {
        bool CanPerformOnKeyDown(KeyEventArgs e);

        void PerformOnKeyDown(KeyEventArgs e);
    }

    /// <summary>
    /// A view that sizes itself when its dialog opens, within the largest size the screen allows.
    /// </summary>
    public interface IInitializeView
    {
        Size InitialSize { get; }

        void InitializeView(Size size, Size maximumSize);
    }

    /// <summary>
    /// An icon made from a bitmap, released with the binding that owns it.
    /// </summary>
    public sealed class BitmapIcon : IDisposable
    {
        private readonly IntPtr _handle;

        public BitmapIcon(Bitmap bitmap)
        {
            _handle = bitmap.GetHicon();
            Icon = Icon.FromHandle(_handle);
        }

        public Icon Icon { get; }

        public void Dispose()
        {
            Icon.Dispose();
        }
    }
}
