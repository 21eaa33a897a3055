/*
 * Binds macros to form events: each MacroEvent row holds an event type, the chosen macro's name,
 * id and method, and a priority. MacroEvents loads the rows for one form and writes changes back
 * through fixed SQL statements. Reordering first asks AllowMove, then Move runs a stored procedure
 * on the server and refreshes the owning list so that Index reflects the new order.
 * EventTypeFormatProvider is named by the CustomFormat attribute on EventType and turns the stored
 * integer into translated display text.
 */
using Zenvidex.Fenvolin.Tools;
using System;
using Newtonsoft.Json;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(false)]
	public sealed class MacroEvent : DataObject, IMacroEvent, ISupportOrdering
	{
		/// <summary>
		/// Each field is a property object created in the constructor with this row as its owner,
		/// and it stays the same instance for the row's lifetime because it is readonly.
		/// </summary>
		private readonly IdentityFieldProperty id;
		private readonly MacroEventTypeProperty eventType;
		private readonly StringFieldProperty macroName;
		private readonly LookupFieldProperty macroId;
		private readonly StringFieldProperty methodName;
		private readonly SmallIntFieldProperty priority;
		[PropertyRole(PropertyRole.ID), PropertyAccess(PropertyAccess.Insert), ObjectType(SystemObjectTypes.MacroEvents), Generator("object_gen"), Caption("Fenvolin_IDSTRING"), Description("Fenvolin_IDSTRING"), FieldName("ID"), IsKeyProperty(), IsRequired()]
		public IdentityFieldProperty ID
		{
			get
			{
				return this.id;
			}
		}
		[PropertyAccess(PropertyAccess.InsertEdit), CustomFormat("EventType", "Zenvidex.Fenvolin.EventTypeFormatProvider"), Caption("Fenvolin_Events_EventType"), Description("Fenvolin_Events_EventTypeDescription"), FieldName("EventType"), PropertyRole(PropertyRole.Default), IsRequired()]
		public MacroEventTypeProperty EventType
		{
			get
			{
				return this.eventType;
			}
		}
		[PropertyRole(PropertyRole.Caption), FieldName("MacroName"), Caption("Fenvolin_Name"), PropertyAccess(PropertyAccess.InsertEdit), Description("Fenvolin_CustomizeForms_MacroNameDescription"), IsRequired()]
		public StringFieldProperty MacroName
		{
			get
			{
				return this.macroName;
			}
		}
		/// <summary>
		/// The FieldMapping pairs tie MacroName, MethodName and MacroID to the Name, MethodName and
		/// ID of the picked Macros row, and DisplayProperty shows the macro's name in place of its
		/// id.
		/// </summary>
		[Caption("Fenvolin_ObjectID"), PropertyAccess(PropertyAccess.InsertEdit), DisplayProperty("MacroName"), IsKeyProperty(), BizObjectListType(typeof(Macros)), ObjectType(SystemObjectTypes.Macros), PropertyRole(PropertyRole.ID), IsRequired(), FieldMapping("MacroName", "Name"), FieldMapping("MethodName", "MethodName"), FieldMapping("MacroID", "ID"), FieldName("MacroId"), Description("Fenvolin_ObjectID")]
		public LookupFieldProperty MacroID
		{
			get
			{
				return this.macroId;
			}
		}
		[FieldName("MethodName"), PropertyAccess(PropertyAccess.InsertEdit), Description("Fenvolin_Macros_MacroMethodNameDescription"), Caption("Fenvolin_Macros_MacroMethodName"), IsRequired(), PropertyRole(PropertyRole.Caption)]
		public StringFieldProperty MethodName
		{
			get
			{
				return this.methodName;
			}
		}
		[Description("Fenvolin_Events_PriorityDescription"), Caption("Fenvolin_Events_Priority"), FieldName("Priority"), IsRequired(), PropertyAccess(PropertyAccess.InsertEdit)]
		public SmallIntFieldProperty Priority
		{
			get
			{
				return this.priority;
			}
		}
		public MacroEvent()
		{
			this.id = new IdentityFieldProperty(this);
			this.eventType = new MacroEventTypeProperty(this);
			this.macroName = new StringFieldProperty(this);
			this.macroId = new LookupFieldProperty(this);
			this.methodName = new StringFieldProperty(this);
			this.priority = new SmallIntFieldProperty(this);
		}
		/// <summary>
		/// Runs the named procedure with the row's ID as a long. New rows are rejected with
		/// NotSupportedException before any query runs.
		/// </summary>
		private void Move(string procName)
		{
			if (this.IsNewItem)
			{
				throw new NotSupportedException();
			}
			KeyValueList keyValueList = this.Application.ProcQuery(procName, true, new object[]
			{
				SR.Fenvolin_ID,
				this.ID.AsLongInt
			});
			// The owner is refreshed only when the procedure returned at least one value and its
			// "result" converts to true; otherwise the list is left as it was loaded.
			if (keyValueList.Count > 0 && Converter.ToBoolean(keyValueList["result"].Value))
			{
				this.Owner.Refresh();
			}
		}
		/// <summary>
		/// AllowMove is checked first, so a move past either end, or any direction other than Up or
		/// Down, throws NotSupportedException, and the default case is therefore never reached.
		/// </summary>
		public void Move(MoveDirection direction)
		{
			if (!this.AllowMove(direction))
			{
				throw new NotSupportedException();
			}
			switch (direction)
			{
			case MoveDirection.Up:
				this.Move("op_movemacroeventup");
				return;
			case MoveDirection.Down:
				this.Move("op_movemacroeventdown");
				return;
			default:
				return;
			}
		}
		/// <summary>
		/// Bounds come from the row's Index in its owner. With three rows, index 0 cannot move up,
		/// and index 2 cannot move down because 2 &lt; 3 - 1 is false.
		/// </summary>
		public bool AllowMove(MoveDirection direction)
		{
			switch (direction)
			{
			case MoveDirection.Up:
				return this.Index > 0;
			case MoveDirection.Down:
				return this.Index < this.Owner.Count - 1;
			default:
				return false;
			}
		}
	}
	/// <summary>
	/// Loads MacroEvent rows and supplies their insert, update and delete statements. The class
	/// also declares the FormType and FormInstance parameters.
	/// </summary>
	[ComVisible(false), Param("FormType", ParamType.String, null), Param("FormInstance", ParamType.Object, null)]
	public sealed class MacroEvents : DataObjectList<MacroEvent>, IMacroEvents
	{
		public FieldPropertyDef ID
		{
			get
			{
				return (FieldPropertyDef)base.PropertyDefs[Const.vSysDocFilesID];
			}
		}
		public FieldPropertyDef EventType
		{
			get
			{
				return (FieldPropertyDef)base.PropertyDefs["EventType"];
			}
		}
		public FieldPropertyDef MacroId
		{
			get
			{
				return (FieldPropertyDef)base.PropertyDefs["MacroId"];
			}
		}
		public FieldPropertyDef MethodName
		{
			get
			{
				return (FieldPropertyDef)base.PropertyDefs["MethodName"];
			}
		}
		public FieldPropertyDef MacroName
		{
			get
			{
				return (FieldPropertyDef)base.PropertyDefs["MacroName"];
			}
		}
		public FieldPropertyDef FormName
		{
			get
			{
				return (FieldPropertyDef)base.PropertyDefs["FormName"];
			}
		}
		public FieldPropertyDef Priority
		{
			get
			{
				return (FieldPropertyDef)base.PropertyDefs["Priority"];
			}
		}
		/// <summary>
		/// Update and delete locate the row by ID, and the other columns are bound to the named
		/// parameters prefixed with a colon.
		/// </summary>
		protected override void Created()
		{
			base.Created();
			this.InsertSQL = ("INSERT INTO `vMacroEvents`(`ID`, `FormName`, `EventType`, `MacroId`, `MacroName`, `MethodName`, `Priority`) VALUES(:`ID`,:`FormName`,:`EventType`,:`MacroId`,:`MacroName`,:`MethodName`,:`Priority`)");
			this.UpdateSQL = ("UPDATE `vMacroEvents` SET \r\n`FormName` = :`FormName`, \r\n`EventType` = :`EventType`, \r\n`MacroId` = :`MacroId`, \r\n`MacroName` = :`MacroName`, \r\n`MethodName` = :`MethodName`, \r\n`Priority` = :`Priority`\r\nWHERE `ID` = :`ID`");
			this.DeleteSQL = ("DELETE FROM `vMacroEvents` WHERE `ID` = :`ID`");
		}
		/// <summary>
		/// Builds two queries. The select query reads every column of the MacroEvents view where
		/// FormName equals the text parameter named by Const.Fenvolin_FormInstance, and the refresh
		/// query reads a single row by ID.
		/// </summary>
		protected override void BuildQuery()
		{
			base.BuildQuery();
			this.SelectSqlQuery = QB.SqlQuery.CreateWithQuery();
			QB.Schema.Views.MacroEvents macroEvents = this.SelectSqlQuery.FirstQuery.From.AddView<QB.Schema.Views.MacroEvents>(null);
			this.SelectSqlQuery.FirstQuery.Columns.AddAllColumns(macroEvents);
			QB.QueryParameter queryParameter = this.SelectSqlQuery.Parameters.Add(Const.Fenvolin_FormInstance, PropertyType.Text);
			this.SelectSqlQuery.FirstQuery.Where.EqualTo(queryParameter, macroEvents.FormName);
			// The query is cloned so that clearing the where clause and adding the ID parameter
			// leave the select query untouched, while the refresh query keeps the same view and
			// columns.
			QB.SqlQuery sqlQuery = this.SelectSqlQuery.Clone();
			sqlQuery.FirstQuery.Where.Clear();
			QB.QueryParameter idParameter = sqlQuery.Parameters.Add(Const.vSysDocFilesID, PropertyType.Identifier);
			sqlQuery.FirstQuery.Where.EqualTo(idParameter, sqlQuery.FirstQuery.From[0].Columns[Const.vSysDocFilesID]);
			this.RefreshSqlQuery = sqlQuery;
		}
	}
	[ComVisible(false)]
	public class EventTypeFormatProvider : IFormatProvider, ICustomFormatter
	{
		/// <summary>
		/// Returning itself only for ICustomFormatter routes standard formatting calls to Format,
		/// and any other request gets null.
		/// </summary>
		public object GetFormat(Type formatType)
		{
			if (formatType == typeof(ICustomFormatter))
			{
				return this;
			}
			return null;
		}
		/// <summary>
		/// Handles only the "EventType" format. The argument is converted with Convert.ToInt32,
		/// cast to MacroEventType, mapped to a resource key and passed to TranslateHelper.GetValue.
		/// An enum value with no case leaves the key null, and any other format string returns
		/// null.
		/// </summary>
		public string Format(string format, object arg, IFormatProvider formatProvider)
		{
			if (format == "EventType")
			{
				MacroEventType macroEventType = (MacroEventType)Convert.ToInt32(arg);
				string empty = null;
				switch (macroEventType)
				{
				case MacroEventType.DataSourceClosed:
					empty = Const.Fenvolin_Events_OnSourceClose;
					break;
				case MacroEventType.DataSourceDeleted:
					empty = Const.Fenvolin_Events_OnSourceDelete;
					break;
				case MacroEventType.DataSourceClosing:
					empty = Const.Fenvolin_Events_OnSourceCloseQuery;
					break;
				case MacroEventType.DataSourceDeleting:
					empty = Const.Fenvolin_Events_OnSourceDeleteQuery;
					break;
				case MacroEventType.DataSourceOpen:
					empty = Const.Fenvolin_Events_OnSourceOpen;
					break;
				case MacroEventType.DataSourceOpening:
					empty = Const.Fenvolin_Events_OnSourceOpening;
					break;
				case MacroEventType.DataSourcePrepared:
					empty = Const.Fenvolin_BeforeCalculateProperties;
					break;
				case MacroEventType.DataSourcePreparing:
					empty = Const.Fenvolin_AfterCalcProperties;
					break;
				case MacroEventType.DataSourceSaved:
					empty = Const.Fenvolin_Events_AfterSaveData;
					break;
				case MacroEventType.DataSourceSaving:
					empty = Const.Fenvolin_Events_BeforeSaveData;
					break;
				case MacroEventType.DataFormAddViewerSource:
					empty = Const.Fenvolin_Events_DataFormAddViewerSource;
					break;
				}
				return TranslateHelper.GetValue(empty);
			}
			return null;
		}
	}
}
