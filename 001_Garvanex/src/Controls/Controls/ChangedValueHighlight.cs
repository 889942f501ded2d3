/*
 * Paints an editor's appearance with a fixed background while its value is marked changed and the
 * editor's setting allows it. When the mark is cleared, it restores the background colour and its
 * use flag saved before. The editor sets IsChanged, and the setting is read through the callback
 * at each set. Turning the setting off therefore takes effect only at the next set of IsChanged.
 */
using System;
using System.Drawing;
using DevExpress.Utils;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// An editor's IsChanged: while it is set and the editor's settings ask for it, the editor's
    /// background takes the "changed" colour; afterwards the appearance gets its own back.
    /// </summary>
    internal sealed class ChangedValueHighlight
    {
        public static readonly Color ChangedBackColor = Color.FromArgb(255, 250, 205);

        private readonly AppearanceObject _appearance;
        private readonly Func<bool> _useChangedBackColor;
        private bool _isChanged;
        private bool _isHighlighted;
        private Color _savedBackColor;
        private bool _savedUseBackColor;

        public ChangedValueHighlight(AppearanceObject appearance, Func<bool> useChangedBackColor)
        {
            _appearance = appearance;
            _useChangedBackColor = useChangedBackColor;
        }

        public bool IsChanged
        {
            get { return _isChanged; }
            set
            {
                _isChanged = value;
                Update(value && _useChangedBackColor());
            }
        }

        private void Update(bool highlight)
        {
            // Acting only on a change of state keeps the saved colour from being overwritten by
            // the highlight colour when IsChanged is set true twice in a row.
            if (highlight == _isHighlighted)
            {
                return;
            }
            _isHighlighted = highlight;
            if (highlight)
            {
                _savedBackColor = _appearance.BackColor;
                _savedUseBackColor = _appearance.Options.UseBackColor;
                _appearance.BackColor = ChangedBackColor;
            }
            else
            {
                _appearance.BackColor = _savedBackColor;
                _appearance.Options.UseBackColor = _savedUseBackColor;
            }
        }
    }
}
