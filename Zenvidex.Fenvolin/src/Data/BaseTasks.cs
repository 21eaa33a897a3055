/*
 * Defines, for a list of task objects, named shortcuts to the property definitions of its columns:
 * notation and comment, link type, start and finish dates, executor and status. Each accessor
 * looks its definition up by name in the PropertyDefs table inherited from MultiArrangedObjects,
 * so the list keeps no state of its own and its ordering behaviour comes from that base.
 */
namespace Zenvidex.Fenvolin.Data
{
	using System.ComponentModel.Design;
	using System.Web;
	using System.Windows.Forms;
	using Zenvidex.Fenvolin.Tools;
	using System.Diagnostics;
	using System.Runtime.InteropServices;
	/// <summary>
	/// Concrete task lists derive from this with their own task type, which must be a BaseTask with
	/// a public parameterless constructor.
	/// </summary>
	[ComVisible(false)]
	public abstract class BaseTasks<T> : MultiArrangedObjects<T>, IBaseTasks where T : BaseTask, new()
	{
		/// <summary>
		/// Every accessor does a fresh lookup rather than returning a cached field, so each string
		/// key must match the name under which the definition is registered in PropertyDefs.
		/// </summary>
		public Zenvidex.Fenvolin.Data.PropertyDef Notation
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return PropertyDefs[ @"Notation" ];
			}
		}
		public Zenvidex.Fenvolin.Data.PropertyDef Comment
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return PropertyDefs[ @"Comment" ];
			}
		}
		/// <summary>
		/// The LinkType, Executor and Status groups each expose an ID plus its text columns, read
		/// by name like the rest.
		/// </summary>
		public Zenvidex.Fenvolin.Data.PropertyDef LinkTypeID
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return PropertyDefs[ @"LinkTypeID" ];
			}
		}
		public Zenvidex.Fenvolin.Data.PropertyDef LinkTypeNotation
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return PropertyDefs[ @"LinkTypeNotation" ];
			}
		}
		public Zenvidex.Fenvolin.Data.PropertyDef LinkTypeComment
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return PropertyDefs[ @"LinkTypeComment" ];
			}
		}
		public Zenvidex.Fenvolin.Data.PropertyDef LinkTypeUID
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return PropertyDefs[ @"LinkTypeUID" ];
			}
		}
		public Zenvidex.Fenvolin.Data.PropertyDef StartDate
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return PropertyDefs[ @"StartDate" ];
			}
		}
		public Zenvidex.Fenvolin.Data.PropertyDef FinishDate
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return PropertyDefs[ @"FinishDate" ];
			}
		}
		public Zenvidex.Fenvolin.Data.PropertyDef ExecutorID
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return PropertyDefs[ @"ExecutorID" ];
			}
		}
		public Zenvidex.Fenvolin.Data.PropertyDef ExecutorType
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return PropertyDefs[ @"ExecutorType" ];
			}
		}
		public Zenvidex.Fenvolin.Data.PropertyDef ExecutorNotation
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return PropertyDefs[ @"ExecutorNotation" ];
			}
		}
		public Zenvidex.Fenvolin.Data.PropertyDef ExecutorName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return PropertyDefs[ @"ExecutorName" ];
			}
		}
		public Zenvidex.Fenvolin.Data.PropertyDef StatusID
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return PropertyDefs[ @"StatusID" ];
			}
		}
		public Zenvidex.Fenvolin.Data.PropertyDef StatusNotation
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return PropertyDefs[ @"StatusNotation" ];
			}
		}
		public Zenvidex.Fenvolin.Data.PropertyDef StatusName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return PropertyDefs[ @"StatusName" ];
			}
		}
		/// <summary>
		/// Protected so that only derived lists can be created.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		protected BaseTasks()
		{
		}
	}
}
