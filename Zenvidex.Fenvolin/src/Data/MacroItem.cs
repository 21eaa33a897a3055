/*
 * Holds macro definitions: each Macro row carries a name, comment, method name, parameter type,
 * keyboard shortcut, icon lookup and unique identifier, and Macros loads and saves these rows
 * through fixed SQL. A new Macro receives a fresh GUID string as its UID when it is initialized,
 * while saved rows keep the UID they have. Macros can narrow its select query to macros whose
 * Parameter matches one of a supplied list of strings or is null.
 */
using Zenvidex.Fenvolin.Tools;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(false), Caption("Fenvolin_MacrosName")]
	public sealed class Macro : NamedMultiArrangedObject, IMacro
	{
		/// <summary>
		/// Property objects built once in the constructor, each owned by this row.
		/// </summary>
		private readonly StringFieldProperty uid;
		private readonly StringFieldProperty comment;
		private readonly StringFieldProperty methodName;
		private readonly StringFieldProperty parameter;
		private readonly IntFieldProperty shortcut;
		private readonly LookupFieldProperty imageId;
		private readonly IntFieldProperty imageIndex;
		/// <summary>
		/// Overridden only to attach the ID attributes, and the value comes from the base class.
		/// </summary>
		[IsRequired(), Description("Fenvolin_BaseObjectList_IdentifierDescription"), Caption("Fenvolin_IDSTRING"), ObjectType(SystemObjectTypes.Macros), IsKeyProperty(), PropertyRole(PropertyRole.ID), FieldName("ID")]
		public override IdFieldProperty ID
		{
			get
			{
				return base.ID;
			}
		}
		[Description("Fenvolin_MultiClassifiedObjects_NameDescription"), PropertyRole(PropertyRole.Caption), ImageIndexProperty("ImageIndex"), FieldName("Name"), Caption("Fenvolin_Name"), IsRequired(), PropertyAccess(PropertyAccess.InsertEdit)]
		public override StringFieldProperty Name
		{
			get
			{
				return base.Name;
			}
		}
		/// <summary>
		/// Marked with insert access, and it is filled from a new GUID in InitializeInternal.
		/// </summary>
		[PropertyAccess(PropertyAccess.Insert), Caption("Fenvolin_ObjectParameters_UniqueIdentifier"), Description("Fenvolin_ReportTemplates_UIDDescription"), IsRequired(), FieldName("UID")]
		public StringFieldProperty UID
		{
			get
			{
				return this.uid;
			}
		}
		[PropertyAccess(PropertyAccess.InsertEdit), PropertyRole(PropertyRole.Caption), Caption("Fenvolin_Comment"), Description("Fenvolin_Macros_CommentDescription"), FieldName("Comment")]
		public StringFieldProperty Comment
		{
			get
			{
				return this.comment;
			}
		}
		[Description("Fenvolin_Macros_MacroMethodNameDescription"), PropertyRole(PropertyRole.Caption), PropertyAccess(PropertyAccess.InsertEdit), Caption("Fenvolin_Macros_MacroMethodName"), IsRequired(), FieldName("MethodName")]
		public StringFieldProperty MethodName
		{
			get
			{
				return this.methodName;
			}
		}
		[PropertyAccess(PropertyAccess.InsertEdit), PropertyRole(PropertyRole.Caption), Description("Fenvolin_Macros_ParamTypeNameDescription"), Caption("Fenvolin_Macros_ParamTypeName"), IsRequired(), FieldName("Parameter")]
		public StringFieldProperty Parameter
		{
			get
			{
				return this.parameter;
			}
		}
		/// <summary>
		/// Stored as an integer that defaults to 0 and is shown through the "shortcut" custom
		/// format.
		/// </summary>
		[PropertyRole(PropertyRole.Default), CustomFormat("shortcut", "Zenvidex.Fenvolin.Forms.ShortCutProvider"), Caption("Fenvolin_Macros_Shortcut"), Description("Fenvolin_Macros_ShortcutDescription"), PropertyAccess(PropertyAccess.InsertEdit), PropertyDataType(PropertyType.Shortcut), DefaultValue(0), FieldName("Shortcut")]
		public IntFieldProperty Shortcut
		{
			get
			{
				return this.shortcut;
			}
		}
		/// <summary>
		/// The FieldMapping pairs tie ImageIndex and ImageID to the Number and ID of the picked
		/// Icons row, and the value is stored in the IconID column.
		/// </summary>
		[FieldName("IconID"), DisplayProperty("ImageIndex"), FieldMapping("ImageIndex", "Number"), FieldMapping("ImageID", "ID"), Caption("Fenvolin_ObjectTypes_Image"), Description("Fenvolin_ObjectTypes_ImageDescription"), BizObjectListType(typeof(Icons)), ObjectType(SystemObjectTypes.Icons), PropertyAccess(PropertyAccess.InsertEdit)]
		public LookupFieldProperty ImageID
		{
			get
			{
				return this.imageId;
			}
		}
		[PropertyRole(PropertyRole.ImageIndex), Caption("Fenvolin_Icons_Icon"), FieldName("ImageIndex"), Description("Fenvolin_ObjectTypes_ImageIndexDescription"), AllowFiltering(false)]
		public IntFieldProperty ImageIndex
		{
			get
			{
				return this.imageIndex;
			}
		}
		public Macro()
		{
			this.comment = new StringFieldProperty(this);
			this.methodName = new StringFieldProperty(this);
			this.shortcut = new IntFieldProperty(this);
			this.imageId = new LookupFieldProperty(this);
			this.imageIndex = new IntFieldProperty(this);
			this.parameter = new StringFieldProperty(this);
			this.uid = new StringFieldProperty(this);
		}
		/// <summary>
		/// Base initialization runs first. After that, only new items get a UID from
		/// Guid.NewGuid().ToString(), a 36-character hyphenated string, so initializing a saved
		/// macro never replaces its identifier.
		/// </summary>
		protected internal override void InitializeInternal()
		{
			base.InitializeInternal();
			if (this.IsNewItem)
			{
				this.UID.DirectValue = Guid.NewGuid().ToString();
			}
		}
	}
	/// <summary>
	/// List of Macro rows read from the QB.Views.Macros source. The FieldPropertyDef accessors look
	/// up column definitions by name and cast them.
	/// </summary>
	[Caption("Fenvolin_MacrosName"), ObjectType(SystemObjectTypes.Macros), DataSource(QB.Views.Macros), ComVisible(false), Param("AvailableTypes", ParamType.Unknown, null)]
	public sealed class Macros : NamedMultiArrangedObjects<Macro>, IMacros
	{
		public FieldPropertyDef Comment
		{
			get
			{
				return (FieldPropertyDef)base.PropertyDefs["Comment"];
			}
		}
		public FieldPropertyDef Shortcut
		{
			get
			{
				return (FieldPropertyDef)base.PropertyDefs["Shortcut"];
			}
		}
		public FieldPropertyDef IconID
		{
			get
			{
				return (FieldPropertyDef)base.PropertyDefs["IconID"];
			}
		}
		public FieldPropertyDef ImageIndex
		{
			get
			{
				return (FieldPropertyDef)base.PropertyDefs["ImageIndex"];
			}
		}
		public FieldPropertyDef Parameter
		{
			get
			{
				return (FieldPropertyDef)base.PropertyDefs["Parameter"];
			}
		}
		public FieldPropertyDef UID
		{
			get
			{
				return (FieldPropertyDef)base.PropertyDefs["UID"];
			}
		}
		public FieldPropertyDef FullFolderPath
		{
			get
			{
				return (FieldPropertyDef)base.PropertyDefs["FullFolderPath"];
			}
		}
		public FieldPropertyDef MethodName
		{
			get
			{
				return (FieldPropertyDef)base.PropertyDefs["MethodName"];
			}
		}
		public FieldPropertyDef FolderID
		{
			get
			{
				return (FieldPropertyDef)base.PropertyDefs["FolderID"];
			}
		}
		public FieldPropertyDef FolderName
		{
			get
			{
				return (FieldPropertyDef)base.PropertyDefs["FolderName"];
			}
		}
		public FieldPropertyDef DeleteFolder
		{
			get
			{
				return (FieldPropertyDef)base.PropertyDefs["DeleteFolder"];
			}
		}
		public FieldPropertyDef ImageID
		{
			get
			{
				return (FieldPropertyDef)base.PropertyDefs["ImageID"];
			}
		}
		/// <summary>
		/// Insert and update write every stored column, including ParentID, RowChangeID and
		/// MultilingualName, and update finds the row by ID.
		/// </summary>
		protected override void Created()
		{
			base.Created();
			this.InsertSQL = ("INSERT INTO `vMacros`(`ID`, `ParentID`, `RowChangeID`, `Name`, `Comment`, `MethodName`, `Parameter`, `Shortcut`, `MultilingualName`, `IconID`, `UID`) VALUES(:`ID`,:`ParentID`,:`RowChangeID`,:`Name`,:`Comment`,:`MethodName`,:`Parameter`,:`Shortcut`,:`MultilingualName`,:`IconID`,:`UID`)");
			this.UpdateSQL = ("UPDATE `vMacros` SET \r\n`ParentID` = :`ParentID`, \r\n`RowChangeID` = :`RowChangeID`, \r\n`Name` = :`Name`, \r\n`Comment` = :`Comment`, \r\n`MethodName` = :`MethodName`, \r\n`Parameter` = :`Parameter`, \r\n`Shortcut` = :`Shortcut`, \r\n`MultilingualName` = :`MultilingualName`, \r\n`IconID` = :`IconID`, \r\n`UID` = :`UID`\r\nWHERE `ID` = :`ID`");
		}
		/// <summary>
		/// Adds a filter on top of the base query only when the parameter named by
		/// Const.vSysDocFilesFolderName holds a StringCollection. A null value leaves the query
		/// unfiltered, and a value of any other type makes the cast throw.
		/// </summary>
		protected override void BuildQuery()
		{
			base.BuildQuery();
			StringCollection stringCollection = (StringCollection)base.Params[Const.vSysDocFilesFolderName].Value;
			if (stringCollection != null)
			{
				// Builds one OR group, so for {"A","B"} it reads Parameter = 'A' OR Parameter =
				// 'B' OR Parameter IS NULL, and then ANDs that group with the base conditions. An
				// empty collection keeps only the macros whose Parameter is null.
				QB.Condition condition = new QB.Condition();
				for (int i = 0; i < stringCollection.Count; i++)
				{
					condition.OrEqualTo(base.SelectSqlQuery.FirstQuery.Columns["Parameter"].SourceColumn, stringCollection[i]);
				}
				condition.OrIsNull(base.SelectSqlQuery.FirstQuery.Columns["Parameter"].SourceColumn);
				base.SelectSqlQuery.FirstQuery.Where.And(new QB.Condition[]
				{
					condition
				});
			}
		}
	}
}
