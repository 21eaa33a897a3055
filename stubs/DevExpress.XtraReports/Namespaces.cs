// Stand-in for DevExpress: namespaces the project imports but takes no type from. Each holds one marker
// type so that its using directive compiles.
namespace DevExpress.DataAccess.DataSourceSchema { public static class NamespaceStandIn { } }
namespace DevExpress.DataAccess.Native.ConnectionParameters { public static class NamespaceStandIn { } }
namespace DevExpress.DataAccess.ObjectBinding { public static class NamespaceStandIn { } }
namespace DevExpress.DataAccess.Parameters { public static class NamespaceStandIn { } }
namespace DevExpress.Printing.Extensions { public static class NamespaceStandIn { } }
namespace DevExpress.Printing.Localization { public static class NamespaceStandIn { } }
namespace DevExpress.XtraPrinting.Localization { public static class NamespaceStandIn { } }
namespace DevExpress.XtraReports.Localization { public static class NamespaceStandIn { } }
