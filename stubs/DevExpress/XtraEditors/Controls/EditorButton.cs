// Stand-in for the DevExpress editor buttons (DevExpress can't be had here): the buttons a button
// edit shows beside its text.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButton
    {
        private bool _visible = true;
        private bool _enabled = true;

        public EditorButton()
            : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        /// <summary>
        /// The enableImageTransparency argument is dropped here, while DevExpress keeps it on the
        /// button.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
                            ImageLocation imageLocation, Image image, KeyShortcut shortcut,
                            SerializableAppearanceObject appearance, string toolTip, object tag,
                            SuperToolTip superTip, bool enableImageTransparency)
        {
            Kind = kind;
            Caption = caption;
            Width = width;
            _enabled = enabled;
            _visible = visible;
            IsLeft = isLeft;
            ImageLocation = imageLocation;
            Image = image;
            Shortcut = shortcut;
            Appearance = appearance ?? new SerializableAppearanceObject();
            ToolTip = toolTip;
            Tag = tag;
            SuperTip = superTip;
        }

        internal event EventHandler Changed;

        /// <summary>
        /// Kind, Caption, Width and the other properties below can be set only through a
        /// constructor in this stub; in DevExpress they have public setters.
        /// </summary>
        public ButtonPredefines Kind { get; }

        public string Caption { get; }

        /// <summary>
        /// Width in pixels; -1 or 0 lets the edit choose.
        /// </summary>
        public int Width { get; } = -1;

        public bool IsLeft { get; }

        public ImageLocation ImageLocation { get; }

        public Image Image { get; }

        public KeyShortcut Shortcut { get; }

        public AppearanceObject Appearance { get; } = new SerializableAppearanceObject();

        public string ToolTip { get; }

        public object Tag { get; }

        public SuperToolTip SuperTip { get; }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        /// <summary>
        /// The text drawn on the button: its caption, or a sign for its kind.
        /// </summary>
        internal string DisplayText
        {
            get
            {
                if (!string.IsNullOrEmpty(Caption))
                {
                    return Caption;
                }
                // DevExpress draws the predefined kinds as skin glyph images; this stub shows a
                // text sign for each kind instead.
                switch (Kind)
                {
                    case ButtonPredefines.Combo:
                    case ButtonPredefines.Down:
                    case ButtonPredefines.DropDown:
                    case ButtonPredefines.SpinDown:
                        return "\u25BE";
                    case ButtonPredefines.Up:
                    case ButtonPredefines.SpinUp:
                        return "\u25B4";
                    case ButtonPredefines.Left:
                    case ButtonPredefines.SpinLeft:
                        return "\u25C2";
                    case ButtonPredefines.Right:
                    case ButtonPredefines.SpinRight:
                        return "\u25B8";
                    case ButtonPredefines.Close:
                    case ButtonPredefines.Delete:
                    case ButtonPredefines.Clear:
                        return "\u2715";
                    case ButtonPredefines.OK:
                        return "\u2713";
                    case ButtonPredefines.Plus:
                        return "+";
                    case ButtonPredefines.Minus:
                        return "\u2212";
                    case ButtonPredefines.Redo:
                        return "\u21B7";
                    case ButtonPredefines.Undo:
                        return "\u21B6";
                    case ButtonPredefines.Search:
                        return "\u2315";
                    case ButtonPredefines.Glyph:
                    case ButtonPredefines.Separator:
                        return string.Empty;
                    default:
                        return "\u2026";
                }
            }
        }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        internal event EventHandler Changed;

        public void AddRange(EditorButton[] buttons)
        {
            foreach (var button in buttons)
            {
                Add(button);
            }
        }

        protected override void InsertItem(int index, EditorButton item)
        {
            base.InsertItem(index, item);
            item.Changed += OnButtonChanged;
            OnButtonChanged(this, EventArgs.Empty);
        }

        protected override void SetItem(int index, EditorButton item)
        {
            this[index].Changed -= OnButtonChanged;
            base.SetItem(index, item);
            item.Changed += OnButtonChanged;
            OnButtonChanged(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Changed -= OnButtonChanged;
            base.RemoveItem(index);
            OnButtonChanged(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            foreach (var button in this)
            {
                button.Changed -= OnButtonChanged;
            }
            base.ClearItems();
            OnButtonChanged(this, EventArgs.Empty);
        }

        private void OnButtonChanged(object sender, EventArgs e)
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}
