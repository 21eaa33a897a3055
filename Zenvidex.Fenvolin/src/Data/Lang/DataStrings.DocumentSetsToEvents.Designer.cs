namespace Zenvidex.Fenvolin.Data.Lang {
    internal partial class DataStrings {

        internal static string Vogbit_DocumentSets_CommentDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(184728), resourceCulture);
            }
        }
        
        internal static string Vogbit_DocumentSets_DocumentSet {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(184808), resourceCulture);
            }
        }

        internal static string Vogbit_DocumentSets_DocumentSets {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(184874), resourceCulture);
            }
        }
        
        internal static string Vogbit_DocumentSets_NameDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(184942), resourceCulture);
            }
        }

        internal static string Vogbit_DocumentSets_ReportTemplateIdentifier {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(185016), resourceCulture);
            }
        }

        internal static string Vogbit_DocumentSets_ReportTemplateIdentifierDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(185108), resourceCulture);
            }
        }

        internal static string Vogbit_EmployeeConfigurations_ConfigurationComment {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(185222), resourceCulture);
            }
        }

        internal static string Vogbit_EmployeeConfigurations_ConfigurationNotation {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(185326), resourceCulture);
            }
        }

        internal static string Vogbit_EmployeeConfigurations_EmployeeConfiguration {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(185432), resourceCulture);
            }
        }
        
        internal static string Vogbit_EmployeeConfigurations_EmployeeConfigurations {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(185538), resourceCulture);
            }
        }
        
        internal static string Vogbit_EmployeeConfigurations_IsPersonalConfiguration {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(185646), resourceCulture);
            }
        }

        internal static string Vogbit_EmployeeReports_EmployeeIdentifier {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(185756), resourceCulture);
            }
        }

        internal static string Vogbit_EmployeeReports_EmployeeIdentifierDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(185842), resourceCulture);
            }
        }

        internal static string Vogbit_EmployeeReports_EmployeeReport {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(185950), resourceCulture);
            }
        }

        internal static string Vogbit_EmployeeReports_IdentifierDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(186028), resourceCulture);
            }
        }

        internal static string Vogbit_EmployeeReports_MyReports {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(186120), resourceCulture);
            }
        }

        internal static string Vogbit_EmployeeReports_ReportComment {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(186188), resourceCulture);
            }
        }
        
        internal static string Vogbit_EmployeeReports_ReportCommentDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(186264), resourceCulture);
            }
        }

        internal static string Vogbit_EmployeeReports_ReportIdentifier {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(186362), resourceCulture);
            }
        }

        internal static string Vogbit_EmployeeReports_ReportIdentifierDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(186444), resourceCulture);
            }
        }

        internal static string Vogbit_EmployeeReports_ReportName {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(186548), resourceCulture);
            }
        }

        internal static string Vogbit_EmployeeReports_ReportNameDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(186618), resourceCulture);
            }
        }

        internal static string Vogbit_EmployeeReports_ReportType {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(186710), resourceCulture);
            }
        }

        internal static string Vogbit_EmployeeReports_ReportTypeDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(186780), resourceCulture);
            }
        }

        internal static string Vogbit_EmployeeReports_ReportTypeIdentifier {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(186872), resourceCulture);
            }
        }

        internal static string Vogbit_EmployeeReports_ReportTypeIdentifierDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(186962), resourceCulture);
            }
        }

        internal static string Vogbit_Employees_Administrator {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(187074), resourceCulture);
            }
        }

        internal static string Vogbit_Employees_AdministratorDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(187138), resourceCulture);
            }
        }

        internal static string Vogbit_Employees_AllowLogin {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(187224), resourceCulture);
            }
        }

        internal static string Vogbit_Employees_AllowLoginDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(187282), resourceCulture);
            }
        }

        internal static string Vogbit_Employees_DescFirstNameDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(187362), resourceCulture);
            }
        }

        internal static string Vogbit_Employees_DescLastNameDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(187448), resourceCulture);
            }
        }

        internal static string Vogbit_Employees_DescMiddleNameDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(187532), resourceCulture);
            }
        }
        
        internal static string Vogbit_Employees_Employee {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(187620), resourceCulture);
            }
        }

        internal static string Vogbit_Employees_Employees {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(187674), resourceCulture);
            }
        }

        internal static string Vogbit_Employees_FirstName {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(187730), resourceCulture);
            }
        }

        internal static string Vogbit_Employees_Groups {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(187786), resourceCulture);
            }
        }

        internal static string Vogbit_Employees_GroupsDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(187836), resourceCulture);
            }
        }

        internal static string Vogbit_Employees_InvalidAccount {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(187908), resourceCulture);
            }
        }

        internal static string Vogbit_Employees_InvalidDatabaseAccount {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(187974), resourceCulture);
            }
        }

        internal static string Vogbit_Employees_IsActive {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(188056), resourceCulture);
            }
        }

        internal static string Vogbit_Employees_IsActiveDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(188110), resourceCulture);
            }
        }

        internal static string Vogbit_Employees_LastName {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(188186), resourceCulture);
            }
        }

        internal static string Vogbit_Employees_Login {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(188240), resourceCulture);
            }
        }

        internal static string Vogbit_Employees_MiddleName {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(188288), resourceCulture);
            }
        }

        internal static string Vogbit_Employees_NameDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(188346), resourceCulture);
            }
        }

        internal static string Vogbit_Employees_RegCode {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(188414), resourceCulture);
            }
        }

        internal static string Vogbit_Employees_RegCodeDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(188466), resourceCulture);
            }
        }

        internal static string Vogbit_Employees_SecurityAdministrator {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(188540), resourceCulture);
            }
        }

        internal static string Vogbit_Employees_SecurityAdministratorDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(188620), resourceCulture);
            }
        }

        internal static string Vogbit_Employees_System {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(188722), resourceCulture);
            }
        }

        internal static string Vogbit_Employees_SystemUserDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(188772), resourceCulture);
            }
        }

        internal static string Vogbit_Employees_UserLoginDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(188852), resourceCulture);
            }
        }
        
        internal static string Vogbit_EventDetails_NewObjectName {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(188930), resourceCulture);
            }
        }

        internal static string Vogbit_EventDetails_NewObjectNameDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(189000), resourceCulture);
            }
        }

        internal static string Vogbit_EventDetails_NewObjectTypeID {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(189092), resourceCulture);
            }
        }

        internal static string Vogbit_EventDetails_NewObjectTypeIdDecription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(189166), resourceCulture);
            }
        }

        internal static string Vogbit_EventDetails_NewObjectTypeIdDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(189260), resourceCulture);
            }
        }

        internal static string Vogbit_EventDetails_NewObjectTypeName {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(189356), resourceCulture);
            }
        }
        
        internal static string Vogbit_EventDetails_NewObjectTypeNameDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(189434), resourceCulture);
            }
        }

        internal static string Vogbit_EventDetails_OldObjectName {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(189534), resourceCulture);
            }
        }

        internal static string Vogbit_EventDetails_OldObjectNameDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(189604), resourceCulture);
            }
        }

        internal static string Vogbit_EventDetails_OldObjectTypeID {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(189696), resourceCulture);
            }
        }

        internal static string Vogbit_EventDetails_OldObjectTypeIdDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(189770), resourceCulture);
            }
        }

        internal static string Vogbit_EventDetails_OldObjectTypeName {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(189866), resourceCulture);
            }
        }

        internal static string Vogbit_EventDetails_OldObjectTypeNameDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(189944), resourceCulture);
            }
        }

        internal static string Vogbit_Events_EmployeeName {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(190044), resourceCulture);
            }
        }

        internal static string Vogbit_Events_EmployeeNameDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(190100), resourceCulture);
            }
        }

        internal static string Vogbit_Events_Event {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(190178), resourceCulture);
            }
        }

        internal static string Vogbit_Events_EventDateDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(190220), resourceCulture);
            }
        }

        internal static string Vogbit_Events_Events {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(190292), resourceCulture);
            }
        }

        internal static string Vogbit_Events_EventType {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(190336), resourceCulture);
            }
        }

        internal static string Vogbit_Events_EventTypeDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(190386), resourceCulture);
            }
        }

        internal static string Vogbit_Events_EventTypeId {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(190458), resourceCulture);
            }
        }

        internal static string Vogbit_Events_EventTypeIdDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(190512), resourceCulture);
            }
        }

        internal static string Vogbit_Events_EventTypeNotationDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(190588), resourceCulture);
            }
        }

        internal static string Vogbit_Events_HostName {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(190676), resourceCulture);
            }
        }
        
        internal static string Vogbit_Events_HostNameDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(190724), resourceCulture);
            }
        }

        internal static string Vogbit_Events_Icon {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(190794), resourceCulture);
            }
        }

        internal static string Vogbit_Events_IconDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(190834), resourceCulture);
            }
        }
    }
}
