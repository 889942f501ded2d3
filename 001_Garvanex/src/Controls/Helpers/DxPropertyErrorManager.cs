using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// Shows a view model's validation errors on the editors of a view: every edit in the
    /// container that is bound to the view model (or to one of its validated children) shows the
    /// error of its bound property, as the view model reports it through IDXDataErrorInfo, and
    /// the errors follow each change and validation of the view model. Disposing clears them.
    /// </summary>
    public class DxPropertyErrorManager : IDisposable
    {
        private readonly Control _container;
        private readonly HashSet<BaseEdit> _shown = new HashSet<BaseEdit>();
        private object _dataSource;
        private bool _isUpdating;

        public DxPropertyErrorManager(Control container)
        {
            _container = container;
        }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                Detach();
                _dataSource = value;
                Attach();
                UpdateErrors();
            }
        }

        /// <summary>
        /// Shows the current errors; edits whose property has none show no error.
        /// </summary>
        public void UpdateErrors()
        {
            // A view model that validates on every error query raises Validated while its errors
            // are read here; that nested update is skipped.
            if (_dataSource == null || _container.IsDisposed || _isUpdating)
            {
                return;
            }
            _isUpdating = true;
            try
            {
                foreach (var error in BoundPropertyErrors.Collect(_container, _dataSource))
                {
                    error.Edit.ErrorText = error.Text;
                    _shown.Add(error.Edit);
                }
            }
            finally
            {
                _isUpdating = false;
            }
        }

        public void Dispose()
        {
            Detach();
            foreach (var edit in _shown.Where(edit => !edit.IsDisposed))
            {
                edit.ErrorText = string.Empty;
            }
            _shown.Clear();
            _dataSource = null;
        }

        private void Attach()
        {
            if (_dataSource is INotifyPropertyChanged notifier)
            {
                notifier.PropertyChanged += DataSource_Changed;
            }
            if (_dataSource is ValidatableViewModel validatable)
            {
                validatable.Validated += DataSource_Changed;
            }
            if (_dataSource is IErrorSource errorSource)
            {
                errorSource.DataObjectSourcesChanged += DataSource_Changed;
            }
        }

        private void Detach()
        {
            if (_dataSource is INotifyPropertyChanged notifier)
            {
                notifier.PropertyChanged -= DataSource_Changed;
            }
            if (_dataSource is ValidatableViewModel validatable)
            {
                validatable.Validated -= DataSource_Changed;
            }
            if (_dataSource is IErrorSource errorSource)
            {
                errorSource.DataObjectSourcesChanged -= DataSource_Changed;
            }
        }

        private void DataSource_Changed(object sender, EventArgs e)
        {
            UpdateErrors();
        }
    }

    /// <summary>
    /// Finds the edits of a container that are bound to a data source, and the error the data
    /// source reports for each bound property.
    /// </summary>
    internal static class BoundPropertyErrors
    {
        public sealed class Error
        {
            public Error(BaseEdit edit, string text)
            {
                Edit = edit;
                Text = text;
            }

            public BaseEdit Edit { get; }

            /// <summary>
            /// Empty when the property has no error.
            /// </summary>
            public string Text { get; }
        }

        /// <summary>
        /// Each bound edit once, in the order of the container's controls (tab order within a
        /// parent), with the first error among its bindings.
        /// </summary>
        public static IEnumerable<Error> Collect(Control container, object dataSource)
        {
            var sources = GetSources(dataSource);
            foreach (var edit in GetEdits(container))
            {
                string text = null;
                foreach (Binding binding in edit.DataBindings)
                {
                    if (!sources.Any(source => ReferenceEquals(source, binding.DataSource)))
                    {
                        continue;
                    }
                    var error = GetPropertyError(binding);
                    if (text == null || (text.Length == 0 && error.Length > 0))
                    {
                        text = error;
                    }
                }
                if (text != null)
                {
                    yield return new Error(edit, text);
                }
            }
        }

        /// <summary>
        /// The data source and, for a view model, the child view models it validates with it.
        /// </summary>
        private static List<object> GetSources(object dataSource)
        {
            var sources = new List<object> { dataSource };
            if (dataSource is IErrorSource errorSource)
            {
                foreach (var source in errorSource.GetDataObjectSources().Where(source => source.DataMember == null && source.DataSource != null))
                {
                    sources.Add(source.DataSource);
                }
            }
            return sources;
        }

        private static IEnumerable<BaseEdit> GetEdits(Control parent)
        {
            foreach (var control in parent.Controls.Cast<Control>().OrderBy(control => control.TabIndex))
            {
                if (control is BaseEdit edit)
                {
                    yield return edit;
                }
                foreach (var child in GetEdits(control))
                {
                    yield return child;
                }
            }
        }

        /// <summary>
        /// Follows the binding's path ("Title.Value" reads Title, then asks it about Value) and
        /// asks the last object for the error of the last property.
        /// </summary>
        private static string GetPropertyError(Binding binding)
        {
            object owner = binding.DataSource;
            var path = binding.BindingMemberInfo.BindingMember.Split('.');
            for (int i = 0; i < path.Length - 1 && owner != null; i++)
            {
                owner = TypeDescriptor.GetProperties(owner).Find(path[i], true)?.GetValue(owner);
            }
            if (!(owner is IDXDataErrorInfo errorInfo))
            {
                return string.Empty;
            }
            var info = new ErrorInfo();
            errorInfo.GetPropertyError(path[path.Length - 1], info);
            return info.ErrorText ?? string.Empty;
        }
    }
}
