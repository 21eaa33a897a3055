/*
 * Wraps one stored DetailForm definition as an editable list entry and keeps the two in step by
 * copying property values between them position by position. SetDetaiForm pairs the entry with its
 * definition and pulls the values in. SavingInternal pushes the editable values out, saves the
 * definition and pulls the results back. DeleteInternal and Move act on the definition first.
 * Whenever Caption is empty, it falls back to the form caption resolved through the owning
 * AttachedPlugInFormBizObjects list.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
	/// <summary>
	/// 附加插件窗体
	/// </summary>
	[Caption("Fenvolin_DetailForms_DetailForm")]
	public class AttachedPlugInFormBizObject : BizObject, ISupportOrdering
	{
		#region Fields
		/// <summary>
		/// Caption of the form class named by FormClassName, used to fill an empty Caption. It
		/// stays null until SetDetaiForm supplies it or SavingInternal looks it up.
		/// </summary>
		string _formCaption;
		/// <summary>
		/// Stored definition this entry mirrors. It is null until SetDetaiForm runs, and while it
		/// is null SavingInternal does no syncing.
		/// </summary>
		DetailForm _detailForm;
		/// <summary>
		/// Set while CopyFrom copies a definition's values in, so that the copy may write
		/// properties the base rule keeps read-only.
		/// </summary>
		bool _directAccess;

		private readonly LongProperty _id;
		private readonly LongProperty _queryId;
		private readonly StringProperty _masterFormClassName;
		private readonly StringProperty _formClassName;
		private readonly StringProperty _caption;
		private readonly BoolProperty _visible;
		private readonly LongProperty _docStyle;
		private readonly LongProperty _iconId;
		private readonly LongProperty _imageIndex;
		private readonly GUIDProperty _uid;
		private readonly StringProperty _queryNotation;
		private readonly StringProperty _queryName;
		private readonly LongProperty _masterQueryId;
		private readonly StringProperty _masterQueryNotation;
		private readonly StringProperty _masterQueryName;
		private readonly BoolProperty _beginGroup;
		private readonly LongProperty _sortOrder;
		#endregion

		#region Ctor
		/// <summary>
		/// 构造函数
		/// </summary>
		public AttachedPlugInFormBizObject()
		{
			_id = new LongProperty(this);
			_beginGroup = new BoolProperty(this);
			_caption = new StringProperty(this);
			_docStyle = new LongProperty(this);
			_formClassName = new StringProperty(this);
			_iconId = new LongProperty(this);
			_imageIndex = new LongProperty(this);
			_masterFormClassName = new StringProperty(this);
			_masterQueryId = new LongProperty(this);
			_masterQueryName = new StringProperty(this);
			_masterQueryNotation = new StringProperty(this);
			_queryId = new LongProperty(this);
			_queryName = new StringProperty(this);
			_queryNotation = new StringProperty(this);
			_sortOrder = new LongProperty(this);
			_uid = new GUIDProperty(this);
			_visible = new BoolProperty(this);
		}
		#endregion

		#region Methods
		/// <summary>
		/// 与之配对的从表
		/// </summary>
		/// <param name="detailForm"></param>
		/// <param name="formCaption"></param>
		/// <param name="load"></param>
		internal void SetDetaiForm(DetailForm detailForm, string formCaption, bool load)
		{
			_formCaption = formCaption;
			CopyFrom(detailForm);
            // Only entries loaded from existing definitions are saved here. New entries (load
            // false) stay unsaved until the user saves them.
            if (load)
            {
				Save();
			}
			// Assigned after Save, so during loading SavingInternal still finds _detailForm null.
			// It therefore neither writes the just-copied values back nor saves the definition
			// again.
			_detailForm = detailForm;
		}

		/// <summary>
		/// 从从表复制值
		/// </summary>
		/// <param name="detailForm"></param>
		private void CopyFrom(DetailForm detailForm)
		{
			// Values are copied by index, so both objects must expose the same properties in the
			// same order. Index i here and in SavingInternal must name the same property on each
			// side. Direct access lifts the edit checks during the copy, and the finally block
			// clears it even if a copy throws.
			_directAccess = true;
			try
			{
				for (int i = 0; i < Count; i++)
				{
					this[i].Value = detailForm[i].Value;
				}
				// A definition with no caption of its own shows the form class caption instead.
				// For example, an empty Caption with formCaption "Orders" becomes "Orders".
				if (string.IsNullOrEmpty(Caption.AsString))
				{
					Caption.AsString = _formCaption;
				}
			}
			finally
			{
				_directAccess = false;
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// 标识符
		/// </summary>
		[PropertyRole(PropertyRole.ID)]
		[PropertyAccess(PropertyAccess.None)]
		[Caption("Fenvolin_IDSTRING")]
		[Description("Fenvolin_BaseObjectList_IdentifierDescription")]
		public LongProperty ID
		{
			get { return _id; }
		}

		/// <summary>
		/// 查询标识符
		/// </summary>
		[PropertyAccess(PropertyAccess.None)]
		[Caption("Fenvolin_TemplateQueries_QueryIdentifierDescription")]
		[Description("Fenvolin_TemplateQueries_QueryIdentifierDescription")]
		public LongProperty QueryID
		{
			get { return _queryId; }
		}

		/// <summary>
		/// 主窗体类名
		/// </summary>
		[PropertyAccess(PropertyAccess.Edit)]
		[Caption("Fenvolin_DetailForms_MasterFormClassName")]
		[Description("Fenvolin_DetailForms_MasterFormClassName")]
		public StringProperty MasterFormClassName
		{
			get { return _masterFormClassName; }
		}

		/// <summary>
		/// 窗体类名
		/// </summary>
		[PropertyAccess(PropertyAccess.Edit)]
		[Caption("Fenvolin_DetailForms_FormClassName")]
		[Description("Fenvolin_DetailForms_FormClassName")]
		public StringProperty FormClassName
		{
			get { return _formClassName; }
		}

		/// <summary>
		/// 标题
		/// </summary>
		[PropertyAccess(PropertyAccess.None)]
		[Caption("Fenvolin_DetailForms_Caption")]
		public StringProperty Caption
		{
			get { return _caption; }
		}

		/// <summary>
		/// 可视
		/// </summary>
		[PropertyAccess(PropertyAccess.None)]
		[Caption("Fenvolin_DetailForms_Visible")]
		public BoolProperty Visible
		{
			get { return _visible; }
		}

		/// <summary>
		/// 单据样式
		/// </summary>
		[PropertyAccess(PropertyAccess.None)]
		[Caption("Fenvolin_DetailForms_DocStyle", false)]
		public LongProperty DocStyle
		{
			get { return _docStyle; }
		}

		/// <summary>
		/// 图标标识符
		/// </summary>
		[PropertyAccess(PropertyAccess.None)]
		[Caption("Fenvolin_ObjectTypes_Image")]
		[Description("Fenvolin_ObjectTypes_ImageDescription")]
		public LongProperty IconID
		{
			get { return _iconId; }
		}

		/// <summary>
		/// 图标序号
		/// </summary>
		[PropertyAccess(PropertyAccess.None)]
		[Caption("Fenvolin_ObjectTypes_ImageIndex")]
		[Description("Fenvolin_ObjectTypes_ImageIndexDescription")]
		public LongProperty ImageIndex
		{
			get { return _imageIndex; }
		}

		/// <summary>
		/// 全局唯一标识
		/// </summary>
		[PropertyAccess(PropertyAccess.None)]
		[Caption("Fenvolin_GUID")]
		public GUIDProperty UID
		{
			get { return _uid; }
		}

		/// <summary>
		/// 关系式标识名
		/// </summary>
		[PropertyAccess(PropertyAccess.None)]
		[Caption("Fenvolin_DetailForms_QueryNotation")]
		[Description("Fenvolin_DetailForms_QueryNotation")]
		public StringProperty QueryNotation
		{
			get { return _queryNotation; }
		}

		/// <summary>
		/// 关系式名称
		/// </summary>
		[PropertyAccess(PropertyAccess.None)]
		[Caption("Fenvolin_DetailForms_QueryName")]
		[Description("Fenvolin_DetailForms_QueryName")]
		public StringProperty QueryName
		{
			get { return _queryName; }
		}

		/// <summary>
		/// 主关系式标识符
		/// </summary>
		[PropertyAccess(PropertyAccess.None)]
		[Caption("Fenvolin_DetailForms_MasterQueryIdentifier")]
		[Description("Fenvolin_DetailForms_MasterQueryIdentifier")]
		public LongProperty MasterQueryID
		{
			get { return _masterQueryId; }
		}

		/// <summary>
		/// 主关系式标识名
		/// </summary>
		[PropertyAccess(PropertyAccess.None)]
		[Caption("Fenvolin_DetailForms_MasterQueryNotation")]
		[Description("Fenvolin_DetailForms_MasterQueryNotation")]
		public StringProperty MasterQueryNotation
		{
			get { return _masterQueryNotation; }
		}

		/// <summary>
		/// 主关系式名称
		/// </summary>
		[PropertyAccess(PropertyAccess.None)]
		[Caption("Fenvolin_DetailForms_MasterQueryName")]
		[Description("Fenvolin_DetailForms_MasterQueryName")]
		public StringProperty MasterQueryName
		{
			get { return _masterQueryName; }
		}

		/// <summary>
		/// 开始分组
		/// </summary>
		[PropertyAccess(PropertyAccess.None)]
		[Caption("Fenvolin_DetailForms_BeginGroup")]
		[Description("Fenvolin_DetailForms_BeginGroup")]
		public BoolProperty BeginGroup
		{
			get { return _beginGroup; }
		}

		/// <summary>
		/// 排序号
		/// </summary>
		[PropertyRole(PropertyRole.OrderNumber)]
		[PropertyAccess(PropertyAccess.None)]
		[Caption("Fenvolin_SortOrder")]
		[Description("Fenvolin_SortOrder")]
		public LongProperty SortOrder
		{
			get { return _sortOrder; }
		}
		#endregion

		#region ISupportOrdering 成员

		/// <summary>
		/// 移动
		/// </summary>
		/// <param name="direction"></param>
		public void Move(MoveDirection direction)
		{
			// The definition performs the reorder. The owner list is then refreshed so the new
			// order shows in the list.
			_detailForm.Move(direction);
			Owner.Refresh();
		}

		/// <summary>
		/// 是否可以移动
		/// </summary>
		/// <param name="direction"></param>
		/// <returns></returns>
		public bool AllowMove(MoveDirection direction)
		{
			switch (direction)
			{
				// New entries and entries that cannot be edited are never moved. The first entry
				// cannot go up and the last cannot go down, and any other direction is refused.
				case MoveDirection.Up: return !IsNewItem && AllowEdit && !IsFirstItem;
				case MoveDirection.Down: return !IsNewItem && AllowEdit && !IsLastItem;
				default: return false;
			}
		}

		#endregion

		#region Fired
		/// <summary>
		/// 属性是否允许编辑
		/// </summary>
		/// <param name="prop"></param>
		/// <param name="allow"></param>
		/// <returns></returns>
		protected override bool InternalPropAllowEdit(Property prop, bool allow)
		{
			// While CopyFrom copies a definition's values in, every property is editable.
			if (_directAccess)
			{
				return true;
			}
			return base.InternalPropAllowEdit(prop, allow);
		}

		/// <summary>
		/// 删除
		/// </summary>
		protected override void DeleteInternal()
		{
			// The stored definition is removed before the entry itself, so an exception there
			// leaves the entry in place.
			_detailForm.Delete();
			base.DeleteInternal();
		}

		/// <summary>
		/// 保存
		/// </summary>
		protected override void SavingInternal()
		{
			if (_detailForm != null)
			{
				for (int i = 0; i < Count; i++)
				{
					// Only values the definition allows to be edited are written. Values it keeps
					// read-only stay as stored.
					if (_detailForm[i].AllowEdit)
					{
						_detailForm[i].Value = this[i].Value;
					}
				}
				// Entries created through CreateNew have no cached caption. It is looked up now by
				// the chosen class name and stays null if no project form has that class.
				if (string.IsNullOrEmpty(_formCaption))
				{
					_formCaption = ((AttachedPlugInFormBizObjects)Owner).GetFormCaption(FormClassName.AsString);
				}
				// The definition only receives the form caption when it has none, so a caption
				// already set is kept.
				if (string.IsNullOrEmpty(_detailForm.Caption.AsString))
				{
					_detailForm.Caption.AsString = _formCaption;
				}
				_detailForm.Save();
                // Every value is copied back after saving, including ones this side could not
                // write. This entry then shows exactly what the definition holds after its save,
                // with the same Caption fallback as in SetDetaiForm.
                CopyFrom(_detailForm);
			}
			base.SavingInternal();
		}
		#endregion
	}
}
