using System.Linq;
using DevExpress.XtraEditors.DXErrorProvider;
using Garvanex.Controls.Grids.DataGrids;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;

namespace Garvanex.Views.Grids
{
    /// <summary>
    /// A grid row that reports its errors to its grid: its validator (none means no errors)
    /// checks it, and the grid reads the errors through IDXDataErrorInfo. Update tells the
    /// grid that the row changed.
    /// </summary>
    public class ValidatableGridItem : PropertyChangedNotifier, IDXDataErrorInfo
    {
        private readonly IValidator _validator;

        public ValidatableGridItem(IValidator validator)
        {
            _validator = validator;
        }

        /// <summary>
        /// Raises PropertyChanged for every property, so that the grid shows the row and its
        /// errors again.
        /// </summary>
        public void Update()
        {
            OnPropertyChanged(string.Empty);
        }

        public void GetPropertyError(string propertyName, ErrorInfo info)
        {
            Fill(info, _validator?.Validate(this, propertyName)?.GetError(propertyName));
        }

        public void GetError(ErrorInfo info)
        {
            var result = _validator?.Validate(this);
            if (result == null)
            {
                return;
            }
            // The gravest error: critical, then the other errors, then warnings and information.
            Fill(info, result.ValidationErrors
                .OrderBy(e => e.Severity == ValidationSeverity.Critical ? 0 : e.Severity.IsInvalid() ? 1 : 2)
                .FirstOrDefault());
        }

        private static void Fill(ErrorInfo info, ValidationError error)
        {
            if (error != null)
            {
                info.ErrorText = error.Message;
                info.ErrorType = error.Severity.ToErrorType();
            }
        }
    }
}
