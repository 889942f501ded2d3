// Stand-in for DevExpress namespaces that the code imports without using any of their types
// (DevExpress can't be had here): a using directive needs the namespace to exist.
namespace DevExpress.Data.Linq
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraSplashScreen
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraRichEditHelper
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraPdfViewer.Commands
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraTreeList.Columns.ColumnPanelHelpers
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraNavBar.NavPaneForms
{
    internal static class NamespaceMarker
    {
    }
}
