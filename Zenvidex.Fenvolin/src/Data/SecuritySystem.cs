/*
 * Builds parameterised list objects for the access-rights data and runs two parameterless server
 * procedures, all through the Application given to the constructor. Each factory method checks its
 * input, creates the list, attaches it to the Application with SetCreateParams (or through a
 * constructor that takes the Application), and then fills its Params before returning it. A bad id
 * usually makes a factory return null rather than throw, while bad dates are left to
 * SystemConst.DateTime.CheckValue. The explicit ISecuritySystem members turn loosely typed ids
 * into longs with Converter.ToLongInt and forward to the typed methods. Session maps one session
 * row, and whether it may be deleted depends on the Sessions list that owns it.
 */
using System;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// <para lang="cs">Представляет подсистему работы с правами доступа.</para>
    /// <para lang="de">Stellt das Teilsytem für Zugriffsrechte dar.</para>
    /// <para lang="en">Represents a subsystem for access rights management.</para>
    /// </summary>
    [ComVisible(false)]
    public sealed class SecuritySystem : Subsystem, ISecuritySystem, ISubsystem
    {
        public SecuritySystem(Application app) : base(app)
        {
        }

        public Employees Employees(long folderId, CatalogOptions catalogOptions)
        {
            // Catalog lists (Employees, Roles, EventTypes) are handed to SetObjectCatalogParams,
            // and its result is cast back to the requested type, so that helper must return the
            // same kind of list it received. Any other type would make the cast throw
            // InvalidCastException.
            return (Employees)SetObjectCatalogParams(folderId, catalogOptions, new Employees());
        }

        public void RestoreLogins()
        {
            // The administrator test comes before the procedure call, so a caller without rights
            // gets AccessDeniedException and nothing runs on the server.
            if (!Application.IsCurrentUserSecurityAdministrator)
            {
                throw new AccessDeniedException(this, "");
            }
            Application.ProcExec("", true, new object[0]);
        }

        /// <summary>
        /// Unlike RestoreLogins, this method has no rights check, so any caller reaches the
        /// procedure.
        /// </summary>
        public void CloseOrphanedSessions()
        {
            Application.ProcExec("", true, new object[0]);
        }

        public EmployeeMembership Membership(long employeeId)
        {
            // An id that fails IsInstanceOfObjectTypeOrNewObject for type code 1 gives null rather
            // than an exception, so callers, including the interface wrappers, must check for
            // null.
            if (!Application.General.IsInstanceOfObjectTypeOrNewObject(employeeId, 1L))
            {
                return null;
            }
            var membership = new EmployeeMembership();
            // The list is attached to the Application before its parameter is written, the same
            // order every factory in this class uses.
            membership.SetCreateParams(Application, null);
            membership.Params[""].AsLongInt = employeeId;
            return membership;
        }

        public DivisionMembership Members(long divisionId)
        {
            // Uses the same type code 22 check as Staff, so a division id accepted here is also
            // accepted there.
            if (!Application.General.IsInstanceOfObjectTypeOrNewObject(divisionId, 22L))
            {
                return null;
            }
            var members = new DivisionMembership();
            members.SetCreateParams(Application, null);
            members.Params[""].AsLongInt = divisionId;
            return members;
        }

        public Roles Roles(long folderId, CatalogOptions catalogOptions)
        {
            return (Roles)SetObjectCatalogParams(folderId, catalogOptions, new Roles());
        }

        public EventTypes EventTypes(long folderId, CatalogOptions catalogOptions)
        {
            return (EventTypes)SetObjectCatalogParams(folderId, catalogOptions, new EventTypes());
        }

        public Events Events(DateTime beginDate, DateTime endDate)
        {
            // Both dates are checked before any list exists, so a rejected value fails early.
            // Nothing compares the two, so a begin date after the end date is passed on unchanged.
            SystemConst.DateTime.CheckValue(beginDate);
            SystemConst.DateTime.CheckValue(endDate);
            var events = new Events();
            events.SetCreateParams(Application, null);
            events.Params[""].AsDateTime = beginDate;
            events.Params[""].AsDateTime = endDate;
            return events;
        }

        public SessionEvents SessionEvents(long sessionId)
        {
            // Only negative ids are rejected here, so a sessionId of 0 still builds a list,
            // whereas ObjectEvents and EventDetails return null for 0.
            if (sessionId < 0L)
            {
                return null;
            }
            var events = new SessionEvents();
            events.SetCreateParams(Application, null);
            events.Params[""].AsLongInt = sessionId;
            return events;
        }

        public ObjectEvents ObjectEvents(long objectId, DateTime beginDate, DateTime endDate)
        {
            // The dates are checked before the id test, so a bad date throws even when objectId is
            // 0 and the method would otherwise return null.
            SystemConst.DateTime.CheckValue(beginDate);
            SystemConst.DateTime.CheckValue(endDate);
            // An objectId of 0 or below returns null. No object-type check is made, so any
            // positive id is accepted.
            if (objectId <= 0L)
            {
                return null;
            }
            var events = new ObjectEvents();
            events.SetCreateParams(Application, null);
            events.Params[""].AsLongInt = objectId;
            events.Params[""].AsDateTime = beginDate;
            events.Params[""].AsDateTime = endDate;
            return events;
        }

        public UserEvents EmployeeEvents(long employeeId, DateTime beginDate, DateTime endDate)
        {
            SystemConst.DateTime.CheckValue(beginDate);
            SystemConst.DateTime.CheckValue(endDate);
            // Uses the same type code 1 check as Membership and returns a UserEvents list filled
            // with the employee id and both dates.
            if (!Application.General.IsInstanceOfObjectTypeOrNewObject(employeeId, 1L))
            {
                return null;
            }
            var events = new UserEvents();
            events.SetCreateParams(Application, null);
            events.Params[""].AsLongInt = employeeId;
            events.Params[""].AsDateTime = beginDate;
            events.Params[""].AsDateTime = endDate;
            return events;
        }

        public EventDetails EventDetails(long eventId)
        {
            // An eventId of 0 or below gives null, and any positive value is accepted without
            // further checks.
            if (eventId <= 0L)
            {
                return null;
            }
            var details = new EventDetails();
            details.SetCreateParams(Application, null);
            details.Params[""].AsLongInt = eventId;
            return details;
        }

        public Sessions Sessions(DateTime beginDate, DateTime endDate)
        {
            // Same date handling as Events: each bound is checked on its own, and their order is
            // not compared.
            SystemConst.DateTime.CheckValue(beginDate);
            SystemConst.DateTime.CheckValue(endDate);
            var sessions = new Sessions();
            sessions.SetCreateParams(Application, null);
            sessions.Params[""].AsDateTime = beginDate;
            sessions.Params[""].AsDateTime = endDate;
            return sessions;
        }

        public Sessions GetSessionByID(long eventId)
        {
            // Builds the same Sessions type as the date-range method, but fills it with a single
            // long parameter. No range check is made, so negative values also reach the list.
            var sessions = new Sessions();
            sessions.SetCreateParams(Application, null);
            sessions.Params[""].AsLongInt = eventId;
            return sessions;
        }

        public Principals Principals()
        {
            // Principals needs no parameters, so only attaching it to the Application is required.
            var principals = new Principals();
            principals.SetCreateParams(Application, null);
            return principals;
        }

        public ObjectPermissions ObjectPermissions(long objectId, long detailTypeId)
        {
            // Only objectId is guarded. detailTypeId is written as given, including 0 or negative
            // values.
            if (objectId <= 0L)
            {
                return null;
            }
            var permissions = new ObjectPermissions();
            permissions.SetCreateParams(Application, null);
            permissions.Params[""].AsLongInt = objectId;
            permissions.Params[""].AsLongInt = detailTypeId;
            return permissions;
        }

        public ActualObjectPermissions ActualObjectPermissions(long objectId, long detailTypeId, long principalId)
        {
            // Like ObjectPermissions, this guards only objectId. detailTypeId and principalId pass
            // through unchecked.
            if (objectId <= 0L)
            {
                return null;
            }
            var permissions = new ActualObjectPermissions();
            permissions.SetCreateParams(Application, null);
            permissions.Params[""].AsLongInt = objectId;
            permissions.Params[""].AsLongInt = detailTypeId;
            permissions.Params[""].AsLongInt = principalId;
            return permissions;
        }

        public PermissionTypes PermissionTypes(long objectTypeId)
        {
            // PermissionTypes, ObjectTypeRules and ObjectTypeDetails all require the type code 99
            // check and are attached through their constructor instead of SetCreateParams.
            if (!Application.General.IsInstanceOfObjectTypeOrNewObject(objectTypeId, 99L))
            {
                return null;
            }
            var permissionTypes = new PermissionTypes(Application, null);
            permissionTypes.Params[""].AsLongInt = objectTypeId;
            return permissionTypes;
        }

        public ObjectTypeRules ObjectTypeRules(long objectTypeId)
        {
            if (!Application.General.IsInstanceOfObjectTypeOrNewObject(objectTypeId, 99L))
            {
                return null;
            }
            var rules = new ObjectTypeRules(Application, null);
            rules.Params[""].AsLongInt = objectTypeId;
            return rules;
        }

        public ObjectTypeDetails ObjectTypeDetails(long objectTypeId)
        {
            if (!Application.General.IsInstanceOfObjectTypeOrNewObject(objectTypeId, 99L))
            {
                return null;
            }
            var details = new ObjectTypeDetails(Application, null);
            details.Params[""].AsLongInt = objectTypeId;
            return details;
        }

        public Staff Staff(long divisionId)
        {
            if (!Application.General.IsInstanceOfObjectTypeOrNewObject(divisionId, 22L))
            {
                return null;
            }
            var staff = new Staff();
            staff.SetCreateParams(Application, null);
            staff.Params[""].AsLongInt = divisionId;
            return staff;
        }

        public DetailTypes DetailTypes
        {
            get
            {
                // A new list is built on every read, so two reads return two separate objects.
                // Keep the result if the same instance is needed.
                var detailTypes = new DetailTypes();
                detailTypes.SetCreateParams(Application, null);
                return detailTypes;
            }
        }

        public bool GetObjectAccess(long objectId, long detailTypeId, string accessType)
        {
            // The query gets name/value pairs, with the current user's id added, so access is
            // always asked for the logged-in user. The result is unboxed with a direct cast, so a
            // non-boolean result throws. Unlike the factories, neither id is checked first.
            return (bool)Application.GetScalar("", new object[]
            {
                "", objectId,
                "", detailTypeId,
                "", Application.CurrentUserId,
                "", accessType
            });
        }

        #region Interface ISecuritySystem

        IEventTypes ISecuritySystem.EventTypes(object folderId, CatalogOptions catalogOptions)
        {
            // Every wrapper in this region converts object ids with Converter.ToLongInt and
            // returns whatever the typed method returns, null included.
            return EventTypes(Converter.ToLongInt(folderId), catalogOptions);
        }

        IEmployees ISecuritySystem.Employees(object folderId, CatalogOptions catalogOptions)
        {
            return this.Employees(Converter.ToLongInt(folderId), catalogOptions);
        }

        IMembership ISecuritySystem.Membership(object employeeId)
        {
            return Membership(Converter.ToLongInt(employeeId));
        }

        IMembership ISecuritySystem.Members(object divisionId)
        {
            return Members(Converter.ToLongInt(divisionId));
        }

        IRoles ISecuritySystem.Roles(object folderId, CatalogOptions catalogOptions)
        {
            return this.Roles(Converter.ToLongInt(folderId), catalogOptions);
        }

        /// <summary>
        /// Each read builds a new Principals list through the typed method.
        /// </summary>
        IPrincipals ISecuritySystem.Principals => this.Principals();

        IObjectPermissions ISecuritySystem.ObjectPermissions(object objectId, object detailTypeId)
        {
            return ObjectPermissions(Converter.ToLongInt(objectId), Converter.ToLongInt(detailTypeId));
        }

        IPermissionTypes ISecuritySystem.ObjectTypePermissions(object objectTypeId)
        {
            // The interface name ObjectTypePermissions maps to PermissionTypes, so the type code
            // 99 check and the null result apply here.
            return PermissionTypes(Converter.ToLongInt(objectTypeId));
        }

        IStaff ISecuritySystem.Staff(object divisionId)
        {
            return this.Staff(Converter.ToLongInt(divisionId));
        }

        IEvents ISecuritySystem.Events(DateTime beginDate, DateTime endDate)
        {
            // Dates need no conversion and go straight to the typed method, where they are
            // checked.
            return Events(beginDate, endDate);
        }

        IEvents ISecuritySystem.SessionEvents(object sessionId)
        {
            // After conversion only negative values give null, as in the typed SessionEvents.
            return SessionEvents(Converter.ToLongInt(sessionId));
        }

        IEvents ISecuritySystem.ObjectEvents(object objectId, DateTime beginDate, DateTime endDate)
        {
            return ObjectEvents(Converter.ToLongInt(objectId), beginDate, endDate);
        }

        IEvents ISecuritySystem.EmployeeEvents(object employeeId, DateTime beginDate, DateTime endDate)
        {
            return this.EmployeeEvents(Converter.ToLongInt(employeeId), beginDate, endDate);
        }

        IEventDetails ISecuritySystem.EventDetails(object eventId)
        {
            return EventDetails(Converter.ToLongInt(eventId));
        }

        ISessions ISecuritySystem.Sessions(DateTime beginDate, DateTime endDate)
        {
            // Forwards unchanged, so the date checks of the typed Sessions method apply.
            return Sessions(beginDate, endDate);
        }

        #endregion
    }

    /// <summary>
    /// Each property maps to a column named in FieldName and is created in the constructor with
    /// this row as its owner. AllowDelete needs three things at once: the owning Sessions list
    /// reports an administrator, the base check allows it, and LogoutTime is not null. So an open
    /// session with no logout time can never be deleted. Owner is cast to Sessions, which throws if
    /// the row belongs to another kind of list.
    /// </summary>
    [ComVisible(false)]
    [Caption("Fenvolin_Sessions_Session")]
    public sealed class Session : DataObject, ISession
    {
        public Session()
        {
            // Every field property receives this object, so it belongs to this row. The fields are
            // readonly, so the property objects last for the life of the row.
            id = new IdFieldProperty(this);
            employeeNotation = new StringFieldProperty(this);
            logonTime = new DateTimeFieldProperty(this);

            logoutTime = new DateTimeFieldProperty(this);
            duration = new DurationFieldProperty(this);
            hostName = new StringFieldProperty(this);

            userName = new StringFieldProperty(this);
            applicationName = new StringFieldProperty(this);
            spid = new SmallIntFieldProperty(this);
        }

        /// <summary>
        /// The key property of the row, marked by IsKeyProperty, backs the ID column.
        /// </summary>
        private readonly IdFieldProperty
            id;
        /// <summary>
        /// <para lang="cs">Идентификатор сеанса.</para>
        /// <para lang="de">Sitzungs-Identifikator.</para>
        /// <para lang="en">Session identifier.</para>
        /// </summary>
        [IsKeyProperty]
        [FieldName("ID")]
        [ObjectType(SystemObjectTypes.NotObjects)]
        [Caption("Fenvolin_IDSTRING")]
        [Description("Fenvolin_Sessions_ObjectIdentifierDescription")]
        public IdFieldProperty
            ID => id;

        /// <summary>
        /// The spid column is held as a small integer field.
        /// </summary>
        private readonly SmallIntFieldProperty
            spid;
        /// <summary>
        /// <para lang="cs">Identifikátor procesu serveru.</para>
        /// <para lang="de">Prozessidentifikationsnummer des Servers.</para>
        /// <para lang="en">Server process identifier.</para>
        /// </summary>
        [FieldName("spid")]
        [Description("Fenvolin_Sessions_ServerProcessIDDescription")]
        [Caption("Fenvolin_Sessions_SPID")]
        public SmallIntFieldProperty
            Spid => spid;

        private readonly StringFieldProperty
            hostName;
        /// <summary>
        /// <para lang="cs">Název pracovní stanice.</para>
        /// <para lang="de">Computername.</para>
        /// <para lang="en">Hostname.</para>
        /// </summary>
        [FieldName("HostName")]
        [Description("Fenvolin_Sessions_HostNameDescription")]
        [Caption("Fenvolin_Sessions_HostName")]
        public StringFieldProperty
            HostName => hostName;

        private readonly StringFieldProperty
            userName;
        /// <summary>
        /// <para lang="cs">Uživatelské jméno.</para>
        /// <para lang="de">Benutzername.</para>
        /// <para lang="en">Username.</para>
        /// </summary>
        [Caption("Fenvolin_Sessions_UserName")]
        [FieldName("UserName")]
        [Description("Fenvolin_Sessions_UserNameDescription")]
        public StringFieldProperty
            UserName => userName;

        /// <summary>
        /// Holds the EmployeeNotation column as text, separate from UserName.
        /// </summary>
        private readonly StringFieldProperty
            employeeNotation;
        /// <summary>
        /// <para lang="cs">Název pracovníka.</para>
        /// <para lang="de">Mitarbeitername.</para>
        /// <para lang="en">Employee name.</para>
        /// </summary>
        [FieldName("EmployeeNotation")]
        [Description("Fenvolin_Sessions_EmployeeNameDescription")]
        [Caption("Fenvolin_Sessions_Employee")]
        public StringFieldProperty
            EmployeeNotation => employeeNotation;

        private readonly StringFieldProperty
            applicationName;
        /// <summary>
        /// <para lang="cs">Název aplikace pro připojení na server MS SQL.</para>
        /// <para lang="de">Name der Anwendung, um sich mit dem MS SQL Server zu verbinden.</para>
        /// <para lang="en">Name of the MS SQL server connection application.</para>
        /// </summary>
        [FieldName("ApplicationName")]
        [Description("Fenvolin_Sessions_ApplicationNameDescription")]
        [Caption("Fenvolin_Sessions_ApplicationName")]
        public StringFieldProperty
            ApplicationName => applicationName;

        private readonly DateTimeFieldProperty
            logonTime;
        /// <summary>
        /// <para lang="cs">Čas přihlášení.</para>
        /// <para lang="de">Anmeldezeit.</para>
        /// <para lang="en">Log-in time.</para>
        /// </summary>
        [Caption("Fenvolin_Sessions_LogonTime")]
        [Description("Fenvolin_Sessions_LogonTimeDescription")]
        [FieldName("LogonTime")]
        public DateTimeFieldProperty
            LogonTime => logonTime;

        /// <summary>
        /// Whether this field is null decides deletability in AllowDelete: a row with no logout
        /// time is never deletable.
        /// </summary>
        private readonly DateTimeFieldProperty
            logoutTime;
        /// <summary>
        /// <para lang="cs">Čas odhlášení.</para>
        /// <para lang="de">Uhrzeit der Abmeldung.</para>
        /// <para lang="en">Log-out time.</para>
        /// </summary>
        [Description("Fenvolin_Sessions_LogoutTimeDescription")]
        [Caption("Fenvolin_Sessions_LogoutTime")]
        [FieldName("LogoutTime")]
        public DateTimeFieldProperty
            LogoutTime => logoutTime;

        /// <summary>
        /// The Duration column is held in its own duration field, read from the row like the other
        /// columns.
        /// </summary>
        private readonly DurationFieldProperty
            duration;
        /// <summary>
        /// <para lang="cs">Doba trvání relace.</para>
        /// <para lang="de">Dauer der Sitzung.</para>
        /// <para lang="en">Session duration.</para>
        /// </summary>
        [Description("Fenvolin_Sessions_DurationDescription")]
        [FieldName("Duration")]
        [Caption("Fenvolin_Sessions_Duration")]
        public DurationFieldProperty
            Duration => duration;

        /// <summary>
        /// <para lang="cs">Objekt je možné odstranit (CurrentUserIsAdministrator = true).</para>
        /// <para lang="de">Das Objekt kann gelöscht werden (CurrentUserIsAdministrator = wahr).</para>
        /// <para lang="en">Object can be deleted (CurrentUserIsAdministrator = true).</para>
        /// </summary>
        public override bool AllowDelete => ((Sessions)Owner).IsCurrentUserAdministrator
                                            && base.AllowDelete
                                            && !LogoutTime.IsNull;
    }
}
