/*
 * Supports the data layer's business objects. A struct enumerator walks an object list by index
 * and fails once the list reports a change after the walk has started. A blob field reads and
 * writes an outside file whenever the owner's file-name field is set, and uses the database value
 * otherwise. Weak references can be pinned so that list entries survive collection, and
 * WeakItemList finds an object through the reference the object keeps on itself; the reference
 * constructors and the Target setter keep that link in place. Loader parameter values are mapped
 * back to their constant names and roles by reflection on first use, short type codes are mapped
 * to field types, and dates are checked against a fixed storage range.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;
using Newtonsoft.Json;
using System.Xml;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Security.Cryptography;
using System.Management;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Data.Common;
using System.Runtime.CompilerServices;
using System.Data.SqlClient;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DataAccess.Native.ConnectionParameters;
using DevExpress.XtraReports.UI;

#pragma warning disable 1591

namespace Zenvidex.Fenvolin.Data {
	/// <summary>
	/// Base for attributes whose text comes from a TranslateHelper built once in the constructor
	/// from the id, the translate flag and the default value.
	/// </summary>
	[ComVisible(false)]
	public abstract class TranslatedAttribute : CustomAttribute {
		private readonly TranslateHelper _helper;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected TranslatedAttribute(String id, Boolean translate, String defaultValue) {
			this._helper = new TranslateHelper(id, translate, defaultValue);
		}

		/// <summary>
		/// Returns the helper's value on every call; a derived attribute that overrides this
		/// replaces the text it reports.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual String GetValue() {
			return _helper.Value;
		}
	}

	/// <summary>
	/// Enumerates an IBizObjectList by index and reopens the owner before each step. If the list
	/// calls NotifyModified after Start, the next MoveNext throws InvalidOperationException; Reset
	/// and Start clear that mark.
	/// </summary>
	struct BizObjectListEnumerator<T> : IBizObjectListEnumerator, IEnumerator<T> where T : BizObject, new() {
		readonly IBizObjectList<T> _owner;

		/// <summary>
		/// Index of the current item, -1 before the first MoveNext, so Current throws until
		/// MoveNext has been called.
		/// </summary>
		Int32 _current;
		/// <summary>
		/// Set only by Start; while it is false a recorded change is never checked, so MoveNext
		/// does not throw.
		/// </summary>
		Boolean _started;
		/// <summary>
		/// Set by NotifyModified; MoveNext throws only when both this flag and _started are true.
		/// </summary>
		Boolean _itemArrayModified;

		/// <summary>
		/// Starts before the first item with the check disarmed, the same state Reset produces, but
		/// this constructor does not open the owner.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BizObjectListEnumerator(IBizObjectList<T> owner) {
			this._owner = owner;
			_current = -1;
			_started = false;
			_itemArrayModified = false;
		}

		/// <summary>
		/// The enumerator holds no resources, so there is nothing to release.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose() {
		}

		#region IBizObjectListEnumerator Members

		/// <summary>
		/// Reset runs first because it clears _started; setting the flag afterwards arms the change
		/// check for this walk.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Start() {
			Reset();
			_started = true;
			_itemArrayModified = false;
		}

		/// <summary>
		/// Clears a recorded change only while no walk is started. A change made during a started
		/// walk still makes the next MoveNext throw until Reset or Start is called.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void NotifyResetModified() {
			Boolean result = !_started;

			if (result) {
				_itemArrayModified = false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void NotifyModified() {
			_itemArrayModified = true;
		}

		#endregion

		#region IEnumerator<T> Members

		/// <summary>
		/// Opens the owner first so that Count is current, then advances. Example: with Count 3 and
		/// _current -1, calls return true for indices 0, 1 and 2 and false when _current reaches 3;
		/// later calls keep incrementing and keep returning false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Boolean MoveNext() {
			_owner.Open();
			// A change reported after Start ends the walk here instead of continuing over a
			// changed item array.
			if (_started && _itemArrayModified) {
				throw new InvalidOperationException();
			}
			return ++_current < _owner.Count;
		}

		/// <summary>
		/// Rewinds to before the first item and disarms the change check. A walk begun with Reset
		/// alone, without Start, never throws on changes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Reset() {
			_owner.Open();
			_current = -1;
			_started = false;
			_itemArrayModified = false;
		}

		#endregion

		#region IEnumerator Members

		Object System.Collections.IEnumerator.Current {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return Current; }
		}

		public T Current {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				_owner.Open();
				// There is no item before the first MoveNext (index -1) or past the end (index
				// equal to Count), so access throws in both cases.
				if (_current < 0 || _current >= _owner.Count) {
					throw new InvalidOperationException();
				}
				return _owner[_current];
			}
		}

		#endregion

	}

	/// <summary>
	/// Incapsulates creating and process files that stored as binary data in database (stored in external files).
	/// </summary>
	public sealed class FileDataFieldProperty : BlobFieldProperty {
		/// <summary>
		/// Initializes a new instance of the <see cref="FileDataFieldProperty"/> class.
		/// </summary>
		/// <param name="item">Owner</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FileDataFieldProperty(BizObject item)
			: base(item) {
		}

		/// <summary>
		/// Save as stream.
		/// </summary>
		/// <param name="stream">The stream.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SaveToStream(Stream stream) {
			// When the owner's file-name field holds a value, the content comes from that file
			// instead of the database value.
			if (IsExternalFile) {
				// load from external file
				String fileName = ExternalFileName;
				// A missing file throws FileNotFoundException carrying the path.
				if (!System.IO.File.Exists(fileName)) {
					throw new FileNotFoundException(String.Format(Resources.InvalidFileFormat, fileName), fileName);
				}
				using (FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read)) {
					// The target stream is truncated before the copy so that it holds only the
					// file's bytes, which means it must support SetLength.
					stream.SetLength(0);
					file.CopyTo(stream);
				}
			} else {
				// from database
				base.SaveToStream(stream);
			}
		}

		/// <summary>
		/// Load from stream.
		/// </summary>
		/// <param name="stream">The stream.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void LoadFromStream(Stream stream) {
			// With a file name set, the incoming data overwrites the outside file and the base
			// database value is left unchanged.
			if (IsExternalFile) {
				// save to external file
				String fileName = ExternalFileName;
				// The file must already exist; otherwise InvalidFileNameException is thrown with
				// this property and the path.
				if (!System.IO.File.Exists(fileName)) {
					throw new InvalidFileNameException(this, fileName);
				}
				using (FileStream file = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite)) {
					// Truncating first means shorter new content leaves none of the old file's
					// trailing bytes. The source is rewound so it is copied from its start
					// whatever its position, so it must be seekable.
					stream.Seek(0, SeekOrigin.Begin);
					file.SetLength(0);
					stream.CopyTo(file);
				}
			} else {
				// to database
				base.LoadFromStream(stream);
			}
		}

		/// <summary>
		/// Sets the null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetNull() {
			// In file mode the value cannot be set to null. The owner's file-name field has to be
			// cleared first so that IsExternalFile turns false.
			if (IsExternalFile) {
				throw new NotSupportedException();
			}
			base.SetNull();
		}

		/// <summary>
		/// AsByteArray
		/// </summary>
		public override Byte[] AsByteArray {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {

				// Reads the whole file into an array sized from the file's length on disk.
				if (IsExternalFile) {

					String fileName = ExternalFileName;

					if (!System.IO.File.Exists(fileName)) {
						throw new InvalidFileNameException(this, fileName);
					}

					// Read the data.
					Byte[] retVal = new Byte[new FileInfo(fileName).Length];

					using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read)) {
						// A single Read call must fill the whole array; a shorter read throws
						// FileLoadException instead of returning a partly filled array.
						if (fs.Read(retVal, 0, retVal.Length) != retVal.Length) {
							throw new FileLoadException(String.Format(Resources.FileLoadError, fileName), fileName);
						}
						return retVal;
					}
				}

				// from database
				return base.AsByteArray;

			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {

				// In file mode the file is replaced first. The base value below is assigned in
				// both modes, so the database copy is also updated.
				if (IsExternalFile) {
					String fileName = ExternalFileName;
					// A missing file throws before anything is written, so neither the file nor
					// the base value changes.
					if (!System.IO.File.Exists(fileName)) {
						throw new InvalidFileNameException(this, fileName);
					}

					using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite)) {
						fs.Seek(0, SeekOrigin.Begin);
						fs.SetLength(0);
						// Null is written to the file as zero bytes, while the base value below
						// still receives null.
						Byte[] data = value ?? new Byte[0];
						fs.Write(data, 0, data.Length);
						fs.Flush();
					}
				}

				base.AsByteArray = value;
			}
		}

		/// <summary>
		/// Gets whether it is external file or not.
		/// </summary>
		private Boolean IsExternalFile {
			// The owner's "FileNameField" both switches this property into file mode and, read as
			// text, supplies the path used by ExternalFileName.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return (!Owner["FileNameField"].IsNull); }
		}

		/// <summary>
		/// Gets the external filename.
		/// </summary>
		private String ExternalFileName {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return Owner["FileNameField"].AsString; }
		} 
	}

	/// <summary>
	/// Represents <see cref="BizObject">document</see> as the weak reference.
	/// </summary>
	/// <seealso cref="WeakReference"/>
	[ComVisible(false)]
	public class BizObjectWeakReference : WeakReference {
		/// <summary>
		/// Holds a hard reference to the target while Strong is true, which keeps it from being
		/// collected; it is null when the reference is weak only.
		/// </summary>
		BizObject _strongTarget;

		/// <summary>
		/// Registers itself on the target so that lists can reach the object's reference from the
		/// object; a null target throws NullReferenceException here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal BizObjectWeakReference(BizObject target)
			: base(target) {
			target.BizObjectWeakReference = this;
		}

		/// <summary>
		/// The base constructor has already stored the live target, so Strong set to true pins it
		/// at once.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal BizObjectWeakReference(BizObject target, Boolean strong)
			: base(target) {
			Strong = strong;
			target.BizObjectWeakReference = this;
		}

		internal Boolean Strong {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return (_strongTarget != null);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				// Pinning works only while the target is still alive; if it has been collected,
				// setting true leaves Strong false.
				if (value) {
					if (IsAlive) {
						_strongTarget = (BizObject)Target;
					}
				} else {
					_strongTarget = null;
				}
			}
		}

		public override Object Target {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return base.Target;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				// Re-registers on the new object so that WeakItemList lookups still find it; a
				// null or non-BizObject value is stored without registration. _strongTarget is not
				// changed here, so Strong keeps pinning the previous object until it is set again.
				BizObject bizObject = value as BizObject;
				if (bizObject != null) {
					bizObject.BizObjectWeakReference = this;
				}
				base.Target = value;
			}
		}

		/// <summary>
		/// Converter BizObject to <see cref="BizObjectWeakReference"/>.
		/// </summary>
		/// <param name="bizObject"><see cref="BizObject"/> to converter.</param>
		/// <returns><see cref="BizObjectWeakReference"/></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static implicit operator BizObjectWeakReference(BizObject bizObject) {
			// This implicit conversion always yields a pinned reference, so an object converted
			// this way stays alive until Strong is set to false.
			return new BizObjectWeakReference(bizObject, true);
		}

		/// <summary>
		/// Converts <see cref="BizObjectWeakReference"/> to <see cref="BizObject"/>.
		/// </summary>
		/// <param name="reference"><see cref="BizObjectWeakReference"/> to converter.</param>
		/// <returns><see cref="BizObject"/></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static implicit operator BizObject(BizObjectWeakReference reference) {
			// Returns null once a weak-only target has been collected; a null reference throws
			// NullReferenceException.
			return (BizObject)reference.Target;
		}
	}

	/// <summary>
	/// Wraps a list of weak references without copying it, so changes made through this class and
	/// through the caller's list are seen by both. Slots may hold null.
	/// </summary>
	class WeakItemList {
		readonly List<BizObjectWeakReference> _list;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal WeakItemList(List<BizObjectWeakReference> list) {
			// A null list becomes an empty private list, which ManageList then never matches.
			this._list = list ?? new List<BizObjectWeakReference>(0);
		}

		internal Int32 Count {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return _list.Count;
			}
		}

		/// <summary>
		/// Returns null for an empty slot or a collected target; an index outside the list throws
		/// ArgumentOutOfRangeException from the list.
		/// </summary>
		internal BizObject this[Int32 index] {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				try {
					BizObjectWeakReference weakReference = _list[index];
					if (weakReference == null) {
						return null;
					}
					if (weakReference.IsAlive) {
						return (BizObject)weakReference.Target;
					}
				} catch {
					throw;
				}
				return null;
			}
		}

		/// <summary>
		/// Looks up the reference the object registered on itself, so -1 means that reference is
		/// not in this list, including after its slot was cleared.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Int32 IndexOf(BizObject bizObject) {
			BizObjectWeakReference weakReference = bizObject.BizObjectWeakReference;
			return _list.IndexOf(weakReference);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Boolean Contains(BizObject bizObject) {
			BizObjectWeakReference weakReference = bizObject.BizObjectWeakReference;
			return _list.Contains(weakReference);
		}

		/// <summary>
		/// Removes the slot itself, which shifts later items down by one, unlike ClearItem.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Remove(Int32 index) {
			_list.RemoveAt(index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Remove(BizObject item) {
			_list.Remove(item.BizObjectWeakReference);
		}

		/// <summary>
		/// True only when the given list is the very instance this wrapper manages.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Boolean ManageList(List<BizObjectWeakReference> list) {
			return ReferenceEquals(list, _list);
		}

		/// <summary>
		/// Reads the item before clearing the slot so that it can still be disposed. The slot
		/// stays, so Count and other indices do not change; an empty or collected slot is simply
		/// set to null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ClearItem(Int32 index) {
			Object item = this[index];
			_list[index] = null;
			if (item == null) {
				return;
			}
			((BizObject)item).DetachAndDispose();
		}

		/// <summary>
		/// Pins a changed object so it survives collection while only weak references point to it;
		/// the object must already have a registered reference or this throws
		/// NullReferenceException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Modified(BizObject item) {
			item.BizObjectWeakReference.Strong = true;
		}
	}

	/// <summary>
	/// В этом классе содержатся методы, которые можно использовать как входные параметры для <see cref="DataLoader.BizObjectLoader"/>.
	/// </summary>
	[Guid("DDD84EB2-14DF-4edb-B5A0-CF3D4E16F404")]
	[ComVisible(true)]
	public static class BizObjectListParameters {
		#region Fields
		/// <summary>
		/// Maps each constant's value to its field name, for example "AccDocID" to
		/// "AccountingDocumentID"; GetFieldName builds it on first use.
		/// </summary>
		static Dictionary<String, String> _fields;
		/// <summary>
		/// Maps each constant's value to the role from its PropertyRole attribute, or to Default
		/// when the constant has none.
		/// </summary>
		static Dictionary<String, PropertyRole> _fieldTypes;

		/// <summary>
		/// Guards the one-time builds of both lookup maps.
		/// </summary>
		static readonly Object LockObject = new Object();
		#endregion

		#region Methods

		#region Поиск по ID
		/// <summary>
		/// Идентификатор объекта.
		/// </summary>
		public const String ID = nameof(ID);
		#endregion

		#region Поиск в папке
		/// <summary>
		/// Идентификатор папки, в которой ищется объект.
		/// </summary>
		public const String FolderID = nameof(FolderID);
		/// <summary>
		/// Флаг того, что поиск ведется рекурсивно по вложенным папкам.
		/// </summary>
		public const String Recursive = nameof(Recursive);
		/// <summary>
		/// Флаг отображения всех полей объектов внутри папки.
		/// </summary>
		public const String ShowAllFolderFields = nameof(ShowAllFolderFields);
		/// <summary>
		/// Идентификатор папки, из которой загружается дерево папок. Если параметр установлен, то поиск объектов ведется в рамках этой папки и вышестоящих.
		/// </summary>
		public const String CategoryID = "FolderRootID";
		#endregion

		#region Записи регистров
		/// <summary>
		/// Идентификатор документа, записи регистра которого вытаскиваются из базы данных.
		/// </summary>
		[PropertyRole(PropertyRole.OwnerID)]
		public const String AccountingDocumentID = "AccDocID";
		/// <summary>
		/// Идентификатор аналитички, записи регистра которого вытаскиваются из базы данных.
		/// </summary>
		[PropertyRole(PropertyRole.OwnerID)]
		public const String CalculatedDocumentID = "ClDocID";

		/// <summary>
		/// Идентификатор ведущей аналитички, записи регистра которого вытаскиваются из базы данных.
		/// </summary>
		[PropertyRole(PropertyRole.OwnerID)]
		public const String MasterCalculatedDocumentID = "MasterClDocID";

		/// <summary>
		/// Идентификатор ведомой аналитички, записи регистра которого вытаскиваются из базы данных.
		/// </summary>
		[PropertyRole(PropertyRole.OwnerID)]
		public const String SlaveCalculatedDocumentID = "SlaveClDocID";
		#endregion

		#region Записи регистра накоплений
		/// <summary>
		/// Идентификатор элемента справочника, записи регистра накоплений которого вытаскиваются из базы данных.
		/// </summary>
		[PropertyRole(PropertyRole.OwnerID)]
		public const String NomenclatureID = nameof(NomenclatureID);

		/// <summary>
		/// Идентификатор склада, для которого вытаскиваются записи регистра накоплений из базы данных.
		/// </summary>
		[PropertyRole(PropertyRole.OwnerID)]
		public const String WarehouseID = nameof(WarehouseID);
		#endregion

		#region Объекты и карточки объектов бухучета
		/// <summary>
		/// Идентификатор объекта.
		/// </summary>
		[PropertyRole(PropertyRole.OwnerID)]
		public const String ObjectID = nameof(ObjectID);
		/// <summary>
		/// Идентификатор карточки объекта.
		/// </summary>
		[PropertyRole(PropertyRole.OwnerID)]
		public const String RegistrationCardID = "RegCardID";
		/// <summary>
		/// Идентификатор вида объекта.
		/// </summary>
		[PropertyRole(PropertyRole.OwnerID)]
		public const String ObjectTypeID = nameof(ObjectTypeID);
		#endregion

		#region Номера
		/// <summary>
		/// Идентификатор номера.
		/// </summary>
		[PropertyRole(PropertyRole.OwnerID)]
		public const String SerialNumberID = nameof(SerialNumberID);
		#endregion

		#region Шаблоны печати
		/// <summary>
		/// Идентификатор шаблона печати. Если определен, то возвращается этот шаблон.
		/// </summary>
		[PropertyRole(PropertyRole.OwnerID)]
		public const String TemplateID = nameof(TemplateID);

		/// <summary>
		/// Идентификатор шаблона с бланком, из которого берутся строки таблиц в объединенном шаблоне печати. Если определен, то возвращается этот шаблон.
		/// </summary>
		public const String TemplateBlankID = nameof(TemplateBlankID);

		/// <summary>
		/// Идентификатор набора шаблонов печати. Если определен, то возвращается элемент справочника "Шаблоны для печати".
		/// </summary>
		[PropertyRole(PropertyRole.OwnerID)]
		public const String DocumentSetID = "DocSetID";
		/// <summary>
		/// Идентификатор набора шаблонов печати, из которого берется шаблон с бланком. Если определен, то возвращается этот шаблон.
		/// </summary>
		[PropertyRole(PropertyRole.OwnerID)]
		public const String DocumentSetBlankID = "DocSetBlankID";
		#endregion

		#region Сотрудники и группы сотрудников
		/// <summary>
		/// Идентификатор сотрудника.
		/// </summary>
		public const String EmployeeID = nameof(EmployeeID);

		/// <summary>
		/// Идентификатор группы сотрудников.
		/// </summary>
		public const String GroupID = nameof(GroupID);
		#endregion

		#region Отчеты
		/// <summary>
		/// Тип возвращаемого отчета
		/// </summary>
		public const String ReportType = nameof(ReportType);

		/// <summary>
		/// Поиск всех отчётов, независимо от их назначения
		/// </summary>
		public const String AllParams = nameof(AllParams);
		#endregion

		#region Параметры
		/// <summary>
		/// Идентификатор параметра.
		/// </summary>
		[PropertyRole(PropertyRole.OwnerID)]
		public const String ParameterID = nameof(ParameterID);
		#endregion

		#region Элементы складского журнала, обработка "Загрузка элементов складского журнала"
		/// <summary>
		/// Идентификатор элемента справочника "Партии запасов номенклатуры", который используется для фильтрации объектов в субконто "Складской журнал"
		/// </summary>
		[PropertyRole(PropertyRole.OwnerID)]
		public const String NomenclatureBatchID = nameof(NomenclatureBatchID);
		#endregion

		#region Параметры, передаваемые одной строкой в базу
		/// <summary>
		/// Идентификатор элемента справочника "Спецификации бухгалтерского учета", который используется для фильтрации объектов в субконто "Товары в резерве"
		/// </summary>
		[PropertyRole(PropertyRole.OwnerID)]
		public const String AccountingSpecificationID = nameof(AccountingSpecificationID);

		/// <summary>
		/// Идентификатор элемента справочника "Бух. спецификации для заказов клиента", который используется для фильтрации объектов в субконто "Товары в резерве"
		/// </summary>
		[PropertyRole(PropertyRole.OwnerID)]
		public const String CalculatedSpecificationID = nameof(CalculatedSpecificationID);
		/// <summary>
		/// Идентификатор отчёта, для которого требуется получить параметры
		/// </summary>
		public const String ReportID = nameof(ReportID);
		#endregion

		#region Динамические связи для Fenvolin MES
		/// <summary>
		/// Идентификатор записи в справочнике "Динамические связи Fenvolin MES"
		/// </summary>
		public const String LinkID = nameof(LinkID);
		#endregion

		#region Настройка формы элемента из кода
		/// <summary>
		/// Обозначение формы элемента
		/// </summary>
		public const String FormClassName = "FormNotation";
		#endregion

		#region Зады́ча (TaskF)

		/// <summary>
		/// Идентификатор владельца задачи.
		/// </summary>
		[PropertyRole(PropertyRole.OwnerID)]
		public const String OwnerID = nameof(OwnerID);
		/// <summary>
		/// Идентификатор исполнителя задачи - элемента справочника <see cref="SupportedObjectTypes.System_BizRoles"/>.
		/// </summary>
		[PropertyRole(PropertyRole.OwnerID)]
		public const String ExecutorID = nameof(ExecutorID);

		/// <summary>
		/// Идентификатор задачи.
		/// </summary>
		[PropertyRole(PropertyRole.OwnerID)]
		public const String TaskID = nameof(TaskID);

		/// <summary>
		/// Идентификатор сообщения, введённого в <see cref="SupportedObjectTypes.Tasks_TaskRouteSteps">Пошаговый маршрут задачи (элементы таблицы СообщенияЗадачДляПользователей)</see>
		/// </summary>
		[PropertyRole(PropertyRole.OwnerID)]
		public const String MessageID = nameof(MessageID);

		/// <summary>
		/// Идентификатор стадии, присланной по планируемому маршруту
		/// </summary>
		[PropertyRole(PropertyRole.OwnerID)]
		public const String PlannedStepID = nameof(PlannedStepID);

		/// <summary>
		/// Идентификатор стадии, на которой по факту во время передачи данных находилась задача
		/// </summary>
		[PropertyRole(PropertyRole.OwnerID)]
		public const String FinishedStepID = nameof(FinishedStepID);
		#endregion

		#region Субактивы
		/// <summary>
		/// Идентификатор объекта, относительно которого определяется набор доступных свойств при загрузке справочника
		/// ПараметрыВариантовНастроек
		/// </summary>
		public const String InitialComponentID = nameof(InitialComponentID);
		#endregion

		#region Макросы планирования
		/// <summary>
		/// Перечисление доступных компонентов, составляющих указанный субактив. Сериализованный в строку <see cref="System.Xml.XmlDocument"/>.
		/// </summary>
		public const String MacroAvailableTypes = "AvailableTypes";

		#endregion

		#region Шаблоны обработка
		/// <summary>
		/// Источник данных для выборки при поиске по строке в полях типа элемента справочника и т.д.
		/// </summary>
		public const String SearchDataSource = nameof(SearchDataSource);

		#endregion

		/// <summary>
		/// Стиль открытия окна в пользовательском интерфейсе (Всплывающее, встроенное).
		/// </summary>
		public const String ObjectPlugInFormStyle = nameof(ObjectPlugInFormStyle);

		#region Загрузчик данных
		/// <summary>
		/// Тип, куда передаётся параметр загрузчика внешних данных для определения базового типа контрагента: Поставщик, Клиент, Держатель расчётного счета.
		/// </summary>
		public const String CounteragentType = nameof(CounteragentType);

		/// <summary>
		/// Идентификатор группы, в которую входят потоки.
		/// </summary>
		[PropertyRole(PropertyRole.OwnerID)]
		public const String CollectionID = nameof(CollectionID);

		#endregion

		#region Обработка Макросы планирования нормативных карт
		[PropertyRole(PropertyRole.OwnerID)]
		public const String ComponentID = nameof(ComponentID);
		#endregion

		#region Обработка Создание структуры информационной базы и поля ввода
		[PropertyRole(PropertyRole.OwnerID)]
		public const String ConfigurationID = nameof(ConfigurationID);
		[PropertyRole(PropertyRole.OwnerID)]
		public const String DetailFormID = nameof(DetailFormID);
		#endregion

		#region Обработка Создание структуры информационной базы и поля ввода
		[PropertyRole(PropertyRole.OwnerID)]
		public const String QueryID = nameof(QueryID);
		#endregion

		  #region Обработка Создание структуры информационной базы и поля ввода
		[PropertyRole(PropertyRole.OwnerID)]
		public const String DivisionID = nameof(DivisionID);
		#endregion

		#region Обработка Чтение базы для 1CIBConfigurator
		[PropertyRole(PropertyRole.OwnerID)]
		public const String RibbonTabID = nameof(RibbonTabID);
		[PropertyRole(PropertyRole.OwnerID)]
		public const String RibbonTabGroupID = nameof(RibbonTabGroupID);
		/// <summary>
		/// Carries no PropertyRole attribute, so GetFieldType returns Default for it, unlike its
		/// neighbours marked OwnerID.
		/// </summary>
		public const String CustomObjects = nameof(CustomObjects);
		[PropertyRole(PropertyRole.OwnerID)]
		public const String RibbonTabConfigurationID = nameof(RibbonTabConfigurationID);
		[PropertyRole(PropertyRole.OwnerID)]
		public const String RibbonTabGroupConfigurationID = nameof(RibbonTabGroupConfigurationID);
		/// <summary>
		/// Its value differs from its name, so GetFieldName("ObjectType") returns
		/// "SystemObjectType".
		/// </summary>
		public const String SystemObjectType = "ObjectType";
		#endregion

		#region Обработка Чтение базы для 1CIBConfigurator
		[PropertyRole(PropertyRole.OwnerID)]
		public const String PlannedMaterialResourceID = nameof(PlannedMaterialResourceID);
		[PropertyRole(PropertyRole.OwnerID)]
		public const String FinishedMaterialResourceID = nameof(FinishedMaterialResourceID);
		[PropertyRole(PropertyRole.OwnerID)]
		public const String PlannedLabourResourceID = nameof(PlannedLabourResourceID);
		[PropertyRole(PropertyRole.OwnerID)]
		public const String FinishedLabourResourceID = nameof(FinishedLabourResourceID);
		#endregion

		#region Обработка ХранениеНастроекКлиентаНаСервере
		public const String DoNotSaveSettings = nameof(DoNotSaveSettings);
		#endregion

		#endregion

		/// <summary>
		/// Builds the value-to-name map on the first call under a double-checked lock, reading
		/// every public static String field of this class. Every constant value must be unique,
		/// because a duplicate makes Add throw ArgumentException on that first call. An unknown
		/// value returns null; a null argument throws ArgumentNullException from ContainsKey.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static String GetFieldName(String fieldValue) {
			if (_fields == null) {
				lock (LockObject) {
					if (_fields == null) {
						Dictionary<String, String> fields = new Dictionary<String, String>();
						foreach (FieldInfo fieldInfo in typeof(BizObjectListParameters).GetFields(BindingFlags.Public | BindingFlags.Static)) {
							if (fieldInfo.FieldType != typeof(String)) continue;
							fields.Add(Converter.ToString(fieldInfo.GetValue(null)), fieldInfo.Name);
						}
						_fields = fields;
					}
				}
			}

			if (_fields.ContainsKey(fieldValue)) {
				return _fields[fieldValue];
			}
			return null;
		}

		/// <summary>
		/// Uses the same build pattern as GetFieldName, keyed by value, storing the first
		/// PropertyRoleAttribute found or Default. Example: "ClDocID" gives OwnerID and "FolderID"
		/// gives Default; an unknown value also gives Default, so the caller cannot tell these two
		/// cases apart.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static PropertyRole GetFieldType(String fieldValue) {
			if (_fieldTypes == null) {
				lock (LockObject) {
					if (_fieldTypes == null) {
						Dictionary<String, PropertyRole> fieldTypes = new Dictionary<String, PropertyRole>();
						foreach (FieldInfo fieldInfo in typeof(BizObjectListParameters).GetFields(BindingFlags.Public | BindingFlags.Static)) {
							if (fieldInfo.FieldType != typeof(String)) continue;
							PropertyRole propertyRole = PropertyRole.Default;
							Object[] customAttributes = fieldInfo.GetCustomAttributes(typeof(PropertyRoleAttribute), true);
							if (customAttributes.Length != 0) {
								propertyRole = ((PropertyRoleAttribute)customAttributes[0]).PropertyRole;
							}
							fieldTypes.Add(Converter.ToString(fieldInfo.GetValue(null)), propertyRole);
						}
						_fieldTypes = fieldTypes;
					}
				}
			}

			if (_fieldTypes.ContainsKey(fieldValue)) {
				return _fieldTypes[fieldValue];
			}
			return PropertyRole.Default;
		}


	}

	public sealed class ParamTypeConverter {
		/// <summary>
		/// Matching is exact and case-sensitive, so "n" or " N" throw NotSupportedException, as do
		/// null and any other code. "S", "STR" and "M" all give Text, so the result cannot tell
		/// them apart.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static PropertyType GetPropertyType(String paramType) {
			PropertyType propertyType;

			switch (paramType) {
				case "N":
				case "NUM":
					propertyType = PropertyType.LongInt;
					break;
				case "D":
					propertyType = PropertyType.Date;
					break;
				case "B":
					propertyType = PropertyType.Boolean;
					break;
				case "S":
				case "STR":
					propertyType = PropertyType.Text;
					break;
				case "M":
					propertyType = PropertyType.Text;
					break;
				case "F":
				case "FLT":
					propertyType = PropertyType.Float;
					break;
				case "T":
				case "TIME":
					propertyType = PropertyType.Time;
					break;
				default:
					throw new NotSupportedException();
			}
			return propertyType;
		}

	}

	/// <summary>
	/// Определяет константы общего назначения.
	/// </summary>
	[ComVisible(false)]
	public static class SystemConst {
		/// <summary>
		/// This nested class named DateTime hides System.DateTime inside its scope, which is why
		/// its members spell out System.DateTime in full.
		/// </summary>
		public static class DateTime {
			/// <summary>
			/// Представляет минимальное допустимое для записи в информационную базу значение даты и времени.
			/// </summary>
			public const String MinValueString = "1900-01-01 00:00:00";

			/// <summary>
			/// Представляет максимальное допустимое для записи в информационную базу значение даты и времени.
			/// </summary>
			public const String MaxValueString = "2099-12-31 23:59:59";

			/// <summary>
			/// Представляет минимальное допустимое для записи в информационную базу значение даты и времени.
			/// </summary>
			public static System.DateTime MinValue {
				// Parses the string with the invariant culture on each access, giving 1900-01-01
				// 00:00:00 with Kind Unspecified.
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return System.Convert.ToDateTime(MinValueString, System.Globalization.CultureInfo.InvariantCulture); }
			}

			/// <summary>
			/// Представляет максимальное допустимое для записи в информационную базу значение даты и времени.
			/// </summary>
			public static System.DateTime MaxValue {
				// Parsed the same way on each access; the result is the last whole second of the
				// range, 2099-12-31 23:59:59.
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return System.Convert.ToDateTime(MaxValueString, System.Globalization.CultureInfo.InvariantCulture); }
			}

			/// <summary>
			/// Проверяет соответствие переданного значения даты и времени диапазону, допустимому для Fenvolin.
			/// </summary>
			/// <param name="value">Проверяемое значение</param>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void CheckValue(System.DateTime value) {
				// Both bounds are inclusive. Example: 1900-01-01 00:00:00 and 2099-12-31 23:59:59
				// pass, while 1899-12-31 and 2099-12-31 23:59:59.5 throw NotSupportedException.
				// The comparison ignores Kind, so a UTC value is judged by its ticks alone.
				if (value < MinValue
					|| value > MaxValue) {
					throw new NotSupportedException();
				}
			}
		}
	}
}
