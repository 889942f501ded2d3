using System;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// Points the user at a failed validation: when the view model reports a validation error
    /// (ValidatableViewModel.RaiseValidationError), the first edit of the container whose bound
    /// property has an error takes the focus, where the error manager shows the message.
    /// </summary>
    public class ValidationErrorUiInformer : IDisposable
    {
        private readonly Control _container;
        private ValidatableViewModel _dataSource;

        public ValidationErrorUiInformer(Control container)
        {
            _container = container;
        }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                if (_dataSource != null)
                {
                    _dataSource.ValidationError -= DataSource_ValidationError;
                }
                _dataSource = value as ValidatableViewModel;
                if (_dataSource != null)
                {
                    _dataSource.ValidationError += DataSource_ValidationError;
                }
            }
        }

        public void Dispose()
        {
            DataSource = null;
        }

        private void DataSource_ValidationError(object sender, ValidatingEventArgs e)
        {
            if (_container.IsDisposed)
            {
                return;
            }
            var error = BoundPropertyErrors.Collect(_container, _dataSource).FirstOrDefault(x => x.Text.Length > 0);
            error?.Edit.Focus();
            // The scrolling area around the edit scrolls its box (caption, edit and icon) to the top
            // when it is not all in sight: focus alone does not scroll a nested area under Mono,
            // so a field below the fold kept its message hidden.
            var scrolling = error?.Edit.Parent;
            while (scrolling != null && !(scrolling is ScrollableControl { AutoScroll: true }))
            {
                scrolling = scrolling.Parent;
            }
            if (scrolling is ScrollableControl area)
            {
                var box = area.RectangleToClient(error.Edit.Parent.RectangleToScreen(error.Edit.Parent.ClientRectangle));
                if (box.Top < 0 || box.Bottom > area.ClientSize.Height)
                {
                    area.AutoScrollPosition = new System.Drawing.Point(-area.AutoScrollPosition.X, box.Top - area.AutoScrollPosition.Y);
                }
            }
        }
    }
}
