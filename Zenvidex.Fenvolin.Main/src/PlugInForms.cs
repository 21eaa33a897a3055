/*
 * Builds and caches two in-memory lists of plug-in forms, one of detail forms and one of main
 * forms, by reflecting over every exported type of the loaded plug-in assemblies.
 * GetDetailFormList and GetMainFormList each fill their own static cache through GetFormList.
 * GetFormList adds one ProjectFormItem per matching type, holding the type's full name, its
 * caption and a name-to-type map of its declared parameters. ProjectFormList and
 * DetailFormParamList never load anything from storage: they hold only what callers add, and they
 * empty themselves on close, with DetailFormParamList turning such a parameter map back into rows.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Main {
	internal static class PlugInForms
	{
        /// <summary>
        /// Static caches shared by every caller of this class; nothing shown resets them, so a
        /// non-empty list is kept and reused once it is built.
        /// </summary>
        private static ProjectFormList _detailFormList;
        private static ProjectFormList _mainFormList;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ProjectFormList GetDetailFormList(IExtensibleApplication app) {
			// A missing or empty cache triggers a rescan, so if no detail form is found, every
			// call reflects over all plug-ins again.
			if (_detailFormList is null || _detailFormList.Count == 0) {
				_detailFormList = GetFormList(app, true);
			}
			return _detailFormList;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ProjectFormList GetMainFormList(IExtensibleApplication app) {
			// Same rule as the detail cache: an empty result is not kept, and the list is rebuilt
			// on the next call.
			if (_mainFormList is null || _mainFormList.Count == 0) {
				_mainFormList = GetFormList(app, false);
			}
			return _mainFormList;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static ProjectFormList GetFormList(IExtensibleApplication app, bool detailForms) {
			// The list is opened first and starts empty, because OpenInternal loads nothing.
			var list = new ProjectFormList(app.Application);
			list.Open();
			ProjectFormItem item;
			Dictionary<string, string> dic;
			// Records whether a DataManagement assembly has been scanned already; only the first
			// plug-in with that name is read, so its forms are not listed twice when that name
			// appears again in PlugIns.
			bool OuterProj = false;
			for (int i = 0; i < app.PlugIns.Count; i++)
			{
				if (app.PlugIns[i].GetName().Name == "DataManagement") {
					if (OuterProj) {
						continue;
					} else {
						OuterProj = true;
					}
				}
				Type[] typelist = app.PlugIns[i].GetExportedTypes();
				foreach (Type _type in typelist) {
					// GetInterface matches by the interface's full name, so only types
					// implementing IPlugInForm go further.
					if (_type.GetInterface(typeof(IPlugInForm).ToString()) is not null) {
						DetailFormAttribute[] attrs;
						// Only the first attribute is checked, and a type is kept only when that
						// attribute's Value is true; a type without the attribute is skipped.
						if (detailForms) {
							attrs = (DetailFormAttribute[])_type.GetCustomAttributes(typeof(DetailFormAttribute), false);
							if (attrs is null || attrs.Length == 0) { continue; }
							if (!attrs[0].Value) { continue; }
						} else {
							MainFormAttribute[] mainAttrs;
							mainAttrs = (MainFormAttribute[])_type.GetCustomAttributes(typeof(MainFormAttribute), false);
							if (mainAttrs is null || mainAttrs.Length == 0) { continue; }
							if (!mainAttrs[0].Value) { continue; }
						}

						// get the form caption
						Data.CaptionAttribute[] captionAttrs = (Data.CaptionAttribute[])_type.
							GetCustomAttributes(typeof(Data.CaptionAttribute), false);
						// A form without its own caption borrows it from the type named by its
						// MasterFormAttribute, cast to PlugInFormAttribute to read FormType.
						if (captionAttrs is null || captionAttrs.Length == 0)
						{
							MasterFormAttribute[] mfAttrs = (MasterFormAttribute[])_type.GetCustomAttributes(typeof(MasterFormAttribute), false);
							if (mfAttrs is not null && mfAttrs.Length > 0)
							{
								Type mftype = ((PlugInFormAttribute)mfAttrs[0]).FormType;
								captionAttrs = (Data.CaptionAttribute[])mftype.GetCustomAttributes(typeof(Data.CaptionAttribute), false);
							}
						}
						// If neither the type nor its master form has a caption, the item gets an
						// empty caption.
						string formCaption = "";
						if (captionAttrs is not null && captionAttrs.Length > 0)
						{
							formCaption = captionAttrs[0].Caption;
						}

						// insert a FormParam object to the object list
						item = list.AddNew();
						// For EmployeeConfigurationsForm this stores
						// Zenvidex.Fenvolin.Main.EmployeeConfigurationsForm, and its caption comes
						// from its own Caption attribute, so the master form is not consulted.
						item.FormType.AsString = _type.FullName;
						item.FormCaption.AsString = formCaption;
						DetailFormParameterAttribute[] pAttrs = (DetailFormParameterAttribute[])_type.GetCustomAttributes(typeof(DetailFormParameterAttribute), false);
						// Each DetailFormParameterAttribute becomes one map entry, for example
						// EmployeeID mapped to ParamTypeToString(PropertyType.LongInt); two
						// attributes with the same name make Dictionary.Add throw
						// ArgumentException, which ends the whole scan. A type without parameters
						// leaves FormParams null.
						if (pAttrs is not null && pAttrs.Length > 0)
						{
							dic = new Dictionary<string, string>();
							for (int idx = 0; idx < pAttrs.Length; idx++)
							{
								dic.Add( pAttrs[idx].ParamName, ConfigFunc.ParamTypeToString(pAttrs[idx].ParamType) );
							}
							item.FormParams = dic;
						}

						// save the FormParam object
						item.Save();
					}
				}
			}

			return list;
		}
	}



	#region form list

	/// <summary>
	/// 项目表单项，主要用于记录项目中的表单
	/// </summary>
	internal class ProjectFormItem : Data.BizObject
	{
		private readonly Data.StringProperty _formType;
		private readonly Data.StringProperty _formCaption;
		/// <summary>
		/// Holds the parameter map set by GetFormList; it is a plain field rather than a Data
		/// property, so unlike FormType and FormCaption it carries no caption, field name or access
		/// rule.
		/// </summary>
		private Dictionary<string, string> dc;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProjectFormItem() {
			this._formType = new Data.StringProperty(this);
			this._formCaption = new Data.StringProperty(this);
		}

		[Data.Caption("Fenvolin_Filters_Form")]
		[Data.PropertyRole(Data.PropertyRole.Default)]
		[Data.FieldName("FormType")]
		[Data.IsRequired]
		[Data.PropertyAccess(Data.PropertyAccess.Insert)]
		[Data.Description("Fenvolin_Filters_Form")]
		public Data.StringProperty FormType {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._formType; }
		}

		[Data.Caption("Fenvolin_DetailForms_Caption")]
		[Data.Description("Fenvolin_DetailForms_Caption")]
		[Data.PropertyRole(Data.PropertyRole.Default)]
		[Data.IsRequired]
		[Data.PropertyAccess(Data.PropertyAccess.Insert)]
		public Data.StringProperty FormCaption {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._formCaption; }
		}

		public Dictionary<string, string> FormParams { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.dc; } [MethodImpl(MethodImplOptions.NoInlining)] set { this.dc = value; } }
    }

    /// <summary>
    /// 项目表单集合，主要用于动态存储项目表单类
    /// </summary>
    internal class ProjectFormList : Data.BizObjectList<ProjectFormItem>
    {
        /// <summary>
        /// CanDelete reports true only while CloseInternal runs, so the list is cleared only as a
        /// whole, on close.
        /// </summary>
        private bool _canDelete = false;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ProjectFormList(Data.Application app) {
	        this.SetCreateParams(app, null);
        }

		/// <summary>
		/// Nothing is loaded on open or refresh; the list holds only items added through AddNew.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OpenInternal() {
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Refresh() {
		}

		public override bool CanInsert {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return true; }
		}

		public override bool CanDelete {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _canDelete; }
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CloseInternal()
        {
            // Delete permission is opened just for DeleteAll and restored in finally, even if
            // DeleteAll throws.
            this._canDelete = true;
            try
            {
                this.DeleteAll();
            }
            finally
            {
                this._canDelete = false;
            }
        }

		/// <summary>
		/// Looks up the property definition by the name FormType, the field name declared on
		/// ProjectFormItem.FormType.
		/// </summary>
		public Data.PropertyDef FormType {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return this.PropertyDefs["FormType"];
			}
		}

		public Data.PropertyDef FormCaption {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return this.PropertyDefs["FormCaption"];
			}
		}
    }

    #endregion form list

    #region form params
    internal class DetailFormParamItem : Data.BizObject
    {
		private readonly Data.StringProperty _paramName;
		private readonly Data.StringProperty _paramType;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DetailFormParamItem()
		{
			this._paramName = new Data.StringProperty(this);
			this._paramType = new Data.StringProperty(this);
		}

		[Data.FieldName("ParamName")]
		[Data.PropertyRole(Data.PropertyRole.Default)]
		[Data.Description("Fenvolin_Name")]
		[Data.IsRequired]
		[Data.PropertyAccess(Data.PropertyAccess.Insert)]
		[Data.Caption("Fenvolin_Name")]
		public Data.StringProperty ParamName {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._paramName; }
		}

		[Data.Description("Fenvolin_ReportTemplates_ParameterFormType")]
		[Data.PropertyAccess(Data.PropertyAccess.Insert)]
		[Data.Caption("Fenvolin_ReportTemplates_ParameterFormType")]
		[Data.IsRequired]
		[Data.FieldName("ParamType")]
		[Data.PropertyRole(Data.PropertyRole.Default)]
		public Data.StringProperty ParamType {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._paramType; }
		}
    }

    /// <summary>
    /// 项目表单参数
    /// </summary>
    internal class DetailFormParamList : Data.BizObjectList<DetailFormParamItem>
    {
        /// <summary>
        /// Same delete guard as ProjectFormList: true only during CloseInternal.
        /// </summary>
        private bool _canDelete = false;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DetailFormParamList(Data.Application app) {
	        this.SetCreateParams(app, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FillData(Dictionary<string, string> paramList)
        {
            if (paramList is null || paramList.Count == 0)
                return;
            foreach (KeyValuePair<string, string> item in paramList)
            {
                DetailFormParamItem p = this.AddNew();
                p.ParamName.AsString = item.Key;
                p.ParamType.AsString = item.Value;
                p.Save();
            }

        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OpenInternal() {
        }

		public override bool CanInsert {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return true; }
		}

		public override bool CanDelete {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _canDelete; }
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CloseInternal()
        {
            this._canDelete = true;
            try
            {
                this.DeleteAll();
            }
            finally
            {
                this._canDelete = false;
            }
        }

		public Data.PropertyDef ParamName {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return this.PropertyDefs["ParamName"];
			}
		}

		public Data.PropertyDef ParamType {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return this.PropertyDefs["ParamType"];
			}
		}
    }
    #endregion form params

}
