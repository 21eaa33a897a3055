// Stands in for DevExpress: namespaces the client's using directives name without calling anything in them yet; each holds one marker type
// so that the directives resolve.
namespace DevExpress.Utils.Extensions { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Paint { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Localization { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Internal { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.About { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Frames { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Drawing.Helpers { internal static class NamespaceMarker { } }
namespace DevExpress.Data.Utils { internal static class NamespaceMarker { } }
