/*
 * Column descriptors for tasks, hidden from COM: notation and comment, and the link type's id,
 * notation, comment and UID. They also cover start and finish dates, the executor's id, type,
 * notation and name, and the status id, notation and name.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(false)]
	public interface IBaseTasks
	{
		PropertyDef Notation
		{
			get;
		}

		PropertyDef Comment
		{
			get;
		}

		PropertyDef LinkTypeID
		{
			get;
		}

		PropertyDef LinkTypeNotation
		{
			get;
		}

		PropertyDef LinkTypeComment
		{
			get;
		}

		PropertyDef LinkTypeUID
		{
			get;
		}

		PropertyDef StartDate
		{
			get;
		}

		PropertyDef FinishDate
		{
			get;
		}

		PropertyDef ExecutorID
		{
			get;
		}

		PropertyDef ExecutorType
		{
			get;
		}

		PropertyDef ExecutorNotation
		{
			get;
		}

		PropertyDef ExecutorName
		{
			get;
		}

		PropertyDef StatusID
		{
			get;
		}

		PropertyDef StatusNotation
		{
			get;
		}

		PropertyDef StatusName
		{
			get;
		}
	}
}
