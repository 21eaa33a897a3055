/*
 * Describes a staff member with text and flag fields and keeps a database login in step with
 * LoginName. During Posting, a new record, or an existing one whose login changed, gets a login
 * through adm_CreateOrAlterUser with a random GUID password, and the old name is kept in
 * _oldLoginName. After the save, SavedInternal passes that old name to adm_DropOrRenameUser, and
 * deleting the record drops its login the same way. Which fields are editable depends on whether
 * the current user is a system or security administrator, and system records cannot be edited at
 * all.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// Интерфейс объекта данных "Сотрудники"
	/// </summary>
	[Caption("Vogbit_Employees_Employee")]
	[ComVisible(false)]
	public sealed class Employee : MultiArrangedObject, IEmployee
	{
		#region Fields

		/// <summary>
		/// Регистрационный код
		/// </summary>
		private readonly StringFieldProperty _regCode;
		/// <summary>
		/// Наименование
		/// </summary>
		private readonly StringFieldProperty _name;
		/// <summary>
		/// Логин
		/// </summary>
		private readonly StringFieldProperty _loginName;
		/// <summary>
		/// Имя
		/// </summary>
		private readonly StringFieldProperty _firstName;
		/// <summary>
		/// Отчество
		/// </summary>
		private readonly StringFieldProperty _middleName;
		/// <summary>
		/// Фамилия
		/// </summary>
		private readonly StringFieldProperty _lastName;
		/// <summary>
		/// Имеет доступ
		/// </summary>
		private readonly BoolFieldProperty _allowLogin;
		/// <summary>
		/// Системный
		/// </summary>
		private readonly BoolFieldProperty _isSystem;
		/// <summary>
		/// Администратор
		/// </summary>
		private readonly BoolFieldProperty _isAdministrator;
		/// <summary>
		/// Администратор безопасности
		/// </summary>
		private readonly BoolFieldProperty _isSecurityAdministrator;
		/// <summary>
		/// Аккаунт активен
		/// </summary>
		private readonly BoolFieldProperty _isActiveAccount;
		/// <summary>
		/// Нарушен аккаунт
		/// </summary>
		private readonly BoolFieldProperty _invalidDatabaseAccount;
		/// <summary>
		/// Примечание
		/// </summary>
		private readonly StringFieldProperty _comment;
		/// <summary>
		/// Set only by Posting, when an existing record's login has changed, and read by
		/// SavedInternal after the save; null or empty means there is no old login to drop.
		/// </summary>
		private string _oldLoginName;

		#endregion

		#region Properties

		[IsRequired]
		[Description("Vogbit_BaseObjectList_IdentifierDescription")]
		[FieldName("ID")]
		[Caption("Vogbit_IDSTRING")]
		[IsKeyProperty]
		[PropertyRole(PropertyRole.ID)]
		[ObjectType(SystemObjectTypes.Employees)]
		public override IdFieldProperty ID
		{
			get
			{
				return base.ID;
			}
		}

		/// <summary>
		/// Регистрационный код
		/// </summary>
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[FieldName("RegCode")]
		[Description("Vogbit_Employees_RegCodeDescription")]
		[Caption("Vogbit_Employees_RegCode")]
		public StringFieldProperty RegCode => _regCode;

		/// <summary>
		/// Наименование
		/// </summary>
		[PropertyRole(PropertyRole.Notation)]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[FieldName("Name")]
		[IsRequired]
		[Description("Vogbit_Employees_NameDescription")]
		[Caption("Vogbit_Name")]
		public StringFieldProperty Name => _name;

		/// <summary>
		/// Логин
		/// </summary>
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[FieldName("LoginName")]
		[Description("Vogbit_Employees_UserLoginDescription")]
		[Caption("Vogbit_Employees_Login")]
		public StringFieldProperty LoginName => _loginName;

		/// <summary>
		/// Имя
		/// </summary>
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[FieldName("FirstName")]
		[IsRequired]
		[Description("Vogbit_Employees_DescFirstNameDescription")]
		[Caption("Vogbit_Employees_FirstName")]
		public StringFieldProperty FirstName => _firstName;

		/// <summary>
		/// Отчество
		/// </summary>
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[FieldName("MiddleName")]
		[Description("Vogbit_Employees_DescMiddleNameDescription")]
		[Caption("Vogbit_Employees_MiddleName")]
		public StringFieldProperty MiddleName => _middleName;

		/// <summary>
		/// Фамилия
		/// </summary>
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[FieldName("LastName")]
		[IsRequired]
		[Description("Vogbit_Employees_DescLastNameDescription")]
		[Caption("Vogbit_Employees_LastName")]
		public StringFieldProperty LastName => _lastName;

		/// <summary>
		/// Имеет доступ
		/// </summary>
		[BooleanFalseValue(0)]
		[BooleanTrueValue(1)]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[DefaultValue(false)]
		[FieldName("AllowLogin")]
		[Description("Vogbit_Employees_AllowLoginDescription")]
		[Caption("Vogbit_Employees_AllowLogin")]
		public BoolFieldProperty AllowLogin => _allowLogin;

		/// <summary>
		/// Системный
		/// </summary>
		[BooleanFalseValue(0)]
		[BooleanTrueValue(1)]
		[FieldName("IsSystem")]
		[DefaultValue(false)]
		[Description("Vogbit_Employees_SystemUserDescription")]
		[Caption("Vogbit_Employees_System")]
		public BoolFieldProperty IsSystem => _isSystem;

		/// <summary>
		/// Администратор
		/// </summary>
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[BooleanFalseValue(0)]
		[FieldName("IsAdministrator")]
		[BooleanTrueValue(1)]
		[DefaultValue(false)]
		[Description("Vogbit_Employees_AdministratorDescription")]
		[Caption("Vogbit_Employees_Administrator")]
		public BoolFieldProperty IsAdministrator => _isAdministrator;

		/// <summary>
		/// Администратор безопасности
		/// </summary>
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[BooleanFalseValue(0)]
		[FieldName("IsSecurityAdministrator")]
		[BooleanTrueValue(1)]
		[Description("Vogbit_Employees_SecurityAdministratorDescription")]
		[DefaultValue(false)]
		[Caption("Vogbit_Employees_SecurityAdministrator")]
		public BoolFieldProperty IsSecurityAdministrator => _isSecurityAdministrator;

		/// <summary>
		/// Аккаунт активен
		/// </summary>
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[FieldName("IsActive")]
		[DefaultValue(true)]
		[Description("Vogbit_Employees_IsActiveDescription")]
		[BooleanTrueValue(1)]
		[BooleanFalseValue(0)]
		[Caption("Vogbit_Employees_IsActive")]
		public BoolFieldProperty IsActiveAccount => _isActiveAccount;

		/// <summary>
		/// Нарушен аккаунт
		/// </summary>
		[Caption("Vogbit_Employees_InvalidAccount")]
		[DefaultValue(false)]
		[FieldName("IsLoginCorrupted")]
		[Description("Vogbit_Employees_InvalidDatabaseAccount")]
		public BoolFieldProperty InvalidDatabaseAccount => _invalidDatabaseAccount;

		/// <summary>
		/// Примечание
		/// </summary>
		[FieldName("Comment")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[Description("Vogbit_Comment")]
		[Caption("Vogbit_Comment")]
		public StringFieldProperty Comment => _comment;

		/// <summary>
		/// A true IsSystem flag makes the whole record read-only, whatever the base class allows.
		/// </summary>
		public override bool AllowEdit => base.AllowEdit && !(bool)IsSystem;

		#endregion

		/// <summary>
		/// Every field property is bound to this record here. The fields are readonly, so the set
		/// of properties never changes after construction.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Employee()
		{
			_regCode = new StringFieldProperty(this);
			_name = new StringFieldProperty(this);
			_firstName = new StringFieldProperty(this);
			_middleName = new StringFieldProperty(this);
			_lastName = new StringFieldProperty(this);
			_loginName = new StringFieldProperty(this);
			_allowLogin = new BoolFieldProperty(this);
			_isSystem = new BoolFieldProperty(this);
			_isAdministrator = new BoolFieldProperty(this);
			_isSecurityAdministrator = new BoolFieldProperty(this);
			_isActiveAccount = new BoolFieldProperty(this);
			_invalidDatabaseAccount = new BoolFieldProperty(this);
			_comment = new StringFieldProperty(this);
		}

		/// <summary>
		/// A null or empty login does nothing, so a staff member may exist without a login.
		/// Otherwise only a system or security administrator may continue, and anyone else gets
		/// AccessDeniedException. The new login's password is a fresh GUID that is never returned,
		/// so a usable password comes only from SetPassword.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CreateUserLogin(string login)
		{
			if (!string.IsNullOrEmpty(login))
			{
				if (!Owner.Application.IsCurrentUserSystemAdministrator && !Owner.Application.IsCurrentUserSecurityAdministrator)
				{
					throw new AccessDeniedException(this, "Vogbit_Employees_PersonCanNotBeLoginWithoutSecurityAdministratorRights");
				}
				Owner.Application.ProcExec("adm_CreateOrAlterUser", false, "Login", login, "Password", Guid.NewGuid().ToString());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Posting()
		{
			base.Posting();
			// The field is cleared first so that a value left over from an earlier save cannot
			// make SavedInternal drop a login a second time.
			_oldLoginName = null;
			if (IsNewItem)
			{
				CreateUserLogin(LoginName.AsString);
				return;
			}
			// The comparison ignores case under the current culture. Changing "ivanov" to "Ivanov"
			// therefore counts as no change: no login is created and nothing is dropped. Changing
			// it to "petrov" creates petrov now and drops ivanov after the save. Clearing the
			// login creates nothing but still drops the old one.
			_oldLoginName = Converter.ToString(LoginName.OldValue);
			if (string.Compare(LoginName.AsString, _oldLoginName, StringComparison.CurrentCultureIgnoreCase) != 0)
			{
				CreateUserLogin(LoginName.AsString);
			}
			else
			{
				_oldLoginName = null;
			}
		}

		/// <summary>
		/// Runs after the base save, so the old login is removed only once the new one exists and
		/// the record is stored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void SavedInternal()
		{
			base.SavedInternal();
			if (!string.IsNullOrEmpty(_oldLoginName))
			{
				Owner.Application.ProcExec("adm_DropOrRenameUser", false, "Login", _oldLoginName);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void DeleteInternal()
		{
			// The login and the application are read before the base delete. The login is dropped
			// only after that delete returns, so a delete that throws leaves the login untouched.
			string text = LoginName.AsString;
			Application application = Owner.Application;
			base.DeleteInternal();
			if (!string.IsNullOrEmpty(text))
			{
				application.ProcExec("adm_DropOrRenameUser", false, "Login", text);
			}
		}

		/// <summary>
		/// Throws NotSupportedException unless AllowChangePassword holds. It then calls
		/// adm_CreateOrAlterUser with Old as null, New as the given password and the record's
		/// current login.
		/// </summary>
		[ComVisible(true)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetPassword(string password)
		{
			if (!AllowChangePassword)
			{
				throw new NotSupportedException();
			}
			Owner.Application.ProcExec("adm_CreateOrAlterUser", false, "Old", null, "New", password, "Login", LoginName.AsString);
		}

		/// <summary>
		/// For these four fields the answer ignores the allow argument and the base rule. LoginName
		/// needs a security administrator and IsAdministrator needs a system administrator.
		/// AllowLogin and IsSecurityAdministrator also need a non-empty login. For example, on a
		/// record with no login a security administrator can type a login but cannot tick
		/// AllowLogin until one is entered. All other fields go to the base rule.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool InternalPropAllowEdit(Property prop, bool allow)
		{
			if (prop == AllowLogin)
			{
				return AllowEdit && !string.IsNullOrEmpty(LoginName.AsString) && Application.IsCurrentUserSecurityAdministrator;
			}
			if (prop == LoginName)
			{
				return AllowEdit && Application.IsCurrentUserSecurityAdministrator;
			}
			if (prop == IsAdministrator)
			{
				return AllowEdit && Application.IsCurrentUserSystemAdministrator;
			}
			if (prop == IsSecurityAdministrator)
			{
				return AllowEdit && !string.IsNullOrEmpty(LoginName.AsString) && Application.IsCurrentUserSecurityAdministrator;
			}
			return base.InternalPropAllowEdit(prop, allow);
		}

		/// <summary>
		/// Requires a saved record whose login is non-null and unmodified, so the name matches the
		/// login already in the database. The account must also not be flagged as corrupted, the
		/// login must not contain the text "Vogbit_Employees_Dot", and the current user must be a
		/// security administrator. A login typed but not yet saved reports false until the save.
		/// </summary>
		public bool AllowChangePassword
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return !IsNewItem && !LoginName.Modified && !LoginName.IsNull && !InvalidDatabaseAccount.AsBoolean && !LoginName.AsString.Contains("Vogbit_Employees_Dot") && Application.IsCurrentUserSecurityAdministrator;
			}
		}
	}
}
