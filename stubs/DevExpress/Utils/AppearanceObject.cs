// Stand-in for the DevExpress appearance objects (DevExpress can't be had here): colours, font and text
// layout that the controls read when they paint.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
    /// <summary>
    /// Keeps only back and fore colours, font, style delta, image and image alignment; DevExpress
    /// appearances also carry BorderColor, BackColor2 and a gradient mode, which this stub lacks.
    /// </summary>
    public class AppearanceObject
    {
        private Color _backColor;
        private Color _foreColor;
        private Font _font;
        private FontStyle _fontStyleDelta;
        private Font _styledFont;
        private Image _image;
        private ContentAlignment _imageAlign = ContentAlignment.MiddleLeft;

        public AppearanceObject()
        {
            Options = new AppearanceOptions(this);
            TextOptions = new TextOptions(this);
        }

        /// <summary>
        /// Raised when a colour, font, option or text option changes, so the owner repaints.
        /// </summary>
        public event EventHandler Changed;

        public AppearanceOptions Options { get; }

        public TextOptions TextOptions { get; }

        /// <summary>
        /// Setting a colour or font also turns on its Use flag, as the designer files expect.
        /// </summary>
        public Color BackColor
        {
            get { return _backColor; }
            set { SetValue(ref _backColor, value, ref Options.UseBackColorField); }
        }

        public Color ForeColor
        {
            get { return _foreColor; }
            set { SetValue(ref _foreColor, value, ref Options.UseForeColorField); }
        }

        public Font Font
        {
            get { return _font ?? Control.DefaultFont; }
            set
            {
                _styledFont = _font == value ? _styledFont : null;
                SetValue(ref _font, value, ref Options.UseFontField);
            }
        }

        /// <summary>
        /// Styles added to the font when the appearance draws (for example Italic).
        /// </summary>
        public FontStyle FontStyleDelta
        {
            get { return _fontStyleDelta; }
            set
            {
                if (_fontStyleDelta != value)
                {
                    _fontStyleDelta = value;
                    _styledFont = null;
                    OnChanged();
                }
            }
        }

        public Image Image
        {
            get { return _image; }
            set
            {
                if (_image != value)
                {
                    _image = value;
                    OnChanged();
                }
            }
        }

        public ContentAlignment ImageAlign
        {
            get { return _imageAlign; }
            set
            {
                if (_imageAlign != value)
                {
                    _imageAlign = value;
                    OnChanged();
                }
            }
        }

        /// <summary>
        /// The font with FontStyleDelta applied.
        /// </summary>
        internal Font DrawFont
        {
            get
            {
                if (_fontStyleDelta == FontStyle.Regular)
                {
                    return Font;
                }
                return _styledFont ?? (_styledFont = new Font(Font, Font.Style | _fontStyleDelta));
            }
        }

        public Brush GetBackBrush(GraphicsCache cache)
        {
            return cache.GetSolidBrush(BackColor);
        }

        public Brush GetForeBrush(GraphicsCache cache)
        {
            return cache.GetSolidBrush(ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor);
        }

        public TextOptions GetTextOptions()
        {
            return TextOptions;
        }

        public StringFormat GetStringFormat()
        {
            return TextOptions.GetStringFormat();
        }

        public SizeF CalcTextSize(Graphics graphics, StringFormat format, string text, int width)
        {
            return graphics.MeasureString(text ?? string.Empty, DrawFont, width, format);
        }

        /// <summary>
        /// Copies the colours and font whose Use flag is on onto a plain control.
        /// </summary>
        internal void ApplyTo(Control control)
        {
            if (Options.UseBackColor)
            {
                control.BackColor = BackColor;
            }
            if (Options.UseForeColor)
            {
                control.ForeColor = ForeColor;
            }
            if (Options.UseFont || _fontStyleDelta != FontStyle.Regular)
            {
                control.Font = DrawFont;
            }
        }

        protected internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Sets a value and its Use flag, raising Changed only when either changes (owners set
        /// appearances from Changed handlers, so a repeated set must stay quiet).
        /// </summary>
        private void SetValue<T>(ref T field, T value, ref bool useFlag)
        {
            bool changed = !Equals(field, value) || !useFlag;
            field = value;
            useFlag = true;
            if (changed)
            {
                OnChanged();
            }
        }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    public class AppearanceOptions
    {
        private readonly AppearanceObject _owner;
        internal bool UseBackColorField;
        internal bool UseForeColorField;
        internal bool UseFontField;
        internal bool UseTextOptionsField;

        internal AppearanceOptions(AppearanceObject owner)
        {
            _owner = owner;
        }

        public bool UseBackColor
        {
            get { return UseBackColorField; }
            set { SetUse(ref UseBackColorField, value); }
        }

        public bool UseForeColor
        {
            get { return UseForeColorField; }
            set { SetUse(ref UseForeColorField, value); }
        }

        public bool UseFont
        {
            get { return UseFontField; }
            set { SetUse(ref UseFontField, value); }
        }

        public bool UseTextOptions
        {
            get { return UseTextOptionsField; }
            set { SetUse(ref UseTextOptionsField, value); }
        }

        internal void SetUse(ref bool field, bool value)
        {
            if (field == value)
            {
                return;
            }
            field = value;
            _owner.OnChanged();
        }
    }

    public class TextOptions
    {
        private readonly AppearanceObject _owner;
        private HorzAlignment _hAlignment;
        private VertAlignment _vAlignment;
        private StringFormat _format;

        internal TextOptions(AppearanceObject owner)
        {
            _owner = owner;
        }

        public HorzAlignment HAlignment
        {
            get { return _hAlignment; }
            set
            {
                if (_hAlignment != value)
                {
                    _hAlignment = value;
                    _format = null;
                    _owner.OnChanged();
                }
            }
        }

        public VertAlignment VAlignment
        {
            get { return _vAlignment; }
            set
            {
                if (_vAlignment != value)
                {
                    _vAlignment = value;
                    _format = null;
                    _owner.OnChanged();
                }
            }
        }

        /// <summary>
        /// A shared format for the alignments (near and vertically centred by default); callers must
        /// not dispose it.
        /// </summary>
        public StringFormat GetStringFormat()
        {
            if (_format == null)
            {
                // Trimming is always an ellipsis here and only the two alignments shape the
                // format, while DevExpress TextOptions also exposes its own WordWrap and Trimming
                // settings, which this stub does not have.
                _format = new StringFormat
                {
                    Alignment = ToStringAlignment(_hAlignment == HorzAlignment.Center ? 1 : _hAlignment == HorzAlignment.Far ? 2 : 0),
                    LineAlignment = ToStringAlignment(_vAlignment == VertAlignment.Top ? 0 : _vAlignment == VertAlignment.Bottom ? 2 : 1),
                    Trimming = StringTrimming.EllipsisCharacter,
                };
            }
            return _format;
        }

        private static StringAlignment ToStringAlignment(int position)
        {
            return position == 0 ? StringAlignment.Near : position == 1 ? StringAlignment.Center : StringAlignment.Far;
        }
    }

    /// <summary>
    /// A set of named appearances; PaintChanged is raised when any of them changes.
    /// </summary>
    public class BaseAppearanceCollection
    {
        private readonly List<AppearanceObject> _appearances = new List<AppearanceObject>();

        public event EventHandler PaintChanged;

        protected AppearanceObject CreateAppearance()
        {
            var appearance = new AppearanceObject();
            appearance.Changed += (sender, e) => PaintChanged?.Invoke(this, EventArgs.Empty);
            _appearances.Add(appearance);
            return appearance;
        }
    }

    /// <summary>
    /// How a value is turned into display text: a custom formatter, or a format string applied to
    /// formattable values.
    /// </summary>
    public class FormatInfo
    {
        public string FormatString { get; set; } = string.Empty;

        public FormatType FormatType { get; set; }

        public IFormatProvider Format { get; set; }

        public string GetDisplayText(object value)
        {
            if ((Format as ICustomFormatter ?? Format?.GetFormat(typeof(ICustomFormatter))) is ICustomFormatter formatter)
            {
                return formatter.Format(FormatString, value, Format);
            }
            if (value == null || value == DBNull.Value)
            {
                return string.Empty;
            }
            if (string.IsNullOrEmpty(FormatString) || FormatType == FormatType.None)
            {
                return value.ToString();
            }
            if (FormatString.Contains("{0"))
            {
                return string.Format(Format, FormatString, value);
            }
            return value is IFormattable formattable ? formattable.ToString(FormatString, Format) : value.ToString();
        }
    }

    /// <summary>
    /// Empty in this stub, whereas the DevExpress SuperToolTip holds a collection of tooltip items.
    /// </summary>
    public class SuperToolTip
    {
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; }
    }
}
