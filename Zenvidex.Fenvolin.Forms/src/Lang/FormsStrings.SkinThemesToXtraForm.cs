namespace Zenvidex.Fenvolin.Forms.Lang {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class FormsStrings {

        /// <summary>
        ///   查找类似于 Lilian 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_SkinThemes_Lilian { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_SkinThemes_Lilian", resourceCulture); } }

        /// <summary>
        ///   查找类似于 矢车菊蓝 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_SkinThemes_LilianTheme { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_SkinThemes_LilianTheme", resourceCulture); } }

        /// <summary>
        ///   查找类似于 Money Twins 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_SkinThemes_MoneyTwins { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_SkinThemes_MoneyTwins", resourceCulture); } }

        /// <summary>
        ///   查找类似于 爱财 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_SkinThemes_MoneyTwinsTheme { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_SkinThemes_MoneyTwinsTheme", resourceCulture); } }

        /// <summary>
        ///   查找类似于 The Asphalt World  的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_SkinThemes_TheAsphaltWorld { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_SkinThemes_TheAsphaltWorld", resourceCulture); } }

        /// <summary>
        ///   查找类似于 The Asphalt World （硬盘空间）。 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_SkinThemes_TheAsphaltWorldTheme { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_SkinThemes_TheAsphaltWorldTheme", resourceCulture); } }

        /// <summary>
        ///   查找类似于 数据库文件大小接近 10GB 数据量。删除不必要的历史数据， 或考虑迁移数据以继续使用。 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_SpaceUsageOf10Gb { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_SpaceUsageOf10Gb", resourceCulture); } }

        /// <summary>
        ///   查找类似于 注意：SQL Server Express 4GB 版本为大版本升级后免费版，10.5GB 数据容量足够进行日常规模财务记录，用于更大或更复杂数据，请升级到标准版或企业版。 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_SqlExpressLimitWarning { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_SqlExpressLimitWarning", resourceCulture); } }

        /// <summary>
        ///   查找类似于 无法解析参数“{0}”。 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_StartupParameters_BadCommandLineParameter { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_StartupParameters_BadCommandLineParameter", resourceCulture); } }

        /// <summary>
        ///   查找类似于 无法识别的启动开关“{0}”。 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_StartupParameters_BadCommandLineSwitch { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_StartupParameters_BadCommandLineSwitch", resourceCulture); } }

        /// <summary>
        ///   查找类似于 使用内存大小：{0:0.0} MB. 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_StatusBar_MemorySizeMb { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_StatusBar_MemorySizeMb", resourceCulture); } }

        /// <summary>
        ///   查找类似于 带有指定的 UID 窗体已经存在。 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_SubFormDefs_ADetailFormWithThisUidAlreadyExists { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_SubFormDefs_ADetailFormWithThisUidAlreadyExists", resourceCulture); } }

        /// <summary>
        ///   查找类似于 帮助 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_Support { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_Support", resourceCulture); } }

        /// <summary>
        ///   查找类似于 Tabbed Documents 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_TabbedDocuments { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_TabbedDocuments", resourceCulture); } }

        /// <summary>
        ///   查找类似于 Cannot find &apos;CaptionAttribute&apos; for class &apos;{0}&apos; 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_ThemeBase_CaptionAttributeIsNotAssigned { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_ThemeBase_CaptionAttributeIsNotAssigned", resourceCulture); } }

        /// <summary>
        ///   查找类似于 Cannot find &apos;DescriptionAttribute&apos; for class &apos;{0}&apos; 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_ThemeBase_DescriptionAttributeIsNotAssigned { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_ThemeBase_DescriptionAttributeIsNotAssigned", resourceCulture); } }

        /// <summary>
        ///   查找类似于 Cannot find &apos;Id&apos; for class &apos;{0}&apos; 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_ThemeBase_IDAttributeIsNotAssigned { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_ThemeBase_IDAttributeIsNotAssigned", resourceCulture); } }

        /// <summary>
        ///   查找类似于 Cannot find &apos;NameAttribute&apos; for class &apos;{0}&apos; 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_ThemeBase_NameAttributeIsNotAssigned { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_ThemeBase_NameAttributeIsNotAssigned", resourceCulture); } }

        /// <summary>
        ///   查找类似于 此状态不被允许。 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_ThisStateNotAllowed { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_ThisStateNotAllowed", resourceCulture); } }

        /// <summary>
        ///   查找类似于 展开所有节点 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_ToolBarConst_ExpandAllNodes { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_ToolBarConst_ExpandAllNodes", resourceCulture); } }

        /// <summary>
        ///   查找类似于 （2D 矢量图形）|*.emf;*.wmf|（位图）|*.bmp|（Enhanced Metafiles）|*.emz|（GIF）|*.gif|（JPEG 文件交换格式）|*.jpg|（Portable Network Graphic）|*.png|（Scalable Vector Graphics）|*.svg|（Tag 图像文件格式）|*.tif|（网格文件）|*.cmap;*.emf;*.ico;*.wmf|（Compass 图像文件）|*.cmp|All files|*.* 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_TransportChooseForm_Filter { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_TransportChooseForm_Filter", resourceCulture); } }

        /// <summary>
        ///   查找类似于 导航 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_Tree { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_Tree", resourceCulture); } }

        /// <summary>
        ///   查找类似于 关闭页面 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_UnbindForm { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_UnbindForm", resourceCulture); } }

        /// <summary>
        ///   查找类似于 无法识别的窗体类型。 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_UnknownFormType { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_UnknownFormType", resourceCulture); } }

        /// <summary>
        ///   查找类似于 标准版 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_UpdateLicenseForm_OrdinaryLicense { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_UpdateLicenseForm_OrdinaryLicense", resourceCulture); } }

        /// <summary>
        ///   查找类似于 试用版 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_UpdateLicenseForm_Trial { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_UpdateLicenseForm_Trial", resourceCulture); } }

        /// <summary>
        ///   查找类似于 其它 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_UpdateLicenseForm_Update { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_UpdateLicenseForm_Update", resourceCulture); } }

        /// <summary>
        ///   查找类似于 可进入财务专家，关闭页面并重新打开后，切换至 SQL Server 2025 Express 数据库。 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_UpgradeToSqlExpress2025 { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_UpgradeToSqlExpress2025", resourceCulture); } }

        /// <summary>
        ///   查找类似于 Black 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_Windows11SkinThemes_Black { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_Windows11SkinThemes_Black", resourceCulture); } }

        /// <summary>
        ///   查找类似于 这是一个 skin 皮肤, 为了其他皮肤主题创建于该特定皮肤之上. 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_Windows11SkinThemes_BlackDescription { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_Windows11SkinThemes_BlackDescription", resourceCulture); } }

        /// <summary>
        ///   查找类似于 Dark 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_Windows11SkinThemes_Dark { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_Windows11SkinThemes_Dark", resourceCulture); } }

        /// <summary>
        ///   查找类似于 这是一个 skin 皮肤, 为了其他皮肤主题创建于该特定皮肤之上. 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_Windows11SkinThemes_DarkDescription { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_Windows11SkinThemes_DarkDescription", resourceCulture); } }

        /// <summary>
        ///   查找类似于 Gray 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_Windows11SkinThemes_Gray { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_Windows11SkinThemes_Gray", resourceCulture); } }

        /// <summary>
        ///   查找类似于 这是一个 skin 皮肤, 为了其他皮肤主题创建于该特定皮肤之上. 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_Windows11SkinThemes_GrayDescription { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_Windows11SkinThemes_GrayDescription", resourceCulture); } }

        /// <summary>
        ///   查找类似于 Light 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_Windows11SkinThemes_Light { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_Windows11SkinThemes_Light", resourceCulture); } }

        /// <summary>
        ///   查找类似于 这是一个 skin 皮肤, 为了其他皮肤主题创建于该特定皮肤之上. 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_Windows11SkinThemes_LightDescription { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_Windows11SkinThemes_LightDescription", resourceCulture); } }

        /// <summary>
        ///   查找类似于 XML 文件|*.xml|All files|*.* 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_XmlFiles { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_XmlFiles", resourceCulture); } }

        /// <summary>
        ///   查找类似于 自定义工具栏 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_XtraForm_CustomizeToolbar { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_XtraForm_CustomizeToolbar", resourceCulture); } }

        /// <summary>
        ///   查找类似于 复位页面布局 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_XtraForm_ResetLayout { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_XtraForm_ResetLayout", resourceCulture); } }

        /// <summary>
        ///   查找类似于 字典转义为模板 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_XtraForm_SaveToResources { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_XtraForm_SaveToResources", resourceCulture); } }

        /// <summary>
        ///   查找类似于 自定义脚本与数据字典 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_XtraForm_ScriptCustomize { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_XtraForm_ScriptCustomize", resourceCulture); } }

        /// <summary>
        ///   查找类似于 显示工具栏 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_XtraForm_ShowToolbar { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_XtraForm_ShowToolbar", resourceCulture); } }

        /// <summary>
        ///   查找类似于 工具栏 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_XtraForm_Toolbar { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_XtraForm_Toolbar", resourceCulture); } }

        /// <summary>
        ///   查找类似于 工具栏 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_XtraForm_ToolbarCategory { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_XtraForm_ToolbarCategory", resourceCulture); } }

        /// <summary>
        ///   查找类似于 视图选项 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_XtraForm_ViewOptions { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_XtraForm_ViewOptions", resourceCulture); } }

        /// <summary>
        ///   查找类似于 将所有快捷键还原为默认值 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_XtraFormCustomizeDataForm_ResetAllShortcutsToDefaults { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_XtraFormCustomizeDataForm_ResetAllShortcutsToDefaults", resourceCulture); } }

        /// <summary>
        ///   查找类似于 还原 按键 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_XtraFormCustomizeDataForm_ResetShortcuts { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_XtraFormCustomizeDataForm_ResetShortcuts", resourceCulture); } }

        /// <summary>
        ///   查找类似于 此快捷键已被其他命令占用。 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_XtraFormCustomizeDataForm_ThisShortcutAlreadyUsedByAnotherCommand { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_XtraFormCustomizeDataForm_ThisShortcutAlreadyUsedByAnotherCommand", resourceCulture); } }

        /// <summary>
        ///   查找类似于 提示文字 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_XtraFormCustomizeDataForm_ToolTip { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_XtraFormCustomizeDataForm_ToolTip", resourceCulture); } }

        /// <summary>
        ///   查找类似于 快捷键属性 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_XtraFormCustomizeEditForm_ShortcutProperties { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_XtraFormCustomizeEditForm_ShortcutProperties", resourceCulture); } }

        /// <summary>
        ///   查找类似于 快捷键 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_XtraFormHotKeysSettings_Shortcuts { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Forms_XtraFormHotKeysSettings_Shortcuts", resourceCulture); } }

        /// <summary>
        ///   查找类似于 对象 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Main_MessageAttachmentsForm_Object { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Main_MessageAttachmentsForm_Object", resourceCulture); } }

        /// <summary>
        ///   查找类似于 表参数 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Main_ObjectParametersPivotGridForm_TableParameters { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Main_ObjectParametersPivotGridForm_TableParameters", resourceCulture); } }

        /// <summary>
        ///   查找类似于 工作台 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Main_Plugin_Workspace { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Main_Plugin_Workspace", resourceCulture); } }

        /// <summary>
        ///   查找类似于 &lt;没有选择任何报表数据可参考样式&gt; 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Main_TestReportParamsForm_NoAllowedDataControlStyleWasSpecified { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_Main_TestReportParamsForm_NoAllowedDataControlStyleWasSpecified", resourceCulture); } }

        /// <summary>
        ///   查找类似于 需要先填写分组名称 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_RibbonFavorites_EmptyGroupNameWarningText { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_RibbonFavorites_EmptyGroupNameWarningText", resourceCulture); } }

        /// <summary>
        ///   查找类似于 分组名称已经被另一个占用，请编辑为未占用的名称 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_RibbonFavorites_ExistingGroupNameWarningText { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ResourceManager.GetString("Fenvolin_RibbonFavorites_ExistingGroupNameWarningText", resourceCulture); } }
    }
}
