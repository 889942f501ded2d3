// Stand-in for the DevExpress export targets (DevExpress can't be had here): the formats the
// stand-in's tree list can write.
namespace DevExpress.XtraPrinting
{
    public enum ExportTarget
    {
        Text,
        Csv,
        Html,
    }
}
