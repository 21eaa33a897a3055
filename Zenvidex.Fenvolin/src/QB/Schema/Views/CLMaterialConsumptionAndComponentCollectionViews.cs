/*
 * Declares two sealed query-builder view types whose instances hand out typed column handles for
 * select queries and for indexing result rows. Each constructor passes the owning query and alias
 * to ViewBase and calls the access tracer. It then registers every column once through AddColumn,
 * with a name string and a PropertyType, and keeps the returned handle in a readonly field. The
 * public properties only return those stored handles, so callers add a view through From.AddView
 * and then read rows with its properties, as the class examples show. The two types share no
 * state, and each instance holds its own handles for the query and alias it was built with.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	#region Zenvidex.Fenvolin.Data.CLMaterialConsumptions

	/// <summary>
	/// Represents Zenvidex.Fenvolin.Data.CLMaterialConsumptions view.
	/// </summary>
	/// <example>
	/// <code>
	/// QueryBase query = new QueryBase();
	/// 
	/// var clMaterialConsumptions = query.From.AddView&lt;CLMaterialConsumptions&gt;();
	/// 
	/// var qr = query.Execute(db);
	/// 
	/// foreach (var row in qr)
	/// {
	///     Console.WriteLine("ID： " + row[clMaterialConsumptions.ID]);
	///     Console.WriteLine("ClSpecificationID： " + row[clMaterialConsumptions.ClSpecificationID]);
	///     Console.WriteLine("ResourceMeasureID： " + row[clMaterialConsumptions.ResourceMeasureID]);
	///     Console.WriteLine("ResourceQuantity： " + row[clMaterialConsumptions.ResourceQuantity]);
	///     Console.WriteLine("NomenclatureID： " + row[clMaterialConsumptions.NomenclatureID]);
	///     Console.WriteLine("MeasureID： " + row[clMaterialConsumptions.MeasureID]);
	///     Console.WriteLine("Quantity： " + row[clMaterialConsumptions.Quantity]);
	///     Console.WriteLine("NomenclatureBatchID： " + row[clMaterialConsumptions.NomenclatureBatchID]);
	///     Console.WriteLine("SerialNumberID： " + row[clMaterialConsumptions.SerialNumberID]);
	///     Console.WriteLine("Comment： " + row[clMaterialConsumptions.Comment]);
	///     Console.WriteLine("NomenclatureNotation： " + row[clMaterialConsumptions.NomenclatureNotation]);
	///     Console.WriteLine("NomenclatureName： " + row[clMaterialConsumptions.NomenclatureName]);
	///     Console.WriteLine("MeasureNotation： " + row[clMaterialConsumptions.MeasureNotation]);
	///     Console.WriteLine("MeasureName： " + row[clMaterialConsumptions.MeasureName]);
	///     Console.WriteLine("ResourceMeasureNotation： " + row[clMaterialConsumptions.ResourceMeasureNotation]);
	///     Console.WriteLine("ResourceMeasureName： " + row[clMaterialConsumptions.ResourceMeasureName]);
	///     Console.WriteLine("BatchNumber： " + row[clMaterialConsumptions.BatchNumber]);
	///     Console.WriteLine("BatchComment： " + row[clMaterialConsumptions.BatchComment]);
	///     Console.WriteLine("SerialNumber： " + row[clMaterialConsumptions.SerialNumber]);
	///     Console.WriteLine("SerialNumberComment： " + row[clMaterialConsumptions.SerialNumberComment]);
	/// }
	/// </code>
	/// </example>

	[ViewId(Zenvidex.Fenvolin.QB.Views.CLMaterialConsumptions)]
	[ComVisible(false)]
	public sealed class CLMaterialConsumptions : ViewBase
	{

		/// <summary>
		/// Twenty readonly handles, one per column of this view. Only the constructor can assign
		/// them, so a property returns, for the whole life of the instance, the handle created when
		/// it was built.
		/// </summary>
		private readonly SourceColumn _iD;
		private readonly SourceColumn _clSpecificationID;
		private readonly SourceColumn _resourceMeasureID;
		/// <summary>
		/// ResourceQuantity and Quantity are the only Float columns of this view. Of the rest,
		/// seven are Identifier and eleven are Text, so 2 + 7 + 11 = 20 fields.
		/// </summary>
		private readonly SourceColumn _resourceQuantity;
		private readonly SourceColumn _nomenclatureID;
		private readonly SourceColumn _measureID;
		private readonly SourceColumn _quantity;
		/// <summary>
		/// NomenclatureBatchID and SerialNumberID are plain Identifier handles like the other ID
		/// fields, and their text columns are declared further down.
		/// </summary>
		private readonly SourceColumn _nomenclatureBatchID;
		private readonly SourceColumn _serialNumberID;
		private readonly SourceColumn _comment;
		private readonly SourceColumn _nomenclatureNotation;
		private readonly SourceColumn _nomenclatureName;
		private readonly SourceColumn _measureNotation;
		private readonly SourceColumn _measureName;
		private readonly SourceColumn _resourceMeasureNotation;
		private readonly SourceColumn _resourceMeasureName;
		private readonly SourceColumn _batchNumber;
		private readonly SourceColumn _batchComment;
		private readonly SourceColumn _serialNumber;
		private readonly SourceColumn _serialNumberComment;

		/// <summary>
		/// NoInlining keeps the constructor as its own frame rather than letting the JIT fold it
		/// into the caller. Obsolete makes a direct new produce a compiler warning that points to
		/// From.AddView&lt;T&gt;(alias), the route the examples use. The base call receives owner
		/// and alias before any column is added.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public CLMaterialConsumptions(SelectQueryBase owner, string alias) : base(owner, alias) {
			// Comes first in the body, right after the base constructor, so it has already run
			// before the first AddColumn call and before any failure in one of them.
			global::Zenvidex.Fenvolin.Core.AccessTracer.Trace();

			// Each call pairs a column name string with its PropertyType and stores the result in
			// the matching field. The name is a plain string, so a renamed view column needs this
			// literal changed by hand, and the compiler checks only the field and property names.
			_iD = AddColumn("ID", PropertyType.Identifier);
			_clSpecificationID = AddColumn("ClSpecificationID", PropertyType.Identifier);
			_resourceMeasureID = AddColumn("ResourceMeasureID", PropertyType.Identifier);
			// ResourceQuantity is typed Float, the same as Quantity below, while the measure it
			// refers to, ResourceMeasureID above, is an Identifier.
			_resourceQuantity = AddColumn("ResourceQuantity", PropertyType.Float);
			_nomenclatureID = AddColumn("NomenclatureID", PropertyType.Identifier);
			_measureID = AddColumn("MeasureID", PropertyType.Identifier);
			// Quantity is registered apart from ResourceQuantity with its own Float handle, so
			// both values can be selected and read from the same row. Each has its own measure
			// column, MeasureID and ResourceMeasureID.
			_quantity = AddColumn("Quantity", PropertyType.Float);
			_nomenclatureBatchID = AddColumn("NomenclatureBatchID", PropertyType.Identifier);
			_serialNumberID = AddColumn("SerialNumberID", PropertyType.Identifier);
			// From here to the end of the constructor every column is Text. That covers the
			// comment and the codes and names carried next to the ID columns registered above.
			_comment = AddColumn("Comment", PropertyType.Text);
			_nomenclatureNotation = AddColumn("NomenclatureNotation", PropertyType.Text);
			_nomenclatureName = AddColumn("NomenclatureName", PropertyType.Text);
			_measureNotation = AddColumn("MeasureNotation", PropertyType.Text);
			_measureName = AddColumn("MeasureName", PropertyType.Text);
			_resourceMeasureNotation = AddColumn("ResourceMeasureNotation", PropertyType.Text);
			_resourceMeasureName = AddColumn("ResourceMeasureName", PropertyType.Text);
			// BatchNumber and BatchComment are named to match NomenclatureBatchID, and
			// SerialNumber and SerialNumberComment to match SerialNumberID. All four are Text.
			_batchNumber = AddColumn("BatchNumber", PropertyType.Text);
			_batchComment = AddColumn("BatchComment", PropertyType.Text);
			_serialNumber = AddColumn("SerialNumber", PropertyType.Text);
			_serialNumberComment = AddColumn("SerialNumberComment", PropertyType.Text);
		}

		/// <summary>
		/// 主键<para/>
		/// Gets the Zenvidex.Fenvolin.Data.CLMaterialConsumptions.ID SourceColumn
		/// </summary>
		public SourceColumn ID {
			// Like every getter below, it is marked NoInlining and only returns the field, so
			// repeated reads give the same handle instance for use in the select list and in row
			// indexing.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _iD; }
		}

		/// <summary>
		/// 规格单行数据ID<para/>
		/// Gets the Zenvidex.Fenvolin.Data.CLMaterialConsumptions.ClSpecificationID SourceColumn
		/// </summary>
		public SourceColumn ClSpecificationID {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _clSpecificationID; }
		}

		/// <summary>
		/// 定额物资ID<para/>
		/// Gets the Zenvidex.Fenvolin.Data.CLMaterialConsumptions.ResourceMeasureID SourceColumn
		/// </summary>
		public SourceColumn ResourceMeasureID {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _resourceMeasureID; }
		}

		/// <summary>
		/// 定额数量<para/>
		/// Gets the Zenvidex.Fenvolin.Data.CLMaterialConsumptions.ResourceQuantity SourceColumn
		/// </summary>
		public SourceColumn ResourceQuantity {
			// Returns the Float handle registered for ResourceQuantity, which is separate from the
			// one behind Quantity.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _resourceQuantity; }
		}

		/// <summary>
		/// 物料ID<para/>
		/// Gets the Zenvidex.Fenvolin.Data.CLMaterialConsumptions.NomenclatureID SourceColumn
		/// </summary>
		public SourceColumn NomenclatureID {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _nomenclatureID; }
		}

		/// <summary>
		/// 物料计量单位ID<para/>
		/// Gets the Zenvidex.Fenvolin.Data.CLMaterialConsumptions.MeasureID SourceColumn
		/// </summary>
		public SourceColumn MeasureID {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _measureID; }
		}

		/// <summary>
		/// 定额数量折算<para/>
		/// Gets the Zenvidex.Fenvolin.Data.CLMaterialConsumptions.Quantity SourceColumn
		/// </summary>
		public SourceColumn Quantity {
			// Returns the second Float handle. Reading both quantities needs both properties;
			// neither getter computes anything from the other.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _quantity; }
		}

		/// <summary>
		/// 批次ID<para/>
		/// Gets the Zenvidex.Fenvolin.Data.CLMaterialConsumptions.NomenclatureBatchID SourceColumn
		/// </summary>
		public SourceColumn NomenclatureBatchID {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _nomenclatureBatchID; }
		}

		/// <summary>
		/// 序列号ID<para/>
		/// Gets the Zenvidex.Fenvolin.Data.CLMaterialConsumptions.SerialNumberID SourceColumn
		/// </summary>
		public SourceColumn SerialNumberID {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _serialNumberID; }
		}

		/// <summary>
		/// 备注<para/>
		/// Gets the Zenvidex.Fenvolin.Data.CLMaterialConsumptions.Comment SourceColumn
		/// </summary>
		public SourceColumn Comment {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _comment; }
		}

		/// <summary>
		/// 物料编码<para/>
		/// Gets the Zenvidex.Fenvolin.Data.CLMaterialConsumptions.NomenclatureNotation SourceColumn
		/// </summary>
		public SourceColumn NomenclatureNotation {
			// NomenclatureNotation and NomenclatureName are columns of this same view as
			// NomenclatureID, so a row can show the code and name without adding another view to
			// the query.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _nomenclatureNotation; }
		}

		/// <summary>
		/// 物料名称<para/>
		/// Gets the Zenvidex.Fenvolin.Data.CLMaterialConsumptions.NomenclatureName SourceColumn
		/// </summary>
		public SourceColumn NomenclatureName {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _nomenclatureName; }
		}

		/// <summary>
		/// 计量单位编码<para/>
		/// Gets the Zenvidex.Fenvolin.Data.CLMaterialConsumptions.MeasureNotation SourceColumn
		/// </summary>
		public SourceColumn MeasureNotation {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _measureNotation; }
		}

		/// <summary>
		/// 计量单位名称<para/>
		/// Gets the Zenvidex.Fenvolin.Data.CLMaterialConsumptions.MeasureName SourceColumn
		/// </summary>
		public SourceColumn MeasureName {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _measureName; }
		}

		/// <summary>
		/// 定额物资编码<para/>
		/// Gets the Zenvidex.Fenvolin.Data.CLMaterialConsumptions.ResourceMeasureNotation SourceColumn
		/// </summary>
		public SourceColumn ResourceMeasureNotation {
			// The resource measure's code and name are Text handles of this view, separate from
			// MeasureNotation and MeasureName above.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _resourceMeasureNotation; }
		}

		/// <summary>
		/// 定额物资名称<para/>
		/// Gets the Zenvidex.Fenvolin.Data.CLMaterialConsumptions.ResourceMeasureName SourceColumn
		/// </summary>
		public SourceColumn ResourceMeasureName {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _resourceMeasureName; }
		}

		/// <summary>
		/// 批次编码<para/>
		/// Gets the Zenvidex.Fenvolin.Data.CLMaterialConsumptions.BatchNumber SourceColumn
		/// </summary>
		public SourceColumn BatchNumber {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _batchNumber; }
		}

		/// <summary>
		/// 批次备注<para/>
		/// Gets the Zenvidex.Fenvolin.Data.CLMaterialConsumptions.BatchComment SourceColumn
		/// </summary>
		public SourceColumn BatchComment {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _batchComment; }
		}

		/// <summary>
		/// 序列号编码<para/>
		/// Gets the Zenvidex.Fenvolin.Data.CLMaterialConsumptions.SerialNumber SourceColumn
		/// </summary>
		public SourceColumn SerialNumber {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _serialNumber; }
		}

		/// <summary>
		/// 序列号备注<para/>
		/// Gets the Zenvidex.Fenvolin.Data.CLMaterialConsumptions.SerialNumberComment SourceColumn
		/// </summary>
		public SourceColumn SerialNumberComment {
			// Last of the twenty handles. A new column needs a field, an AddColumn call in the
			// constructor and a getter like this one, all kept in step.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _serialNumberComment; }
		}
	}
	#endregion

	#region Zenvidex.Fenvolin.Data.ComponentCollections

	/// <summary>
	/// Represents Zenvidex.Fenvolin.Data.ComponentCollections view.
	/// <para/>
	/// 组件分组
	/// </summary>
	/// <example>
	/// <code>
	/// QueryBase query = new QueryBase();
	/// 
	/// var componentCollections = query.From.AddView&lt;ComponentCollections&gt;();
	/// 
	/// var qr = query.Execute(db);
	/// 
	/// foreach (var row in qr)
	/// {
	///     Console.WriteLine("ID： " + row[componentCollections.ID]);
	///     Console.WriteLine("Notation： " + row[componentCollections.Notation]);
	///     Console.WriteLine("Name： " + row[componentCollections.Name]);
	///     Console.WriteLine("Comment： " + row[componentCollections.Comment]);
	///     Console.WriteLine("Number： " + row[componentCollections.Number]);
	///     Console.WriteLine("SortOrder： " + row[componentCollections.SortOrder]);
	///     Console.WriteLine("NomenclatureID： " + row[componentCollections.NomenclatureID]);
	///     Console.WriteLine("NomenclatureNotation： " + row[componentCollections.NomenclatureNotation]);
	///     Console.WriteLine("NomenclatureName： " + row[componentCollections.NomenclatureName]);
	///     Console.WriteLine("StatusID： " + row[componentCollections.StatusID]);
	///     Console.WriteLine("StatusNotation： " + row[componentCollections.StatusNotation]);
	///     Console.WriteLine("StatusName： " + row[componentCollections.StatusName]);
	///     Console.WriteLine("StatusUID： " + row[componentCollections.StatusUID]);
	///     Console.WriteLine("LinkTypeID： " + row[componentCollections.LinkTypeID]);
	///     Console.WriteLine("LinkTypeNotation： " + row[componentCollections.LinkTypeNotation]);
	///     Console.WriteLine("LinkTypeComment： " + row[componentCollections.LinkTypeComment]);
	///     Console.WriteLine("LinkTypeUID： " + row[componentCollections.LinkTypeUID]);
	///     Console.WriteLine("LockerID： " + row[componentCollections.LockerID]);
	///     Console.WriteLine("LockerRegCode： " + row[componentCollections.LockerRegCode]);
	///     Console.WriteLine("LockerName： " + row[componentCollections.LockerName]);
	///     Console.WriteLine("LockDate： " + row[componentCollections.LockDate]);
	///     Console.WriteLine("CreatorID： " + row[componentCollections.CreatorID]);
	///     Console.WriteLine("CreatorName： " + row[componentCollections.CreatorName]);
	///     Console.WriteLine("CreatorRegCode： " + row[componentCollections.CreatorRegCode]);
	///     Console.WriteLine("CreateDate： " + row[componentCollections.CreateDate]);
	/// }
	/// </code>
	/// </example>
	[ViewId(Zenvidex.Fenvolin.QB.Views.ComponentCollections)]
	[ComVisible(false)]
	public sealed class ComponentCollections : ViewBase
	{

		/// <summary>
		/// Twenty-five readonly handles, set only in the constructor below. The class is sealed, so
		/// no subclass can add to this column set.
		/// </summary>
		private readonly SourceColumn _iD;
		private readonly SourceColumn _notation;
		private readonly SourceColumn _name;
		private readonly SourceColumn _comment;
		private readonly SourceColumn _number;
		private readonly SourceColumn _sortOrder;
		private readonly SourceColumn _nomenclatureID;
		private readonly SourceColumn _nomenclatureNotation;
		private readonly SourceColumn _nomenclatureName;
		private readonly SourceColumn _statusID;
		private readonly SourceColumn _statusNotation;
		private readonly SourceColumn _statusName;
		/// <summary>
		/// StatusUID is declared as a plain handle like the others, and the constructor registers
		/// it with Text, not Identifier.
		/// </summary>
		private readonly SourceColumn _statusUID;
		private readonly SourceColumn _linkTypeID;
		private readonly SourceColumn _linkTypeNotation;
		private readonly SourceColumn _linkTypeComment;
		private readonly SourceColumn _linkTypeUID;
		private readonly SourceColumn _lockerID;
		private readonly SourceColumn _lockerRegCode;
		private readonly SourceColumn _lockerName;
		/// <summary>
		/// LockDate and CreateDate are the only DateTime columns of this view.
		/// </summary>
		private readonly SourceColumn _lockDate;
		private readonly SourceColumn _creatorID;
		private readonly SourceColumn _creatorName;
		private readonly SourceColumn _creatorRegCode;
		private readonly SourceColumn _createDate;

		/// <summary>
		/// Same pattern as the other view: NoInlining, an Obsolete warning against direct
		/// construction, and a base call with owner and alias. The body then makes the trace call
		/// and one AddColumn per field.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public ComponentCollections(SelectQueryBase owner, string alias) : base(owner, alias) {
			// Runs before the first AddColumn, as in the other view's constructor.
			global::Zenvidex.Fenvolin.Core.AccessTracer.Trace();

			// Types registered here are six Identifier, fifteen Text, two Integer and two DateTime
			// columns, so 6 + 15 + 2 + 2 = 25, one for each field.
			_iD = AddColumn("ID", PropertyType.Identifier);
			_notation = AddColumn("Notation", PropertyType.Text);
			_name = AddColumn("Name", PropertyType.Text);
			_comment = AddColumn("Comment", PropertyType.Text);
			// Number and SortOrder are the only Integer columns. They are separate handles, so
			// selecting one does not bring in the other.
			_number = AddColumn("Number", PropertyType.Integer);
			_sortOrder = AddColumn("SortOrder", PropertyType.Integer);
			_nomenclatureID = AddColumn("NomenclatureID", PropertyType.Identifier);
			_nomenclatureNotation = AddColumn("NomenclatureNotation", PropertyType.Text);
			_nomenclatureName = AddColumn("NomenclatureName", PropertyType.Text);
			// Status, link type, locker and creator each come as an Identifier column followed by
			// Text columns for the same entity, all readable from one row of this view.
			_statusID = AddColumn("StatusID", PropertyType.Identifier);
			_statusNotation = AddColumn("StatusNotation", PropertyType.Text);
			_statusName = AddColumn("StatusName", PropertyType.Text);
			// Registered as Text although its name ends in UID; LinkTypeUID below is registered
			// the same way.
			_statusUID = AddColumn("StatusUID", PropertyType.Text);
			_linkTypeID = AddColumn("LinkTypeID", PropertyType.Identifier);
			_linkTypeNotation = AddColumn("LinkTypeNotation", PropertyType.Text);
			_linkTypeComment = AddColumn("LinkTypeComment", PropertyType.Text);
			_linkTypeUID = AddColumn("LinkTypeUID", PropertyType.Text);
			_lockerID = AddColumn("LockerID", PropertyType.Identifier);
			_lockerRegCode = AddColumn("LockerRegCode", PropertyType.Text);
			_lockerName = AddColumn("LockerName", PropertyType.Text);
			// LockDate sits between the locker and creator groups and is the first DateTime
			// registration; CreateDate at the end is the second.
			_lockDate = AddColumn("LockDate", PropertyType.DateTime);
			_creatorID = AddColumn("CreatorID", PropertyType.Identifier);
			_creatorName = AddColumn("CreatorName", PropertyType.Text);
			_creatorRegCode = AddColumn("CreatorRegCode", PropertyType.Text);
			_createDate = AddColumn("CreateDate", PropertyType.DateTime);
		}

		/// <summary>
		/// 主键<para/>
		/// Gets the Zenvidex.Fenvolin.Data.ComponentCollections.ID SourceColumn
		/// </summary>
		public SourceColumn ID {
			// Returns the same handle on every call. The handle belongs to this instance and its
			// alias, and adding this type twice gives a second set of fields.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _iD; }
		}

		/// <summary>
		/// 编码<para/>
		/// Gets the Zenvidex.Fenvolin.Data.ComponentCollections.Notation SourceColumn
		/// </summary>
		public SourceColumn Notation {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _notation; }
		}

		/// <summary>
		/// 名称<para/>
		/// Gets the Zenvidex.Fenvolin.Data.ComponentCollections.Name SourceColumn
		/// </summary>
		public SourceColumn Name {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _name; }
		}

		/// <summary>
		/// 备注<para/>
		/// Gets the Zenvidex.Fenvolin.Data.ComponentCollections.Comment SourceColumn
		/// </summary>
		public SourceColumn Comment {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _comment; }
		}

		/// <summary>
		/// 号<para/>
		/// Gets the Zenvidex.Fenvolin.Data.ComponentCollections.Number SourceColumn
		/// </summary>
		public SourceColumn Number {
			// Integer handle for Number, distinct from SortOrder though both have the same type.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _number; }
		}

		/// <summary>
		/// 排序<para/>
		/// Gets the Zenvidex.Fenvolin.Data.ComponentCollections.SortOrder SourceColumn
		/// </summary>
		public SourceColumn SortOrder {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _sortOrder; }
		}

		/// <summary>
		/// nomContract<para/>
		/// Gets the Zenvidex.Fenvolin.Data.ComponentCollections.NomenclatureID SourceColumn
		/// </summary>
		public SourceColumn NomenclatureID {
			// The summary calls this nomContract, and the code registers it as NomenclatureID with
			// type Identifier.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _nomenclatureID; }
		}

		/// <summary>
		/// nomContract.Notation<para/>
		/// Gets the Zenvidex.Fenvolin.Data.ComponentCollections.NomenclatureNotation SourceColumn
		/// </summary>
		public SourceColumn NomenclatureNotation {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _nomenclatureNotation; }
		}

		/// <summary>
		/// nomContract.Name<para/>
		/// Gets the Zenvidex.Fenvolin.Data.ComponentCollections.NomenclatureName SourceColumn
		/// </summary>
		public SourceColumn NomenclatureName {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _nomenclatureName; }
		}

		/// <summary>
		/// status<para/>
		/// Gets the Zenvidex.Fenvolin.Data.ComponentCollections.StatusID SourceColumn
		/// </summary>
		public SourceColumn StatusID {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _statusID; }
		}

		/// <summary>
		/// status.Notation<para/>
		/// Gets the Zenvidex.Fenvolin.Data.ComponentCollections.StatusNotation SourceColumn
		/// </summary>
		public SourceColumn StatusNotation {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _statusNotation; }
		}

		/// <summary>
		/// status.Name<para/>
		/// Gets the Zenvidex.Fenvolin.Data.ComponentCollections.StatusName SourceColumn
		/// </summary>
		public SourceColumn StatusName {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _statusName; }
		}

		/// <summary>
		/// status.UID<para/>
		/// Gets the Zenvidex.Fenvolin.Data.ComponentCollections.StatusUID SourceColumn
		/// </summary>
		public SourceColumn StatusUID {
			// Returns the Text handle for StatusUID, not an Identifier handle like StatusID.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _statusUID; }
		}

		/// <summary>
		/// linkType<para/>
		/// Gets the Zenvidex.Fenvolin.Data.ComponentCollections.LinkTypeID SourceColumn
		/// </summary>
		public SourceColumn LinkTypeID {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _linkTypeID; }
		}

		/// <summary>
		/// linkType.Notation<para/>
		/// Gets the Zenvidex.Fenvolin.Data.ComponentCollections.LinkTypeNotation SourceColumn
		/// </summary>
		public SourceColumn LinkTypeNotation {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _linkTypeNotation; }
		}

		/// <summary>
		/// linkType.Comment<para/>
		/// Gets the Zenvidex.Fenvolin.Data.ComponentCollections.LinkTypeComment SourceColumn
		/// </summary>
		public SourceColumn LinkTypeComment {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _linkTypeComment; }
		}

		/// <summary>
		/// linkType.UID<para/>
		/// Gets the Zenvidex.Fenvolin.Data.ComponentCollections.LinkTypeUID SourceColumn
		/// </summary>
		public SourceColumn LinkTypeUID {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _linkTypeUID; }
		}

		/// <summary>
		/// locker<para/>
		/// Gets the Zenvidex.Fenvolin.Data.ComponentCollections.LockerID SourceColumn
		/// </summary>
		public SourceColumn LockerID {
			// Returns the Identifier handle of the locker group, whose RegCode and Name handles
			// follow.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _lockerID; }
		}

		/// <summary>
		/// locker.RegCode<para/>
		/// Gets the Zenvidex.Fenvolin.Data.ComponentCollections.LockerRegCode SourceColumn
		/// </summary>
		public SourceColumn LockerRegCode {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _lockerRegCode; }
		}

		/// <summary>
		/// locker.Name<para/>
		/// Gets the Zenvidex.Fenvolin.Data.ComponentCollections.LockerName SourceColumn
		/// </summary>
		public SourceColumn LockerName {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _lockerName; }
		}

		/// <summary>
		/// 锁定日期<para/>
		/// Gets the Zenvidex.Fenvolin.Data.ComponentCollections.LockDate SourceColumn
		/// </summary>
		public SourceColumn LockDate {
			// Returns the DateTime handle for LockDate.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _lockDate; }
		}

		/// <summary>
		/// creator<para/>
		/// Gets the Zenvidex.Fenvolin.Data.ComponentCollections.CreatorID SourceColumn
		/// </summary>
		public SourceColumn CreatorID {
			// Returns the creator's Identifier handle; CreatorName and CreatorRegCode are the Text
			// handles registered after it.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _creatorID; }
		}

		/// <summary>
		/// creator.Name<para/>
		/// Gets the Zenvidex.Fenvolin.Data.ComponentCollections.CreatorName SourceColumn
		/// </summary>
		public SourceColumn CreatorName {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _creatorName; }
		}

		/// <summary>
		/// creator.RegCode<para/>
		/// Gets the Zenvidex.Fenvolin.Data.ComponentCollections.CreatorRegCode SourceColumn
		/// </summary>
		public SourceColumn CreatorRegCode {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _creatorRegCode; }
		}

		/// <summary>
		/// 创建日期<para/>
		/// Gets the Zenvidex.Fenvolin.Data.ComponentCollections.CreateDate SourceColumn
		/// </summary>
		public SourceColumn CreateDate {
			// Last of the twenty-five handles. Adding a column here needs the same three steps as
			// in the other view: field, AddColumn call and getter.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _createDate; }
		}
	}
	#endregion
}
