using Garvanex.Infrastructure.Validation;

namespace Garvanex.Controls.Grids.DataGrids
{
    /// <summary>
    /// Validates a grid row: all of it, or one of its properties.
    /// </summary>
    public interface IValidator
    {
        ValidationResult Validate(object target, string propertyName = null);
    }
}
