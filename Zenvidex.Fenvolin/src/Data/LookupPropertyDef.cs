/*
 * Describes a lookup property: the list type of business objects it draws from, its refresh query,
 * a quick mode, and whether the lookup depends on the current record. Attribute processing first
 * resets every value to its attribute's default. Each recognised attribute then overwrites one
 * field, and other attributes go to the base class. Setters run the owner's checks before
 * assigning, so a value changes only when those checks pass.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Data
{
	[SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
	[ComVisible(false)]
	public class LookupPropertyDef : IdFieldPropertyDef
	{
		public LookupPropertyDef(PropertyDefList owner, bool isDynamic)
			: base(owner, isDynamic)
		{
		}
		
		/* 
		* BizObjectListType property
		*/
		
		public Type BizObjectListType
		{
			get { return _bizObjectListType; }
			set
			{
				CheckSystem();
				CheckDynamic();
				_bizObjectListType = value;
			}
		}
		
		
		/* 
		* RefreshSQL property
		*/
		
		internal string RefreshSQL
		{
			get { return _refreshSQL; }
			set
			{
				CheckDynamic();
				this.Owner.CheckDynamicPropertyOperationsAllowed();
				_refreshSQL = value;
			}
		}

		public SelectQuery RefreshSqlQuery
		{
			get
			{
				return _refreshQuery;
			}
			set
			{
				CheckSystem();
				CheckDynamic();
				_refreshQuery = value;
				// Keeps the query and its text together. The value must not be null, because
				// ToString is called on it. Setting RefreshSQL later changes only the text, not
				// the stored query.
				_refreshSQL = value.ToString();
			}
		}

		/* 
		* QuickMode property
		*/
		
		internal QuickModeType QuickMode
		{
			get { return _quickMode; }
			set
			{
				CheckDynamic();
				this.Owner.CheckDynamicPropertyOperationsAllowed();
				_quickMode = value;
			}
		}
		
		
		/* 
		* Attributes processing
		*/
		
		protected override void PreprocessAttributes()
		{
			base.PreprocessAttributes();
			// Resetting to defaults here means a value missing from the attributes doesn't keep an
			// earlier one.
			_refreshSQL = RefreshSQLAttribute.DefaultValue;
			_bizObjectListType = BaseBizObjectListTypeAttribute.DefaultValue;
			_quickMode = QuickModeAttribute.DefaultValue;
			_depends = DependsOnCurrentRecordAttribute.DefaultValue;
		}

		/// <summary>
		/// There is no setter, so only the DependsOnCurrentRecord attribute changes this value.
		/// </summary>
		public bool LookupBizObjectListDependsOnCurrentRecord
		{
			get
			{
				return _depends;
			}
		}

		protected override void ProcessAttribute(CustomAttribute attr, bool classAttribute)
		{
			switch (attr.ID)
			{
				case CustomAttributeID.RefreshSQL:
					_refreshSQL = ((RefreshSQLAttribute)attr).SQL;
					break;
					
				case CustomAttributeID.BizObjectListType:
					_bizObjectListType = ((BizObjectListTypeAttribute)attr).Type;
					break;
					
				case CustomAttributeID.QuickMode:
					_quickMode = ((QuickModeAttribute)attr).QuickMode;
					break;

				case CustomAttributeID.DependsOnCurrentRecord:
					_depends = ((DependsOnCurrentRecordAttribute)attr).Depends;
					break;

				default:
					base.ProcessAttribute(attr, classAttribute);
					break;
			}
		}
			
		
		private Type _bizObjectListType;
		private string _refreshSQL;
		private SelectQuery _refreshQuery;
		private QuickModeType _quickMode;
		private bool _depends;
	}
}
