/*
 * Builds the list of attached detail form entries from a DetailForms collection. Each entry is
 * paired with one stored definition, and captions are resolved from the project's form list.
 * Loading runs once from the constructor and again on open only if the list is empty. While
 * loading runs, _detailForms is cleared so that CreateNew adds no extra definitions. Entries added
 * afterwards get a fresh definition from _detailForms, and Refresh refreshes the definitions
 * before the list itself.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
	/// <summary>
	/// 附加插件窗体集合
	/// </summary>
	[Caption("Fenvolin_Configurations_DetailForms")]
	internal class AttachedPlugInFormBizObjects : BizObjectList<AttachedPlugInFormBizObject>
	{
		#region Fields
		/// <summary>
		/// Project forms searched by class name to find the caption for an entry.
		/// </summary>
		private readonly ProjectFormList _formList;
		/// <summary>
		/// Source of stored definitions. It is null only while LoadDataInternal is loading.
		/// </summary>
		private DetailForms _detailForms;
		#endregion

		#region Ctor
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="app"></param>
		/// <param name="detailForms"></param>
		/// <param name="formList"></param>
		internal AttachedPlugInFormBizObjects(Application app, DetailForms detailForms, ProjectFormList formList)
		{
			SetCreateParams(app, null);
			_detailForms = detailForms;
			_formList = formList;
			// Entries are loaded at construction, so the list is already filled before it is first
			// opened.
			LoadDataInternal();
		}
		#endregion

		#region Methods
		/// <summary>
		/// 加载数据
		/// </summary>
		private void LoadDataInternal()
		{
			DetailForms detailForms = _detailForms;
			// Cleared so that CreateNew, if AddNew reaches it, does not add a new definition for
			// each existing one. Without this, three stored forms would become six.
			_detailForms = null;
			LoadData(detailForms);
			// Restored afterwards so entries the user adds later do get their own definition.
			_detailForms = detailForms;
		}

		/// <summary>
		/// 加载数据
		/// </summary>
		/// <param name="detailForms"></param>
		private void LoadData(DetailForms detailForms)
		{
			for (int i = 0; i < detailForms.Count; i++)
			{
				// Each loaded entry is paired with load true, so it is saved straight away.
				AddNew().SetDetaiForm(detailForms[i], GetFormCaption(detailForms[i].FormClassName.AsString), true);
			}
		}

		/// <summary>
		/// 根据类名获取标题
		/// </summary>
		/// <param name="formClassName"></param>
		/// <returns></returns>
		internal string GetFormCaption(string formClassName)
		{
			// Exact match on FormType. When several project forms match, the first one's
			// caption is used, and null is returned when none match.
			BizObject[] bizObjects = _formList.QuickSearch(new string[] { "FormType" }, new object[] { formClassName });
			if (bizObjects.Length > 0)
			{
				return ((ProjectFormItem)bizObjects[0]).FormCaption.AsString;
			}
			return null;
		}

		/// <summary>
		/// 打开
		/// </summary>
		protected override void OpenInternal()
		{
			// Reloading happens only for an empty list, so opening a filled list adds no
			// duplicates. Definitions are refreshed first so the reload uses their current stored
			// state.
			if (Count == 0 && _detailForms != null)
			{
				_detailForms.Refresh();
				LoadDataInternal();
			}
		}

		/// <summary>
		/// 关闭
		/// </summary>
		protected override void CloseInternal()
		{
		}

		/// <summary>
		/// 新建
		/// </summary>
		/// <returns></returns>
		protected override BizObject CreateNew()
		{
			BizObject bizObject = base.CreateNew();
			// Outside loading, every new entry gets its own new definition. The pair is made
			// without a caption and without saving.
			if (_detailForms != null)
			{
				DetailForm detailForm = _detailForms.AddNew();
				((AttachedPlugInFormBizObject)bizObject).SetDetaiForm(detailForm, null, false);
			}
			return bizObject;
		}
        #endregion

        #region Public
		#region 属性
		/// <summary>
		/// 编辑
		/// </summary>
		public override bool CanEdit => true;

		/// <summary>
		/// 插入
		/// </summary>
		public override bool CanInsert => true;

		/// <summary>
		/// 删除
		/// </summary>
		public override bool CanDelete => true;
		#endregion

		#region 方法
		/// <summary>
		/// 刷新，将自动刷新父列表
		/// </summary>
		public override void Refresh()
		{
			// Definitions are refreshed before the base refresh runs.
			_detailForms.Refresh();
			base.Refresh();
		}
		#endregion
		#endregion

		#region Properties
		#region Public
		/// <summary>
		/// 标识符
		/// </summary>
		public FieldPropertyDef ID
		{
			// Unlike the others, ID is returned as a FieldPropertyDef, and the cast throws if the
			// definition named ID is of another kind.
			get { return (FieldPropertyDef)PropertyDefs[nameof(ID)]; }
		}

		/// <summary>
		/// 标题
		/// </summary>
		public PropertyDef Caption
		{
			get { return PropertyDefs[nameof(Caption)]; }
		}

		/// <summary>
		/// 可见
		/// </summary>
		public PropertyDef Visible
		{
			get { return PropertyDefs[nameof(Visible)]; }
		}

		/// <summary>
		/// 单据样式
		/// </summary>
		public PropertyDef DocStyle
		{
			get { return PropertyDefs[nameof(DocStyle)]; }
		}

		/// <summary>
		/// 图标标识符
		/// </summary>
		public PropertyDef IconID
		{
			get { return PropertyDefs[nameof(IconID)]; }
		}

		/// <summary>
		/// 图标索引
		/// </summary>
		public PropertyDef ImageIndex
		{
			get { return PropertyDefs[nameof(ImageIndex)]; }
		}

		/// <summary>
		/// 全局唯一标识
		/// </summary>
		public PropertyDef UID
		{
			get { return PropertyDefs[nameof(UID)]; }
		}

		/// <summary>
		/// 主窗体类名
		/// </summary>
		public PropertyDef MasterFormClassName
		{
			get { return PropertyDefs[nameof(MasterFormClassName)]; }
		}

		/// <summary>
		/// 窗体类名
		/// </summary>
		public PropertyDef FormClassName
		{
			get { return PropertyDefs[nameof(FormClassName)]; }
		}

		/// <summary>
		/// 关系式标识名
		/// </summary>
		public PropertyDef QueryNotation
		{
			get { return PropertyDefs[nameof(QueryNotation)]; }
		}

		/// <summary>
		/// 关系式名称
		/// </summary>
		public PropertyDef QueryName
		{
			get { return PropertyDefs[nameof(QueryName)]; }
		}

		/// <summary>
		/// 开始分组
		/// </summary>
		public PropertyDef BeginGroup
		{
			get { return PropertyDefs[nameof(BeginGroup)]; }
		}

		/// <summary>
		/// 排序序号
		/// </summary>
		public PropertyDef SortOrder
		{
			get { return PropertyDefs[nameof(SortOrder)]; }
		}

		/// <summary>
		/// 查询标识符
		/// </summary>
		public PropertyDef QueryID
		{
			get { return PropertyDefs[nameof(QueryID)]; }
		}

		/// <summary>
		/// 主查询标识符
		/// </summary>
		public PropertyDef MasterQueryID
		{
			get { return PropertyDefs[nameof(MasterQueryID)]; }
		}

		/// <summary>
		/// 主关系式标识名
		/// </summary>
		public PropertyDef MasterQueryNotation
		{
			get { return PropertyDefs[nameof(MasterQueryNotation)]; }
		}

		/// <summary>
		/// 主关系式名称
		/// </summary>
		public PropertyDef MasterQueryName
		{
			get { return PropertyDefs[nameof(MasterQueryName)]; }
		}
		#endregion
		#endregion
	}
}
