// Stands in for DevExpress: namespaces the client's using directives name without calling anything in them yet; each holds one marker type
// so that the directives resolve.
namespace DevExpress.Utils.Extensions
{
    public static class EnumerableExtensions
    {
        public static void ForEach<T>(this System.Collections.Generic.IEnumerable<T> source, System.Action<T> action) { foreach (var item in source) action(item); }
    }
}
namespace DevExpress.Utils.Paint { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Localization { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Internal { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.About { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Frames { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Drawing.Helpers { internal static class NamespaceMarker { } }
namespace DevExpress.Data.Utils { internal static class NamespaceMarker { } }
