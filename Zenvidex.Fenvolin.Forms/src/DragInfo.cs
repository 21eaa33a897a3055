/*
 * Exposes the first row of a drag table as typed drag details, and gives drop actions an id,
 * caption and description read from attributes on their concrete class. Every read goes through
 * GetValue, which yields text; the typed getters convert that text and fall back to defaults when
 * the row, column or value is absent. NotifySourceForm lets an action that ran pass the source
 * form's id to the open top-level forms.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DragAction = Zenvidex.Fenvolin.Base.DragAction;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Tools;
using CaptionAttribute = Zenvidex.Fenvolin.Data.CaptionAttribute;
using DescriptionAttribute = Zenvidex.Fenvolin.Data.DescriptionAttribute;

namespace Zenvidex.Fenvolin.Forms
{
	#region DragInfo
	/// <summary>
	/// 从数据表获取拖放信息。
	/// </summary>
	internal class DragInfo : IDragInfo
	{
		private readonly DataTable _info;
		/// <summary>
		/// Guid.Empty marks the value as not yet read, so a stored empty GUID is parsed again on
		/// every access.
		/// </summary>
		private Guid _formId;
		private Guid _id;

        protected DragInfo()
        {
            _formId = Guid.Empty;
            _id = Guid.Empty;
        }

		internal DragInfo(DataTable dataTable)
		{
			_formId = Guid.Empty;
			_id = Guid.Empty;
			_info = dataTable;
		}

		public string ServerName
		{
			get {return GetStringValue("ServerName");}
		}

		public string DatabaseName
		{
			get {return GetStringValue("DatabaseName");}
		}

		public string ProductVersion
		{
			get {return GetStringValue("Version");}
		}

		public Guid ID
		{
			get
			{
				if (_id == Guid.Empty)
				{
					// A text that is not a GUID makes the Guid constructor throw here.
					_id = new Guid(GetStringValue("DragObjectId"));
				}
				return _id;
			}
		}

		public Guid FormID
		{
			get
			{
				if (_formId == Guid.Empty)
				{
					_formId = new Guid(GetStringValue("AppId"));
				}
				return _formId;
			}
		}

		public string ClassName
		{
			get {return GetStringValue("SourceType");}
		}

		public long Count
		{
			get {return GetLongValue("Count");}
		}

		public DragAction Action
		{
			get {return (DragAction) GetLongValue("DragAction");}
		}

		public int DataSourceHashCode
		{
			// Convert.ToInt32 throws OverflowException when the stored number lies outside the int
			// range.
			get {return Convert.ToInt32(GetLongValue("SourceId"));}
		}

		public DateTime CreateTime
		{
			get {return GetDateTimeValue("DateTime");}
		}

		private object GetValue(string name)
		{
			// Only row 0 is read; a null table, no rows or an unknown column all give null, which
			// the getters turn into defaults.
			if ((_info != null) && (_info.Rows.Count > 0) && (_info.Columns.Contains(name)))
			{
				return Converter.ToString(_info.Rows[0][name]);
			}
			return null;
		}

		private string GetStringValue(string name)
		{
			return Converter.ToString(GetValue(name));
		}

		private long GetLongValue(string name)
		{
			var value = GetValue(name);
			if ((value == null) || ((value is DBNull)))
			{
				return 0;
			}
			return Converter.ToLongInt(value);
		}

		private DateTime GetDateTimeValue(string name)
		{
			var value = GetValue(name);
			if ((value == null) || ((value is DBNull)))
			{
				// A missing time falls back to the current clock, so two reads can return
				// different values.
				return DateTime.Now;
			}
			return Converter.ToDateTime(value);
		}
	}
	#endregion

	#region DragMethodBase
	public abstract class DragMethodBase : IDragMethod
	{
		private readonly Guid _id;
		protected string DefaultCaption { get; set; }
		protected string DefaultDescription { get; set; }
		
		protected DragMethodBase()
		{
			// GetType() reads attributes of the concrete subclass, inherited ones included; only
			// the first match counts, and a missing attribute leaves Guid.Empty or null.
			var attributes = GetType().GetCustomAttributes(typeof(IDAttribute), true);
			if (attributes.Length > 0)
			{
				_id = ((IDAttribute) attributes[0]).ID;
			}
			attributes = GetType().GetCustomAttributes(typeof(CaptionAttribute), true);
			if (attributes.Length > 0)
			{
				DefaultCaption = ((CaptionAttribute) attributes[0]).Caption;
			}
			attributes = GetType().GetCustomAttributes(typeof(DescriptionAttribute), true);
			if (attributes.Length > 0)
			{
				DefaultDescription = ((DescriptionAttribute) attributes[0]).Description;
			}
		}

		public abstract bool Accept(IDragContext dragContext, IDragObject dragObject);
		public abstract bool Execute(IDragContext dragContext, IDragObject dragObject);
		
		public virtual string Caption
		{
			get {return DefaultCaption;}
		}

		public virtual string Description
		{
			get { return DefaultDescription; }
		}

		public virtual Guid Id
		{
			get {return _id;}
		}

		protected virtual void NotifySourceForm(IDragContext dragContext, IDragObject dragObject)
		{
			if ((dragContext.ExtApplication != null) && (dragObject.Info.FormID != Guid.Empty))
			{
				// The cast throws if ExtApplication does not implement IExtensibleForms.
				IPlugInForm[] topForms = ((IExtensibleForms) dragContext.ExtApplication).TopForms;
				if (topForms != null)
				{
					var eventArgs = new PlugInFormEventArgsCode(PlugInFormEventType.NotifyParentForm);
					eventArgs.FormParams["FormID"].AsString = dragObject.Info.FormID.ToString();
					for (var i = 0; i < topForms.Length; i++)
					{
						var control = topForms[i] as IPlugInFormEvents;
						if (control != null)
						{
							control.NotifyPlugInForm(dragContext.PlugInForm, eventArgs);
							// The same event object goes to each form, so the first one that sets
							// Processed stops the rest from being told.
							if (eventArgs.Processed)
							{
								break;
							}
						}
					}
				}
			}
		}
	}
	#endregion
}
