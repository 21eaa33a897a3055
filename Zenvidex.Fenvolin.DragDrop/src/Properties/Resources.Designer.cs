/*
 * Strongly typed access to the plug-in's Properties.Resources: the language keys of the status texts
 * the resource drag methods show while they add rows.
 */
namespace Zenvidex.Fenvolin.DragDrop.Properties
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Zenvidex.Fenvolin.DragDrop.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture { get; set; }
        
        internal static string AddingEmployeeTo {
            get { return ResourceManager.GetString("AddingEmployeeTo", Culture); }
        }
        
        internal static string AddingMeshTo {
            get { return ResourceManager.GetString("AddingMeshTo", Culture); }
        }
        
        internal static string AddingTecParameterTo {
            get { return ResourceManager.GetString("AddingTecParameterTo", Culture); }
        }
    }
}
