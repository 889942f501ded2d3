// Stand-in for the DevExpress repository items (DevExpress can't be had here): the editor settings
// that an edit, or a grid and tree list cell, reads.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public enum ExportMode
    {
        Default,
        Value,
        DisplayText,
    }

    /// <summary>
    /// Settings shared by every editor. Each change raises PropertiesChanged, held back between
    /// BeginInit and EndInit.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private int _initCount;
        private bool _changedWhileInit;
        private DefaultBoolean _allowHtmlDraw = DefaultBoolean.Default;
        private bool _autoHeight = true;
        private string _nullText = string.Empty;
        private bool _readOnly;
        private BorderStyles _borderStyle;

        public RepositoryItem()
        {
            Appearance.Changed += (sender, e) => OnPropertiesChanged();
        }

        public event EventHandler PropertiesChanged;

        public string Name { get; set; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public ExportMode ExportMode { get; set; }

        public DefaultBoolean AllowHtmlDraw
        {
            get { return _allowHtmlDraw; }
            set { Set(ref _allowHtmlDraw, value); }
        }

        public bool AutoHeight
        {
            get { return _autoHeight; }
            set { Set(ref _autoHeight, value); }
        }

        public string NullText
        {
            get { return _nullText; }
            set { Set(ref _nullText, value ?? string.Empty); }
        }

        public bool ReadOnly
        {
            get { return _readOnly; }
            set { Set(ref _readOnly, value); }
        }

        public BorderStyles BorderStyle
        {
            get { return _borderStyle; }
            set { Set(ref _borderStyle, value); }
        }

        public bool AllowFocused { get; set; } = true;

        /// <summary>
        /// The images that the image tags of HTML text name (the stand-in draws such text plain).
        /// </summary>
        public object HtmlImages { get; set; }

        public void BeginInit()
        {
            _initCount++;
        }

        public void EndInit()
        {
            if (--_initCount == 0 && _changedWhileInit)
            {
                _changedWhileInit = false;
                OnPropertiesChanged();
            }
        }

        /// <summary>
        /// The text a cell or an edit shows for the value: NullText for null, else the value through
        /// DisplayFormat.
        /// </summary>
        public virtual string GetDisplayText(object editValue)
        {
            if (editValue == null || editValue == DBNull.Value)
            {
                return NullText;
            }
            return DisplayFormat.GetDisplayText(editValue);
        }

        protected void Set<T>(ref T field, T value)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return;
            }
            field = value;
            OnPropertiesChanged();
        }

        protected void OnPropertiesChanged()
        {
            if (_initCount > 0)
            {
                _changedWhileInit = true;
                return;
            }
            PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }
    }
}
