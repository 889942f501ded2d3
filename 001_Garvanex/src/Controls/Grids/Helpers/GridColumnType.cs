namespace Garvanex.Controls.Grids.Helpers
{
    /// <summary>
    /// The kind of a grid column, which sets how it shows its values: Default and String as
    /// text, Text as text aligned by its content, DisplayValue as the formatted value, Wrapped
    /// as text wrapped over several lines, Image as an icon, Picker as a value picked from a
    /// list, Fixed as a column of fixed width, Unbound as values the view computes.
    /// </summary>
    public enum GridColumnType
    {
        Default,
        String,
        Text,
        DisplayValue,
        Wrapped,
        Image,
        Picker,
        Fixed,
        Unbound,
    }
}
