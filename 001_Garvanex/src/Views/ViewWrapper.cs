using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Mode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode;

namespace Garvanex.Views
{
    /// <summary>
    /// Shows a view under a header with its caption, as a page or as a dialog's content. As
    /// IDialogView it hands the dialog the view's dialog view model and the buttons that accept
    /// and cancel it: the view's own when it is an IDialogView that has them, else the
    /// wrapper's OK and Cancel buttons, shown under the view in the dialog modes.
    /// </summary>
    public class ViewWrapper : GarvanexXtraUserControl, IDialogView
    {
        private readonly FlowLayoutPanel _footer;
        private readonly GarvanexSimpleButton _okButton;
        private readonly GarvanexSimpleButton _cancelButton;
        private Control _view;
        private Size _viewSize;
        private Mode _viewHeaderControlMode = Mode.Form;
        private bool _isFormWrapper = true;
        private bool _showsOk;
        private bool _showsCancel;

        public ViewWrapper()
        {
            SuspendLayout();
            Header = new GarvanexViewHeaderControl { Name = "Header", Dock = DockStyle.Top, IsFormHeader = true, Padding = new Padding(0) };
            // The header's search box (a picker's) filters a view that can search.
            Header.SearchControl.SearchTextChanged += (s, e) => (_view as ISearchable)?.Search(e.SearchString);
            _okButton = new GarvanexSimpleButton { Name = "_okButton", Text = "OK", AutoSize = true, MinimumSize = new Size(80, 26), Margin = new Padding(6, 0, 0, 0) };
            _cancelButton = new GarvanexSimpleButton { Name = "_cancelButton", Text = "Cancel", AutoSize = true, MinimumSize = new Size(80, 26), Margin = new Padding(6, 0, 0, 0), DialogResult = DialogResult.Cancel };
            _okButton.Click += OkButton_Click;
            _footer = new FlowLayoutPanel
            {
                Name = "_footer",
                Dock = DockStyle.Bottom,
                FlowDirection = FlowDirection.RightToLeft,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Padding = new Padding(0, 8, 0, 0),
                WrapContents = false,
            };
            _footer.Controls.Add(_cancelButton);
            _footer.Controls.Add(_okButton);
            Controls.Add(_footer);
            Controls.Add(Header);
            Padding = new Padding(10);
            ResumeLayout(false);
            UpdateChrome();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexViewHeaderControl Header { get; }

        /// <summary>
        /// The wrapped view; it fills the space under the header. The wrapper takes its size,
        /// its minimum and maximum size (grown by the header and buttons) and its AutoSize.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Control View
        {
            get { return _view; }
            set
            {
                if (ReferenceEquals(_view, value))
                {
                    return;
                }
                SuspendLayout();
                if (_view != null)
                {
                    Controls.Remove(_view);
                }
                _view = value;
                if (_view != null)
                {
                    // Kept before docking changes it: the wrapper is sized from the view's own size.
                    _viewSize = _view.Size;
                    _view.Dock = DockStyle.Fill;
                    Controls.Add(_view);
                    // The view fills what the header and the buttons leave, so it is laid out last.
                    Controls.SetChildIndex(_view, 0);
                }
                UpdateChrome();
                ResumeLayout(true);
            }
        }

        [Localizable(true)]
        public string Caption
        {
            get { return Header.Text; }
            set { Header.Text = value; }
        }

        /// <summary>
        /// What the header shows; Ok shows an OK button under the view, and OkCancelButtons,
        /// DialogStandardButtons, DialogWithDoNotShowAgainButton, Selectable,
        /// WithoutAdditionalElements, Restore and Brief show OK and Cancel.
        /// </summary>
        [DefaultValue(Mode.Form)]
        public Mode ViewHeaderControlMode
        {
            get { return _viewHeaderControlMode; }
            set
            {
                _viewHeaderControlMode = value;
                UpdateChrome();
            }
        }

        /// <summary>
        /// Whether the wrapper is the content of a dialog or page (a form header, and buttons in
        /// the dialog modes) rather than a part of a larger view.
        /// </summary>
        [DefaultValue(true)]
        public bool IsFormWrapper
        {
            get { return _isFormWrapper; }
            set
            {
                _isFormWrapper = value;
                UpdateChrome();
            }
        }

        /// <summary>
        /// The wrapped view's view model.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object ViewModel
        {
            get { return (_view as IView)?.ViewModel; }
            set
            {
                if (_view is IView view)
                {
                    view.ViewModel = value;
                }
            }
        }

        /// <summary>
        /// The view's dialog view model: its own as an IDialogView, else its view model when
        /// that is one.
        /// </summary>
        public IDialogViewModel DialogViewModel => (_view as IDialogView)?.DialogViewModel ?? ViewModel as IDialogViewModel;

        public IButtonControl AcceptButton => OwnButtons?.AcceptButton ?? (_showsOk ? _okButton : null);

        public IButtonControl CancelButton => OwnButtons?.CancelButton ?? (_showsCancel ? _cancelButton : null);

        /// <summary>
        /// The view when it offers its own dialog buttons.
        /// </summary>
        private IDialogView OwnButtons => _view is IDialogView dialogView && (dialogView.AcceptButton != null || dialogView.CancelButton != null) ? dialogView : null;

        public override Size GetPreferredSize(Size proposedSize)
        {
            var view = _view?.GetPreferredSize(proposedSize) ?? Size.Empty;
            var chrome = ChromeSize;
            int headerWidth = ShowsHeader ? Header.GetPreferredSize(proposedSize).Width : 0;
            return new Size(Math.Max(view.Width, headerWidth) + chrome.Width, view.Height + chrome.Height);
        }

        /// <summary>
        /// Visible answers false until the wrapper is shown, so what is shown is taken from the
        /// mode.
        /// </summary>
        private bool ShowsHeader => _viewHeaderControlMode != Mode.None;

        /// <summary>
        /// What the header, the buttons and the padding add to the view's size.
        /// </summary>
        private Size ChromeSize
        {
            get
            {
                int height = Padding.Vertical;
                if (ShowsHeader)
                {
                    height += Header.GetPreferredSize(new Size(Width, 0)).Height;
                }
                if (_showsOk || _showsCancel)
                {
                    height += _footer.GetPreferredSize(new Size(Width, 0)).Height;
                }
                return new Size(Padding.Horizontal, height);
            }
        }

        public static bool ShowsOkButton(Mode mode)
        {
            return mode == Mode.Ok || ShowsCancelButton(mode);
        }

        public static bool ShowsCancelButton(Mode mode)
        {
            switch (mode)
            {
                case Mode.OkCancelButtons:
                case Mode.DialogStandardButtons:
                case Mode.DialogWithDoNotShowAgainButton:
                case Mode.Selectable:
                case Mode.WithoutAdditionalElements:
                case Mode.Restore:
                case Mode.Brief:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Lays out the header and the buttons for the mode, and sizes the wrapper to the view.
        /// </summary>
        private void UpdateChrome()
        {
            Header.HeaderMode = _viewHeaderControlMode;
            Header.IsFormHeader = _isFormWrapper;
            bool ownButtons = OwnButtons != null;
            _showsOk = _isFormWrapper && !ownButtons && ShowsOkButton(_viewHeaderControlMode);
            _showsCancel = _isFormWrapper && !ownButtons && ShowsCancelButton(_viewHeaderControlMode);
            _okButton.Visible = _showsOk;
            _cancelButton.Visible = _showsCancel;
            _footer.Visible = _showsOk || _showsCancel;
            Padding = _isFormWrapper ? new Padding(10) : new Padding(0);
            if (_view == null)
            {
                return;
            }
            var chrome = ChromeSize;
            AutoSize = _view.AutoSize;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            MinimumSize = _view.MinimumSize.IsEmpty ? Size.Empty : _view.MinimumSize + chrome;
            MaximumSize = _view.MaximumSize.IsEmpty ? Size.Empty : _view.MaximumSize + chrome;
            Size = _viewSize + chrome;
        }

        /// <summary>
        /// Escape presses the wrapper's Cancel button while it shows one, before the dialog, which
        /// cancels only a view model that asks for it, sees the key.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Escape && _showsCancel)
            {
                _cancelButton.PerformClick();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// OK validates the view and its dialog view model (reporting its errors when it fails), then closes the dialog as accepted:
        /// through the dialog view model when there is one, else through the form's result.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            if (_view is GarvanexXtraView view && !view.Validate())
            {
                return;
            }
            var dialogViewModel = DialogViewModel;
            if (dialogViewModel is ValidatableViewModel validatable && !validatable.Validate())
            {
                // Points the user at what failed (an editor shows its failing page).
                validatable.RaiseValidationError();
                return;
            }
            if (dialogViewModel != null)
            {
                dialogViewModel.Close(true);
                return;
            }
            var form = FindForm();
            if (form != null)
            {
                form.DialogResult = DialogResult.OK;
            }
        }
    }
}
