/*
 * Hosts a single control in a form and ties the form's lifetime to the control's dialog view
 * model. Assigning Control sizes the form, picks up the optional view interfaces and wires the
 * accept and cancel buttons. On Load, the dialog binds the icon, caption and close box once, lets
 * an IInitializeView choose its size, and recenters. Closing can start on either side, and two
 * flags keep these paths from re-entering each other. After either close, the view model's Result
 * is copied to Result.
 */
#nullable enable

using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Tools;
using DevExpress.XtraEditors;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities.Controls;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// Represents a view displaying a view in a dialog form.
    /// </summary>
    /// <seealso cref="IDialogView" />
    /// <seealso cref="XtraForm" />
    public partial class ViewDialog : GarvanexXtraForm, IDialogView, IDefaultDialogResultProvider
    {
        private bool _bound;
        private Control? _control;
        private IDefaultDialogResultProvider? _defaultDialogResultProvider;
        private IDialogView? _dialogView;
        private IView? _displayView;
        /// <summary>
        /// Set when the view model raised Closed first; the form then closes without asking the
        /// view model again or calling its Close.
        /// </summary>
        private bool _isCloseInitiated;
        /// <summary>
        /// True while OnFormClosed calls the view model's Close, so the Closed event raised from
        /// that call does not trigger a second form Close.
        /// </summary>
        private bool _isClosing;

        /// <summary>
        /// Initializes a new instance of the <see cref="ViewDialog" /> class.
        /// </summary>
        public ViewDialog()
        {
            InitializeComponent();

            Icon = UiGlobals.DefaultDialogIcon;
            Disposed += ViewDialog_Disposed;
            Load += ViewDialog_Load;
            SizeChanged += ViewDialog_SizeChanged;
            Shown += ViewDialog_Shown;
        }

        /// <summary>
        /// Sets the control that is going to be displayed in the dialog.
        /// This can be done only once.
        /// </summary>
        public Control? Control
        {
            get => _control;
            set
            {
                using (this.NoLayout())
                {
                    // Only the first assignment is accepted; a second one throws even if it passes
                    // the same control.
                    if (_control != null)
                        throw new InvalidOperationException("The control cannot be set more than one time.");

                    _control = value;
                    _control.Parent = this;
                    ClientSize = _control.Size;

                    // An auto-sized control makes the form grow and shrink with it and removes
                    // manual resizing and maximizing.
                    if (_control.AutoSize)
                    {
                        _control.Dock = DockStyle.Fill;
                        AutoSizeMode = AutoSizeMode.GrowAndShrink;
                        AutoSize = true;
                        SizeGripStyle = SizeGripStyle.Hide;
                        FormBorderStyle = FormBorderStyle.FixedSingle;
                        MaximizeBox = false;
                    }
                    else if (!_control.MinimumSize.IsEmpty &&
                             !_control.MaximumSize.IsEmpty &&
                             _control.MinimumSize == _control.MaximumSize)
                    {
                        // Equal, non-empty minimum and maximum sizes mean a fixed-size control, so
                        // the form gets a fixed border with no size grip or maximize box.
                        _control.Dock = DockStyle.Fill;
                        SizeGripStyle = SizeGripStyle.Hide;
                        FormBorderStyle = FormBorderStyle.FixedSingle;
                        MaximizeBox = false;
                    }
                    else
                    {
                        // Otherwise the form is sizable, and the control's non-empty minimum and
                        // maximum sizes become the form's client-size limits.
                        _control.Dock = DockStyle.Fill;
                        if (!_control.MinimumSize.IsEmpty)
                            MinimumClientSize = _control.MinimumSize;

                        if (!_control.MaximumSize.IsEmpty)
                            MaximumClientSize = _control.MaximumSize;

                        SizeGripStyle = SizeGripStyle.Show;
                        FormBorderStyle = FormBorderStyle.Sizable;
                        MaximizeBox = true;
                    }

                    // Each interface is optional; a control that implements none of them is
                    // displayed but gets no view model, button wiring or default-result
                    // forwarding.
                    _displayView = _control as IView;
                    _dialogView = _control as IDialogView;

                    // DialogViewModel is set only from an IDialogView control, and the binding,
                    // closing and result logic all depend on it being set here.
                    if (_dialogView != null)
                        DialogViewModel = _dialogView.DialogViewModel;

                    _defaultDialogResultProvider = _control as IDefaultDialogResultProvider;

                    var acceptButton = _dialogView?.AcceptButton;
                    var cancelButton = _dialogView?.CancelButton;

                    if (acceptButton != null)
                    {
                        var acceptButtonDialogResult = acceptButton.DialogResult;
                        AcceptButton = acceptButton;
                    }

                    if (cancelButton != null)
                    {
                        // The cancel button's DialogResult is read before the form assignment and
                        // written back afterwards when the view model sets KeepCancelButtonResult,
                        // which undoes any change the assignment makes to it.
                        var cancelButtonDialogResult = cancelButton.DialogResult;
                        CancelButton = cancelButton;
                        if (DialogViewModel?.KeepCancelButtonResult ?? false)
                            cancelButton.DialogResult = cancelButtonDialogResult;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the dialog result.
        /// </summary>
        public ViewDialogResult? Result { get; private set; }

        /// <summary>
        /// These members forward to the hosted control. Id, IsBypass, IsBypassed and SnoozeInterval
        /// fall back to null or false, but DialogResult and Apply need the control to implement
        /// IDefaultDialogResultProvider and throw NullReferenceException otherwise.
        /// </summary>
        string? IDefaultDialogResultProvider.Id => _defaultDialogResultProvider?.Id;
        bool IDefaultDialogResultProvider.IsBypass => _defaultDialogResultProvider != null && _defaultDialogResultProvider.IsBypass;
        bool IDefaultDialogResultProvider.IsBypassed => _defaultDialogResultProvider != null && _defaultDialogResultProvider.IsBypassed;
        SnoozeInterval? IDefaultDialogResultProvider.SnoozeInterval => _defaultDialogResultProvider?.SnoozeInterval;
        DialogResult IDefaultDialogResultProvider.DialogResult => _defaultDialogResultProvider!.DialogResult;

        bool IDefaultDialogResultProvider.Apply(DialogResult dialogResult)
        {
            return _defaultDialogResultProvider!.Apply(dialogResult);
        }

        IButtonControl? IDialogView.CancelButton => _dialogView?.CancelButton;
        IButtonControl? IDialogView.AcceptButton => _dialogView?.AcceptButton;

        /// <summary>
        /// Gets the view model of the hosted dialog view. Setting the value has no effect.
        /// </summary>
        public object? ViewModel { get => _dialogView?.DialogViewModel; set { } }

        /// <summary>
        /// Gets the dialog view model.
        /// </summary>
        public IDialogViewModel? DialogViewModel { get; private set; }

        /// <summary>
        /// Gets the screen that contains the specified bounds.
        /// </summary>
        public static Screen GetScreen(Rectangle bounds)
        {
            // The primary screen wins whenever it intersects the bounds, even if another screen
            // holds more of them; if no screen intersects, the primary screen is also returned.
            if (Screen.PrimaryScreen.WorkingArea.IntersectsWith(bounds))
                return Screen.PrimaryScreen;

            foreach (var screen in Screen.AllScreens)
            {
                var workArea = screen.WorkingArea;
                if (workArea.IntersectsWith(bounds))
                    return screen;
            }

            return Screen.PrimaryScreen;
        }

        /// <summary>
        /// Raises the <see cref="Form.Closing"/> event and if the view model is not <c>null</c>,
        /// call its <see cref="IDialogViewModel.RequestClose"/> to give a change to cancel
        /// the closing.
        /// </summary>
        /// <param name="e">An <see cref="EventArgs"/> object that represents the event data.</param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // A close started by the view model skips RequestClose, so the view model is not asked
            // to approve its own close; otherwise a cancel from the view model cancels the form
            // close.
            if (DialogViewModel != null && !_isCloseInitiated)
            {
                var closing = new ClosingEventArgs(false);
                DialogViewModel.RequestClose(closing);

                if (closing.Cancel)
                    e.Cancel = true;
            }

            base.OnClosing(e);
        }

        /// <inheritdoc cref="Form.OnFormClosed"/>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (DialogViewModel != null)
            {
                _isClosing = true;

                try
                {
                    // A close started by the form is passed to the view model as a non-accepting
                    // Close; the finally block clears _isClosing even if Close or a Closed handler
                    // throws.
                    if (!_isCloseInitiated)
                        DialogViewModel.Close(false);
                }
                finally
                {
                    _isClosing = false;
                }

                // Result is read after the view model's Close has run, so it reflects the accepted
                // or reset state; without a view model, Result stays null.
                Result = DialogViewModel.Result;
            }

            base.OnFormClosed(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // A control implementing IInputEventPerformer gets the first chance at each command
            // key, and a key it performs is marked handled so the form does not process it
            // further.
            if (_control is IInputEventPerformer p)
            {
                var e = new KeyEventArgs(keyData);
                if (p.CanPerformOnKeyDown(e))
                {
                    p.PerformOnKeyDown(e);
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Only Enter and Escape without Ctrl or Alt are intercepted. They are always consumed,
            // so the accept and cancel buttons are clicked only when the view model enables
            // AutoAccept or AutoCancel; otherwise these keys do nothing.
            if ((keyData & (Keys.Control | Keys.Alt)) == Keys.None)
            {
                switch (keyData & Keys.KeyCode)
                {
                    case Keys.Return:
                        if (_dialogView?.DialogViewModel?.AutoAccept ?? false)
                            AcceptButton?.PerformClick();
                        return true;

                    case Keys.Escape:
                        if (_dialogView?.DialogViewModel?.AutoCancel ?? false)
                            CancelButton?.PerformClick();
                        return true;
                }
            }

            return base.ProcessDialogKey(keyData);
        }

        private void Bind()
        {
            // The dialog may be disposed before the Load event calls this method.
            if (IsDisposed)
                return;

            // _bound makes binding happen at most once, even if Load is raised again.
            if (_bound)
                return;

            _bound = true;

            // Binding needs both an IView control and a dialog view model; if either is missing,
            // the dialog keeps its default icon and text.
            if (_displayView != null && DialogViewModel != null)
            {
                var bitmap = DialogViewModel.IconBitmap;
                if (bitmap != null)
                {
                    // The icon wrapper is registered with ControlBindings, which is disposed
                    // together with the dialog.
                    var icon = new BitmapIcon(bitmap);
                    ControlBindings.Register(icon);
                    Icon = icon.Icon;
                }

                Text = DialogViewModel.Caption ?? Text;

                // CanClose drives the close box and Caption drives the title. Updates are posted
                // through the synchronization context that is current when a binding fires, and a
                // null caption leaves the title unchanged.
                ControlBindings.AddActionPropertyBinding(
                    this,
                    DialogViewModel,
                    x => x.CanClose,
                    (dialog, b) => Helpers.Post(SynchronizationContext.Current, () => { dialog.CloseBox = b; }));

                ControlBindings.AddActionPropertyBinding(
                    this,
                    DialogViewModel,
                    x => x.Caption,
                    (dialog, s) => Helpers.Post(SynchronizationContext.Current, () =>
                    {
                        if (s != null)
                            dialog.Text = s;
                    }));

                // Subscribing to Closed lets the view model close the dialog; the handler is
                // removed again when the dialog is disposed.
                DialogViewModel.Closed += ViewModelClosed;
            }
        }

        private void ResizeControl()
        {
            var controlSize = _control!.Size;

            // Only an IInitializeView control is resized here; it receives its current size and
            // the largest client size that fits the screen's working area.
            if (_control is IInitializeView initializeView)
            {
                var autoSize = AutoSize;
                // AutoSize is switched off so it does not override the assigned ClientSize, and is
                // restored afterwards.
                AutoSize = false;

                var workingArea = Screen.FromControl(this).WorkingArea;
                // The frame size is the difference between Size and ClientSize; for example, a
                // 1920x1040 working area with a 16x39 frame gives a maximum of 1904x1001.
                var borderSize = Size - ClientSize;
                var maximumSize = workingArea.Size - borderSize;
                initializeView.InitializeView(controlSize, maximumSize);

                // An empty InitialSize means the view keeps its current size.
                var clientSize = initializeView.InitialSize != Size.Empty
                    ? initializeView.InitialSize
                    : _control.Size;

                ClientSize = clientSize;
                AutoSize = autoSize;
            }
        }

        private void ViewDialog_Disposed(object? sender, EventArgs e)
        {
            ControlBindings.Dispose();

            if (DialogViewModel != null)
                DialogViewModel.Closed -= ViewModelClosed;
        }

        private void ViewDialog_Load(object? sender, EventArgs e)
        {
            // Binding comes first and centering comes last, because the size chosen by the view
            // changes where the centered form must go; other start positions keep their location.
            Bind();

            ResizeControl();

            switch (StartPosition)
            {
                case FormStartPosition.CenterScreen:
                    CenterToScreen();
                    break;

                case FormStartPosition.CenterParent:
                    CenterToParent();
                    break;
            }
        }

        private void ViewDialog_Shown(object? sender, EventArgs e)
        {
            DialogViewModel?.RaiseShown();
        }

        private void ViewDialog_SizeChanged(object? sender, EventArgs e)
        {
        }

        private void ViewModelClosed(object? sender, EventArgs e)
        {
            // A Closed event raised while OnFormClosed is closing the view model is ignored, since
            // the form is already closing.
            if (_isClosing)
                return;

            // The flag is set before Close so that OnClosing and OnFormClosed do not ask or close
            // the view model, which has already closed.
            _isCloseInitiated = true;
            Close();
        }
    }
}
