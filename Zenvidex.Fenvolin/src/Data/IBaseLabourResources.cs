/*
 * COM-visible column descriptors for labour resource rows: object id, sort order, and link type
 * id, notation, comment and UID. They also cover the employee's id and name, standard hours, a
 * comment, and start and finish dates.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(true)]
	public interface IBaseLabourResources
	{
		FieldPropertyDef ObjectID
		{
			get;
		}

		FieldPropertyDef SortOrder
		{
			get;
		}

		FieldPropertyDef LinkTypeID
		{
			get;
		}

		FieldPropertyDef LinkTypeNotation
		{
			get;
		}

		FieldPropertyDef LinkTypeComment
		{
			get;
		}

		FieldPropertyDef LinkTypeUID
		{
			get;
		}

		FieldPropertyDef EmployeeID
		{
			get;
		}

		FieldPropertyDef EmployeeName
		{
			get;
		}

		FieldPropertyDef StandardHours
		{
			get;
		}

		FieldPropertyDef Comment
		{
			get;
		}

		FieldPropertyDef StartDate
		{
			get;
		}

		FieldPropertyDef FinishDate
		{
			get;
		}
	}
}
