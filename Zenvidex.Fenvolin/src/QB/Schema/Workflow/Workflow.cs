/*
 * Each sealed class here describes one table for the query builder. Its constructor first hands
 * the owning query and an alias to TableBase. It then registers every column by name and
 * PropertyType through AddColumn, keeping each returned SourceColumn in a readonly field behind a
 * getter-only property. Each instance is bound to one owner query and one alias. Its set of
 * columns is fixed once construction ends, so query code can reference the same column objects
 * repeatedly.
 */
using System;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Data;
using System.Runtime.InteropServices;
namespace Zenvidex.Fenvolin.QB.Schema.Workflow {
/// <summary>
/// ComVisible(false) keeps this type out of COM exposure; every table class in this file carries
/// the same attribute.
/// </summary>
[ComVisible(false)]
public sealed class LinkedSteps: TableBase{
	/// <summary>
	/// The base constructor runs with owner and alias before the body, so AddColumn always acts on
	/// an initialised TableBase; the four columns are registered in the order written.
	/// </summary>
	public LinkedSteps(SelectQueryBase owner, string alias)
			: base(owner, alias) {
	id=AddColumn("id", PropertyType.Identifier);
	taskID=AddColumn("task_id", PropertyType.Identifier);
	// planned_step_id and finished_step_id are both plain Identifier columns; nothing in this
	// class links them to Steps, so any join must be written by the querying code.
	plannedStepID=AddColumn("planned_step_id", PropertyType.Identifier);
	finishedStepID=AddColumn("finished_step_id", PropertyType.Identifier);
	}
	public SourceColumn ID{
		get { return id; }
	}
	/// <summary>
	/// A readonly field can be assigned only in the constructor, so ID returns the same
	/// SourceColumn object for the whole life of this table instance.
	/// </summary>
	private readonly SourceColumn id;
	public SourceColumn TaskID{
		get { return taskID; }
	}
	private readonly SourceColumn taskID;
	public SourceColumn PlannedStepID{
		get { return plannedStepID; }
	}
	private readonly SourceColumn plannedStepID;
	public SourceColumn FinishedStepID{
		get { return finishedStepID; }
	}
	private readonly SourceColumn finishedStepID;
}
}
namespace Zenvidex.Fenvolin.QB.Schema.Workflow {
[ComVisible(false)]
public sealed class MaterialResources: TableBase{
	/// <summary>
	/// Registers ten columns; the PropertyType given to each AddColumn call is the only type
	/// information this class records for that column.
	/// </summary>
	public MaterialResources(SelectQueryBase owner, string alias)
			: base(owner, alias) {
	id=AddColumn("id", PropertyType.Identifier);
	objectID=AddColumn("object_id", PropertyType.Identifier);
	sortOrder=AddColumn("sort_order", PropertyType.Integer);
	linkTypeID=AddColumn("link_type_id", PropertyType.Identifier);
	nomenclatureID=AddColumn("nomenclature_id", PropertyType.Identifier);
	// quantity is the one Float column here, while sort_order is Integer and the remaining columns
	// except material_resource_type are Identifier.
	quantity=AddColumn("quantity", PropertyType.Float);
	measureID=AddColumn("measure_id", PropertyType.Identifier);
	serialNumberID=AddColumn("serial_number_id", PropertyType.Identifier);
	nomenclatureBatchID=AddColumn("nomenclature_batch_id", PropertyType.Identifier);
	// material_resource_type is registered as Boolean, not Identifier or Integer, so code using
	// MaterialResourceType must treat it as that type.
	materialResourceType=AddColumn("material_resource_type", PropertyType.Boolean);
	}
	public SourceColumn ID{
		get { return id; }
	}
	private readonly SourceColumn id;
	public SourceColumn ObjectID{
		get { return objectID; }
	}
	private readonly SourceColumn objectID;
	public SourceColumn SortOrder{
		get { return sortOrder; }
	}
	private readonly SourceColumn sortOrder;
	public SourceColumn LinkTypeID{
		get { return linkTypeID; }
	}
	private readonly SourceColumn linkTypeID;
	public SourceColumn NomenclatureID{
		get { return nomenclatureID; }
	}
	private readonly SourceColumn nomenclatureID;
	public SourceColumn Quantity{
		get { return quantity; }
	}
	private readonly SourceColumn quantity;
	public SourceColumn MeasureID{
		get { return measureID; }
	}
	private readonly SourceColumn measureID;
	public SourceColumn SerialNumberID{
		get { return serialNumberID; }
	}
	private readonly SourceColumn serialNumberID;
	public SourceColumn NomenclatureBatchID{
		get { return nomenclatureBatchID; }
	}
	private readonly SourceColumn nomenclatureBatchID;
	public SourceColumn MaterialResourceType{
		get { return materialResourceType; }
	}
	private readonly SourceColumn materialResourceType;
}
}
namespace Zenvidex.Fenvolin.QB.Schema.Workflow {
[ComVisible(false)]
public sealed class ObjectTasks: TableBase{
	/// <summary>
	/// Four columns: owner_id and task_id are both Identifier, and sort_order is Integer, matching
	/// the sort_order typing used by the other tables.
	/// </summary>
	public ObjectTasks(SelectQueryBase owner, string alias)
			: base(owner, alias) {
	id=AddColumn("id", PropertyType.Identifier);
	sortOrder=AddColumn("sort_order", PropertyType.Integer);
	ownerID=AddColumn("owner_id", PropertyType.Identifier);
	taskID=AddColumn("task_id", PropertyType.Identifier);
	}
	public SourceColumn ID{
		get { return id; }
	}
	private readonly SourceColumn id;
	public SourceColumn SortOrder{
		get { return sortOrder; }
	}
	private readonly SourceColumn sortOrder;
	public SourceColumn OwnerID{
		get { return ownerID; }
	}
	private readonly SourceColumn ownerID;
	public SourceColumn TaskID{
		get { return taskID; }
	}
	private readonly SourceColumn taskID;
}
}
namespace Zenvidex.Fenvolin.QB.Schema.Workflow {
[ComVisible(false)]
public sealed class Signatures: TableBase{
	/// <summary>
	/// Registers eight columns of four kinds: five Identifier columns, date_signed as DateTime,
	/// signed as Boolean and comment as Text.
	/// </summary>
	public Signatures(SelectQueryBase owner, string alias)
			: base(owner, alias) {
	id=AddColumn("id", PropertyType.Identifier);
	ownerID=AddColumn("owner_id", PropertyType.Identifier);
	employeeID=AddColumn("employee_id", PropertyType.Identifier);
	divisionID=AddColumn("division_id", PropertyType.Identifier);
	roleID=AddColumn("role_id", PropertyType.Identifier);
	dateSigned=AddColumn("date_signed", PropertyType.DateTime);
	signed=AddColumn("signed", PropertyType.Boolean);
	comment=AddColumn("comment", PropertyType.Text);
	}
	public SourceColumn ID{
		get { return id; }
	}
	private readonly SourceColumn id;
	public SourceColumn OwnerID{
		get { return ownerID; }
	}
	private readonly SourceColumn ownerID;
	public SourceColumn EmployeeID{
		get { return employeeID; }
	}
	private readonly SourceColumn employeeID;
	public SourceColumn DivisionID{
		get { return divisionID; }
	}
	private readonly SourceColumn divisionID;
	public SourceColumn RoleID{
		get { return roleID; }
	}
	private readonly SourceColumn roleID;
	public SourceColumn DateSigned{
		get { return dateSigned; }
	}
	private readonly SourceColumn dateSigned;
	public SourceColumn Signed{
		get { return signed; }
	}
	private readonly SourceColumn signed;
	public SourceColumn Comment{
		get { return comment; }
	}
	/// <summary>
	/// As with every field here, comment is set once in the constructor and never replaced.
	/// </summary>
	private readonly SourceColumn comment;
}
}
namespace Zenvidex.Fenvolin.QB.Schema.Workflow {
[ComVisible(false)]
public sealed class States: TableBase{
	/// <summary>
	/// notation, name and uid are all registered as Text; uid is not an Identifier column even
	/// though id is.
	/// </summary>
	public States(SelectQueryBase owner, string alias)
			: base(owner, alias) {
	id=AddColumn("id", PropertyType.Identifier);
	notation=AddColumn("notation", PropertyType.Text);
	name=AddColumn("name", PropertyType.Text);
	sortOrder=AddColumn("sort_order", PropertyType.Integer);
	uid=AddColumn("uid", PropertyType.Text);
	}
	public SourceColumn ID{
		get { return id; }
	}
	private readonly SourceColumn id;
	public SourceColumn Notation{
		get { return notation; }
	}
	private readonly SourceColumn notation;
	public SourceColumn Name{
		get { return name; }
	}
	private readonly SourceColumn name;
	public SourceColumn SortOrder{
		get { return sortOrder; }
	}
	private readonly SourceColumn sortOrder;
	public SourceColumn UID{
		get { return uid; }
	}
	private readonly SourceColumn uid;
}
}
namespace Zenvidex.Fenvolin.QB.Schema.Workflow {
[ComVisible(false)]
public sealed class Steps: TableBase{
	/// <summary>
	/// Twelve columns; measure_id, quantity, nomenclature_batch_id and serial_number_id use the
	/// same names and types as in MaterialResources, though they are registered in a different
	/// order.
	/// </summary>
	public Steps(SelectQueryBase owner, string alias)
			: base(owner, alias) {
	id=AddColumn("id", PropertyType.Identifier);
	taskID=AddColumn("task_id", PropertyType.Identifier);
	sortOrder=AddColumn("sort_order", PropertyType.Integer);
	componentID=AddColumn("component_id", PropertyType.Identifier);
	comment=AddColumn("comment", PropertyType.Text);
	measureID=AddColumn("measure_id", PropertyType.Identifier);
	quantity=AddColumn("quantity", PropertyType.Float);
	nomenclatureBatchID=AddColumn("nomenclature_batch_id", PropertyType.Identifier);
	serialNumberID=AddColumn("serial_number_id", PropertyType.Identifier);
	// start_date and finish_date are both DateTime; this class sets no ordering rule between them.
	startDate=AddColumn("start_date", PropertyType.DateTime);
	finishDate=AddColumn("finish_date", PropertyType.DateTime);
	// step_type is registered as Boolean, the same as material_resource_type in MaterialResources.
	stepType=AddColumn("step_type", PropertyType.Boolean);
	}
	public SourceColumn ID{
		get { return id; }
	}
	private readonly SourceColumn id;
	public SourceColumn TaskID{
		get { return taskID; }
	}
	private readonly SourceColumn taskID;
	public SourceColumn SortOrder{
		get { return sortOrder; }
	}
	private readonly SourceColumn sortOrder;
	public SourceColumn ComponentID{
		get { return componentID; }
	}
	private readonly SourceColumn componentID;
	public SourceColumn Comment{
		get { return comment; }
	}
	private readonly SourceColumn comment;
	public SourceColumn MeasureID{
		get { return measureID; }
	}
	private readonly SourceColumn measureID;
	public SourceColumn Quantity{
		get { return quantity; }
	}
	private readonly SourceColumn quantity;
	public SourceColumn NomenclatureBatchID{
		get { return nomenclatureBatchID; }
	}
	private readonly SourceColumn nomenclatureBatchID;
	public SourceColumn SerialNumberID{
		get { return serialNumberID; }
	}
	private readonly SourceColumn serialNumberID;
	public SourceColumn StartDate{
		get { return startDate; }
	}
	private readonly SourceColumn startDate;
	public SourceColumn FinishDate{
		get { return finishDate; }
	}
	private readonly SourceColumn finishDate;
	public SourceColumn StepType{
		get { return stepType; }
	}
	/// <summary>
	/// stepType is the last column registered by the Steps constructor, so it is the twelfth column
	/// added.
	/// </summary>
	private readonly SourceColumn stepType;
}
}
