namespace Zenvidex.Fenvolin.QueryDesigner.Lang {
    using System.Diagnostics;
    
    
    /// <summary>
    ///  一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class QueryDesignerStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal QueryDesignerStrings() {
        }
        
        /// <summary>
        ///  返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zenvidex.Fenvolin.QueryDesigner.Lang.QueryDesignerStrings", typeof(QueryDesignerStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///  使用此强类型资源类，为所有资源查找
        ///  重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///  查找类似 Add parameter 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_QueryDesigner_ObjectInsert_AddParameter {
            get {
                return ResourceManager.GetString("Zenvidex.Fenvolin.QueryDesigner.ObjectInsert.AddParameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///  查找类似 Add query 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_QueryDesigner_ObjectInsert_AddQuery {
            get {
                return ResourceManager.GetString("Zenvidex.Fenvolin.QueryDesigner.ObjectInsert.AddQuery", resourceCulture);
            }
        }
        
        /// <summary>
        ///  查找类似 Add empty temp table 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_QueryDesigner_ObjectInsert_AddTempTable {
            get {
                return ResourceManager.GetString("Zenvidex.Fenvolin.QueryDesigner.ObjectInsert.AddTempTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///  查找类似 Add union 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_QueryDesigner_ObjectInsert_AddUnion {
            get {
                return ResourceManager.GetString("Zenvidex.Fenvolin.QueryDesigner.ObjectInsert.AddUnion", resourceCulture);
            }
        }
        
        /// <summary>
        ///  查找类似 &lt;New Parameter&gt; 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_QueryDesigner_ParameterEditForm_NewQueryParameter {
            get {
                return ResourceManager.GetString("Zenvidex.Fenvolin.QueryDesigner.ParameterEditForm.NewQueryParameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///  查找类似 Query Object Properties 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_QueryDesigner_QdEditForm_QueryObjectProperties {
            get {
                return ResourceManager.GetString("Zenvidex.Fenvolin.QueryDesigner.QdEditForm.QueryObjectProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///  查找类似 Query Designer 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_QueryDesigner_QdMainPlugInForm_QueryDesigner {
            get {
                return ResourceManager.GetString("Zenvidex.Fenvolin.QueryDesigner.QdMainPlugInForm.QueryDesigner", resourceCulture);
            }
        }
        
        /// <summary>
        ///  查找类似 Table Sources 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_QueryDesigner_TableBaseSourcesForm_Sources {
            get {
                return ResourceManager.GetString("Zenvidex.Fenvolin.QueryDesigner.TableBaseSourcesForm.Sources", resourceCulture);
            }
        }
        
        /// <summary>
        ///  查找类似 Temp Table Properties 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_QueryDesigner_TempTableEditForm_TempTableProperties {
            get {
                return ResourceManager.GetString("Zenvidex.Fenvolin.QueryDesigner.TempTableEditForm.TempTableProperties", resourceCulture);
            }
        }
    }
}
