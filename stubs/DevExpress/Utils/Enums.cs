// Stand-in for the DevExpress utility enums (DevExpress can't be had here): only what the code uses.
namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default,
    }

    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far,
    }

    public enum VertAlignment
    {
        Default,
        Top,
        Center,
        Bottom,
    }

    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
        Custom,
    }
}
