using System;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// The text a search box holds now.
    /// </summary>
    public class SearchTextChangedEventArgs : EventArgs
    {
        public SearchTextChangedEventArgs(string searchString)
        {
            SearchString = searchString;
        }

        public string SearchString { get; }
    }

    /// <summary>
    /// A search box: every change of its text raises SearchTextChanged.
    /// </summary>
    public class GarvanexSearchControl : GarvanexTextEdit
    {
        public event EventHandler<SearchTextChangedEventArgs> SearchTextChanged;

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            SearchTextChanged?.Invoke(this, new SearchTextChangedEventArgs(Text));
        }
    }
}
