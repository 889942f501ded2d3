// Stand-in for the DevExpress editor base (DevExpress can't be had here): an edit that holds a value,
// reads its settings from a repository item and shows them on a hosted WinForms control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public abstract class BaseEdit : Control, ISupportInitialize
    {
        private readonly RepositoryItem _properties;
        private object _editValue;
        private int _updatingDisplay;
        private bool _fromInput;
        private PictureBox _errorIcon;
        private ToolTip _errorTip;
        private string _errorText = string.Empty;

        protected BaseEdit()
        {
            _properties = CreateRepositoryItem();
            _properties.PropertiesChanged += (sender, e) => OnPropertiesChanged();
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public event EventHandler EditValueChanged;

        protected override Size DefaultSize => new Size(100, 20);

        /// <summary>
        /// The settings the edit reads. An edit that needs its own kind of settings overrides
        /// CreateRepositoryItem and hides this property with a typed one.
        /// </summary>
        public RepositoryItem Properties => _properties;

        public virtual object EditValue
        {
            get { return _editValue; }
            set
            {
                if (Equals(_editValue, value))
                {
                    return;
                }
                OldEditValue = _editValue;
                _editValue = value;
                OnEditValueChanged();
            }
        }

        /// <summary>
        /// Properties.ReadOnly.
        /// </summary>
        public bool ReadOnly
        {
            get { return _properties.ReadOnly; }
            set { _properties.ReadOnly = value; }
        }

        /// <summary>
        /// The value before the last change of EditValue.
        /// </summary>
        public object OldEditValue { get; private set; }

        /// <summary>
        /// An error shown by an icon inside the edit at its right, with the text as its tool tip;
        /// empty hides it. Inside the edit, the icon moves no other field as it comes and goes.
        /// </summary>
        public string ErrorText
        {
            get { return _errorText; }
            set
            {
                _errorText = value ?? string.Empty;
                if (_errorIcon == null && _errorText.Length == 0)
                {
                    return;
                }
                if (_errorIcon == null)
                {
                    _errorIcon = new PictureBox { Dock = DockStyle.Right, Width = 18, SizeMode = PictureBoxSizeMode.CenterImage,
                        Image = new Icon(SystemIcons.Error, 16, 16).ToBitmap() };
                    _errorTip = new ToolTip { ShowAlways = true };
                    Controls.Add(_errorIcon);
                    _errorIcon.SendToBack();
                }
                _errorTip.SetToolTip(_errorIcon, _errorText);
                _errorIcon.Visible = _errorText.Length > 0;
            }
        }

        /// <summary>
        /// True while the edit copies its value onto the hosted control, so that the hosted
        /// control's change events are not taken for user input.
        /// </summary>
        protected bool IsUpdatingDisplay => _updatingDisplay > 0;

        /// <summary>
        /// True while EditValue changes because the user edited the hosted control, which then
        /// already shows the value.
        /// </summary>
        protected bool IsInputChange => _fromInput;

        protected abstract RepositoryItem CreateRepositoryItem();

        public void BeginInit()
        {
            _properties.BeginInit();
        }

        public void EndInit()
        {
            _properties.EndInit();
        }

        /// <summary>
        /// Sets EditValue from what the user typed or picked in the hosted control.
        /// </summary>
        protected void SetEditValueFromInput(object value)
        {
            if (IsUpdatingDisplay)
            {
                return;
            }
            _fromInput = true;
            try
            {
                EditValue = value;
            }
            finally
            {
                _fromInput = false;
            }
        }

        protected virtual void OnEditValueChanged()
        {
            if (!_fromInput)
            {
                UpdateDisplay();
            }
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Applies the repository item's settings; the base applies its appearance.
        /// </summary>
        protected virtual void OnPropertiesChanged()
        {
            _properties.Appearance.ApplyTo(this);
            UpdateDisplay();
            Invalidate();
        }

        /// <summary>
        /// Shows EditValue on the hosted control.
        /// </summary>
        protected virtual void UpdateDisplayCore()
        {
        }

        protected void UpdateDisplay()
        {
            _updatingDisplay++;
            try
            {
                UpdateDisplayCore();
            }
            finally
            {
                _updatingDisplay--;
            }
        }

        /// <summary>
        /// Docks the hosted control in the edit and passes its key events on as the edit's own.
        /// </summary>
        protected void HostControl(Control inner)
        {
            inner.Dock = DockStyle.Fill;
            inner.KeyDown += (sender, e) => OnKeyDown(e);
            inner.KeyUp += (sender, e) => OnKeyUp(e);
            inner.KeyPress += (sender, e) => OnKeyPress(e);
            inner.MouseClick += (sender, e) => OnMouseClick(e);
            inner.MouseDoubleClick += (sender, e) => OnMouseDoubleClick(e);
            Controls.Add(inner);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (Controls.Count > 0)
            {
                Controls[0].Focus();
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            OnPropertiesChanged();
        }

        protected static BorderStyle ToBorderStyle(BorderStyles style)
        {
            switch (style)
            {
                case BorderStyles.NoBorder:
                    return BorderStyle.None;
                case BorderStyles.Style3D:
                    return BorderStyle.Fixed3D;
                default:
                    return BorderStyle.FixedSingle;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _errorTip?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
