/*
 * Holds one configuration profile: a name, a comment, an optional employee and a personal flag.
 * Each is a field property that the constructor binds to this object. Existing profiles can be
 * edited or deleted only when their ID is at least 100000; the base permission must also allow it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;

namespace Zenvidex.Fenvolin.Data
{
  ///<summary>
  /// Конфигурация (Профиль)
  /// </summary>
  [ComVisible(false)]
  [Caption("Fenvolin_Configurations_Configuration")]
  public sealed class Configuration: MultiArrangedObject, IConfiguration
  {
    #region Internal

    #region Field Properties
		
		#region Notation

		/// <summary>
		/// Backing field for Notation. It is assigned once, in the constructor.
		/// </summary>
		readonly StringFieldProperty ctp; // Notation

		/// <summary>
		/// Наименование
		/// </summary>
    [FieldName("Notation")]
    [PropertyRole(PropertyRole.Notation)]
    [Caption("Fenvolin_Name")]
    [IsRequired(true)]
    [PropertyAccess(PropertyAccess.InsertEdit)]
    [Description("Fenvolin_Name")]
    public StringFieldProperty Notation
    {
      // The name is required and may be set on insert and on edit.
      get { return ctp; }
    }
		#endregion //Notation

		#region Comment

		readonly StringFieldProperty ctq; // Comment

		/// <summary>
		/// Комментарий
		/// </summary>
    [FieldName("Comment")]
    [Caption("Fenvolin_Comment")]
    [PropertyAccess(PropertyAccess.InsertEdit)]
    [Description("Fenvolin_Comment")]
    public StringFieldProperty Comment
    {
      get { return ctq; }
    }
		#endregion //Comment

		#region EmployeeID

		readonly IdFieldProperty ctr; // EmployeeID

    /// <summary>
		/// Пользователь
		/// </summary>
    [FieldName("EmployeeID")]
    [Caption("Fenvolin_Security_EmployeeID")]
    [Description("Fenvolin_Security_EmployeeID")]
    [ObjectType(SystemObjectTypes.Employees)]
    public IdFieldProperty EmployeeID
    {
      // Links the profile to an Employees record; this is the value the list filter compares with
      // the current user.
      get { return ctr; }
    }
		#endregion //EmployeeID

		#region IsPersonalConfiguration

		readonly BoolFieldProperty cts; // IsPersonalConfiguration

    /// <summary>
		/// Персональный профиль
		/// </summary>
    [FieldName("IsPersonalConfiguration")]
    [Caption("Fenvolin_EmployeeConfigurations_IsPersonalConfiguration")]
    [DefaultValue(false)]
    [Description("Fenvolin_EmployeeConfigurations_IsPersonalConfiguration")]
    public BoolFieldProperty IsPersonalConfiguration
    {
      // Defaults to false for new profiles.
      get { return cts; }
    }
		#endregion //IsPersonalConfiguration
    #endregion Field Properties

		#region ID
		/// <summary>
		/// Ключевое поле
		/// </summary>
    [IsRequired]
    [FieldName("ID")]
    [PropertyRole(PropertyRole.ID)]
    [Caption("Fenvolin_IDSTRING")]
    [Description("Fenvolin_BaseObjectList_IdentifierDescription")]
    [ObjectType(SystemObjectTypes.Configurations)]
    [IsKeyProperty]
    public override IdFieldProperty ID
    {
      // Returns the base ID property unchanged; only the attributes applied here differ.
      get { return base.ID; }
    }
		#endregion //ID

		#region AllowEdit

		/// <summary>
		/// Список доступных действий «Редактировать»
		/// </summary>
		public override bool AllowEdit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// A new item has no stored ID yet, so only the base permission applies.
				if (IsNewItem)
					return base.AllowEdit;
				// For example, ID 42 gives false, while ID 100005 gives whatever the base
				// permission gives.
				return ID.AsLongInt >= 100000 && base.AllowEdit;
			}
		}

		#endregion //AllowEdit

		#region AllowDelete

		/// <summary>
		/// Возвращает признак выполнения действия «Удалить»
		/// </summary>
		public override bool AllowDelete
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Deletion needs an ID of at least 100000 and the base delete permission; unlike
				// AllowEdit, there is no exemption for new items.
				return ID.AsLongInt >= 100000 && base.AllowDelete;
			}
		}
		#endregion //AllowDelete
    #region Public

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Configuration()
    {
      // The backing fields are readonly, so this constructor is the only place they are set; each
      // gets this object as its owner.
      ctp = new StringFieldProperty(this);
      ctq = new StringFieldProperty(this);
      ctr = new IdFieldProperty(this);
      cts = new BoolFieldProperty(this);
    }
    #endregion Public
    #endregion Internal
	}
}
