using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using DevExpress.LookAndFeel;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using Xunit;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Data.Licensing;
using Zenvidex.Fenvolin.Data.Reporting;
using Application = Zenvidex.Fenvolin.Forms.Application;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Forms.Reporting;
using Zenvidex.Fenvolin.Main;
using Zenvidex.Fenvolin.Main.Reports;
using Zenvidex.Fenvolin.QB;
using Modal = global::Tests.Shared.Modal;

namespace Main.Tests
{
    // The tests begin behind the licence check: the plug-in is loaded and connected by the shell's plug-in manager.
    // The database session is the application's one (Application.CurrentInstance), so the tests that open one stay
    // in this class, which runs its tests one at a time.
    public partial class MainTests : IClassFixture<MainTests.Database>
    {
        /// <summary>The SQL Server stand-in with a database made from the product's schema script, the login an employee.</summary>
        public sealed class Database : global::Tests.Shared.StandIn
        {
            public const string Name = "Fenvolin";

            public Database()
            {
                Server.CreateDatabase(Name, System.IO.File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema.sql"))
                    + $"\nGO\nINSERT INTO dbo.Employees (ID, LoginName) VALUES (1, N'{Login}')"
                    + "\nGO\nCREATE TABLE dbo.OBJECTCATEGORIES (OBJECTID bigint NOT NULL, FOLDERID bigint NOT NULL)"
                    + "\nGO\nINSERT INTO dbo.OBJECTCATEGORIES (OBJECTID, FOLDERID) VALUES (100081, 7)");
            }
        }

        private readonly Database _database;

        public MainTests(Database database)
        {
            _database = database;
        }

        // Runs the job in a database session (Session.Begin); closing it sends only EXEC dbo.FinishSession.
        private void InSession(System.Action job)
        {
            try
            {
                Session.Begin(_database.ServerName, Database.Name, _database.Login, _database.Password);
                job();
            }
            finally
            {
                Application.CurrentInstance.Close();
            }
        }

        private const System.Reflection.BindingFlags ListMembers = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;

        // A new list of the session as its Open leaves it (its fill begins with the licence check), holding one row of
        // these fields and values.
        private static T Stored<T>(T list, params object[] fields) where T : DataObjectList
        {
            typeof(BizObjectList).GetMethod("SetCreateParams", ListMembers).Invoke(list, new object[] { Application.CurrentInstance, null });
            return Filled(list, fields);
        }

        // As Open and its fill leave a created list: empty slots, the table with one row of these fields and values, then
        // a slot for it.
        private static T Filled<T>(T list, params object[] fields) where T : DataObjectList
        {
            System.Reflection.MethodInfo allocate = typeof(BizObjectList).GetMethod("AllocateList", ListMembers);
            allocate.Invoke(list, new object[] { 0 });
            var table = (DataTable)typeof(DataObjectList).GetProperty("DataTable", ListMembers).GetValue(list);
            for (int i = 0; i < fields.Length; i += 2)
                table.Columns.Add((string)fields[i], fields[i + 1].GetType());
            table.Rows.Add(Enumerable.Range(0, fields.Length / 2).Select(i => fields[2 * i + 1]).ToArray());
            table.AcceptChanges();
            allocate.Invoke(list, new object[] { 1 });
            return list;
        }

        private static IExtensibleForms PlugIn()
        {
            Application.PlugInMgr.LoadPlugIns(false);
            // The shell connects every plug-in after the log-in to the database; this one is connected alone.
            PlugInAdapter main = Adapter("Main");
            Application.PlugInMgr.ConnectPlugIn(main);
            return main;
        }

        /// <summary>The loaded adapter of the plug-in Zenvidex.Fenvolin.{name}.</summary>
        private static PlugInAdapter Adapter(string name)
        {
            PlugInMgr mgr = Application.PlugInMgr;
            return Enumerable.Range(0, mgr.Count).Select(i => mgr[i])
                .Single(a => a.Assembly.GetName().Name == "Zenvidex.Fenvolin." + name);
        }

        // A PlugInForm reads its attached forms from the database when it is built, so the lists are
        // opened as the master forms that PlugInForm creates through the plug-in's form list.
        private static List<string> Rows(IPlugInForm form, string column)
        {
            BizObjectList rows = ((IPlugInDataForm)form).DataSource;
            return Enumerable.Range(0, rows.Count).Select(i => rows[i][column].AsString).ToList();
        }

        private static List<string> FormList(IExtensibleForms app, long operateType)
        {
            var list = app.GetNewForm(typeof(ShowFormListGridForm).FullName);
            var formParams = new PlugInFormParams();
            formParams["OperateType"].AsLongInt = operateType;
            list.OpenForm(formParams);
            return Rows(list, "FormType");
        }

        [Fact]
        public void ReportViewer_ShowsTheSampleReportInAPreview()
        {
            var form = PlugIn().GetNewForm(typeof(ReportViewerForm).FullName);
            string title = null;
            object shown = null;
            Modal.Run<DevExpress.XtraPrinting.Preview.PrintPreviewRibbonForm>(() => form.OpenForm(new PlugInFormParams()), preview =>
            {
                title = preview.Text;
                shown = preview.Viewer.DocumentSource;
                preview.Close();
            });

            var report = Assert.IsType<DevExpress.XtraReports.UI.XtraReport>(shown);
            Assert.Equal("报表预览", title);
            Assert.Equal("Hello FENVOLIN!", report.Bands.OfType<DevExpress.XtraReports.UI.DetailBand>().Single()
                .Controls.OfType<DevExpress.XtraReports.UI.XRLabel>().Single().Text);
        }

        [Fact]
        public void ParameterFormTypes_ListsTheReportParameterFormsOfThePlugIns()
        {
            var form = PlugIn().GetNewForm(typeof(ShowParameterFormTypesGridForm).FullName);
            form.OpenForm(new PlugInFormParams());

            List<string> names = Rows(form, "FormName");
            Assert.Contains(typeof(Zenvidex.Fenvolin.Main.ReportForms.DivisionID).FullName, names);
            Assert.Contains(typeof(Zenvidex.Fenvolin.Main.ReportForms.ComponentID).FullName, names);
            Assert.DoesNotContain(typeof(ShowParameterFormTypesForm).FullName, names);
        }

        [Fact]
        public void FormList_ForAttachingForms_ListsTheDetailForms()
        {
            List<string> types = FormList(PlugIn(), 0);
            Assert.Contains(typeof(SerialNumbersForm).FullName, types);
            Assert.DoesNotContain(typeof(ShowFormListForm).FullName, types);
        }

        // The database option editor: clearing the combo, as its null-input key does, leaves the option as it was.
        [Fact]
        public void DatabaseOptionEditor_WhenItsValueIsCleared_KeepsTheOption()
        {
            var option = new Option();
            var editor = new DatabaseOptionComboEditCtrl();
            editor.Initialize(option);
            var combo = AllControls(editor).OfType<DevExpress.XtraEditors.ComboBoxEdit>().Single();

            combo.EditValue = null;

            Assert.Equal((object)"b", option.Value);
        }

        private sealed class Option : IDatabaseOptionEditStrategy
        {
            public string Caption => "Option";
            public object Value { get; set; } = "b";
            public IDictionary<object, ValueText> Values { get; } = new Dictionary<object, ValueText>
            {
                { "a", new ValueText("A", "Option A") }, { "b", new ValueText("B", "Option B") }
            };
            public bool AllowEdit => true;
        }

        private static IEnumerable<System.Windows.Forms.Control> AllControls(System.Windows.Forms.Control parent) =>
            parent.Controls.Cast<System.Windows.Forms.Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));

        // The employees list built with no stored active-only setting, as on its first open (building it restores its
        // settings): the toggle is off and once on the main toolbar, where the toolbar set-up put it.
        [Fact]
        public void EmployeesGrid_WithNoStoredActiveOnlySetting_HasTheActiveOnlyToggleOnceOnItsToolbar()
        {
            var form = PlugIn().GetNewForm(typeof(EmployeesGridForm).FullName);
            var activeOnly = new Guid("{53A11C8C-6027-4911-8043-9C20BB127BC2}");
            IToolBar toolBar = ((IBarManager)form).MainToolBar;

            Assert.Equal(1, Enumerable.Range(0, toolBar.Count).Count(i => toolBar[i]?.ItemId == activeOnly));
            Assert.False(((IButtonBarCommand)((IBarManager)form).BarCommands[activeOnly]).Checked);
        }

        // With a database session every main form runs until its code ends: a data form's constructor fills the
        // shell's icon list first, so it ends at the licence check of that fill before it sends a statement; a form
        // with no list is opened and shown. None may end at the missing session or at an object the schema lacks.
        [Fact]
        public void EveryMainForm_WithASession_OpensOrEndsAtTheLicenceCheckOfItsFirstListFill()
        {
            IExtensibleForms app = PlugIn();
            // The list form is a data form too: it is built before the session.
            List<string> types = FormList(app, 1);
            Assert.Contains(typeof(ViewersForm).FullName, types);
            Assert.Contains(typeof(QueriesForm).FullName, types);

            var failed = new List<string>();
            InSession(() =>
            {
                foreach (string type in types)
                {
                    try
                    {
                        IPlugInForm form = app.GetNewForm(type);
                        form.OpenForm(new PlugInFormParams());
                        app.ShowForm(form);
                        app.RemoveForm(form);
                    }
                    catch (Exception ex)
                    {
                        Exception end = ex.GetBaseException();
                        if (!(end is LicensingException && end.StackTrace.Contains("DataAdapter.FillDataTable")))
                            failed.Add(type + ": " + end);
                    }
                }
            });
            Assert.True(failed.Count == 0, string.Join(Environment.NewLine, failed));
        }

        // The accounting documents grid opened for a referenced object, with the object's type and ID: its list is built
        // for that object's ID. The open ends at the licence check of the list's fill.
        [Fact]
        public void AccountingDocumentsGrid_OpenedForAReferencedObject_ListsThatObjectsDocuments()
        {
            var form = PlugIn().GetNewForm(typeof(AccountingDocumentsGridForm).FullName);
            InSession(() =>
            {
                var formParams = new PlugInFormParams();
                formParams["RefObjectType"].AsLongInt = 7;
                formParams["RefObjectID"].AsLongInt = 100041;
                Exception end = Assert.ThrowsAny<Exception>(() => form.OpenForm(formParams)).GetBaseException();
                Assert.True(end is LicensingException && end.StackTrace.Contains("DataAdapter.FillDataTable"), end.ToString());
                Assert.Equal(100041L, ((IPlugInDataForm)form).DataSource.Params["FolderId"].AsLongInt);
            });
        }

        // Drag and drop with a session, through the engine as ConnectPlugIns builds it once the plug-ins are connected.
        // A catalogue list is built with its folder and recursion parameters, but it cannot be the source here: the
        // drag object reads the list's rows, and opening a catalogue ends at a hidden parameter name, any other database
        // list at the licence check of its first fill. The source is a list the client fills itself, the query
        // parameters. Its drag object is read back under the names it is written with, rows too; one from another database is
        // refused before a handler is asked, and for its own Accept passes the server, database and version checks and
        // asks the handlers: the first asks the target list whether it can insert, which opens it at the licence check.
        [Fact]
        public void DragEngine_WithASession_ReadsItsDragObjectAndAsksTheHandlersOnlyForItsOwnDatabase()
        {
            PlugIn();
            PlugInMgr mgr = Application.PlugInMgr;
            mgr.ConnectPlugIn(Adapter("DragDrop"));
            InSession(() =>
            {
                var app = Application.CurrentInstance;
                Assert.True(app.General.Queries(-1, CatalogOptions.Recursive).Params["Recursive"].AsBoolean);

                var engine = new DragEngine(mgr[new Guid(Translate.LANG_MSG_12_055)], app);
                var query = (SqlQuery)SqlQuery.CreateSelectQuery();
                query.Parameters.Add("Name", PropertyType.Text).Value = "abc";
                query.Parameters.Add("Count", PropertyType.Integer).Value = 7;
                var source = new QueryParameters(app, query.Parameters);
                Guid formId = Guid.NewGuid();
                IDragObject drag = engine.CreateDragObject(source, null, DragAction.Copy, formId);
                drag.ChangeAction(DragAction.Cut);
                IDragInfo info = drag.Info;
                Assert.Equal((app.ServerName, app.DatabaseName, app.Version.ToString()),
                    (info.ServerName, info.DatabaseName, info.ProductVersion));
                Assert.Equal((typeof(QueryParameters).ToString(), DragAction.Cut, formId, source.GetHashCode()),
                    (info.ClassName, info.Action, info.FormID, info.DataSourceHashCode));
                Assert.NotEqual(Guid.Empty, info.ID);
                Assert.Equal(new[] { "Name|abc", "Count|7" },
                    ((DragObject)drag).DataSource.Cast<BizObject>().Select(row => row["Name"].AsString + "|" + row["Value"].AsString));

                var target = new DragContext { DataSource = app.General.Files(1), DataApplication = app };
                DataSet other = ((DataSet)drag.SaveToSerializableObject()).Copy();
                other.Tables["Info"].Rows[0]["DatabaseName"] = "Other";
                Assert.False(engine.Accept(target, engine.DragObjectFromSerializedObject(other)));
                Exception end = Assert.ThrowsAny<Exception>(() => engine.Accept(target, drag)).GetBaseException();
                Assert.True(end is LicensingException && end.StackTrace.Contains("DataAdapter.FillDataTable"), end.ToString());
            });
        }

        // The report designer with a session: the report system tells its subscribers, the modal designer shows the
        // report under its name, and its Save goes to the caller's handler. A timer saves and closes the designer.
        [Fact]
        public void ReportDesigner_WithASession_ShowsTheReportAndHandsItsSaveToTheCaller()
        {
            IReport report = Zenvidex.Fenvolin.Data.Reporting.Report.Create(7, "Sales", new XtraReport());
            var events = new List<ReportEventType>();
            string fileName = null;
            IReport saved = null;

            InSession(() =>
            {
                Application.CurrentInstance.Reports.ReportEventHandler += (s, e) => events.Add(e.EventType);
                Modal.Run<XRDesignRibbonForm>(() => ReportDesigner.Create(Application.CurrentInstance, UserLookAndFeel.Default).Open(report, r => saved = r), designer =>
                {
                    XRDesignPanel panel = designer.DesignMdiController.ActiveDesignPanel;
                    fileName = panel.FileName;
                    panel.ExecCommand(ReportCommand.SaveFile);
                    designer.Close();
                });
            });

            Assert.Equal(ReportEventType.Designing, Assert.Single(events));
            Assert.Equal("Sales" + ReportFile.Extension, fileName);
            Assert.Same(report, saved);
        }

        // A new-format report entry run with no list (which the Excel path allows) previews its stored layout. The
        // template and report tables are not in the schema script, so they are made here.
        [Fact]
        public void EmployeeReports_RunANewFormatEntryWithNoList_PreviewTheStoredReport()
        {
            var grid = (IPlugInDataForm)PlugIn().GetNewForm(typeof(EmployeeReportsGridForm).FullName);
            string title = null;
            InSession(() =>
            {
                typeof(Zenvidex.Fenvolin.Data.Application).GetMethod("SqlExec", ListMembers).Invoke(Application.CurrentInstance, new object[] {
                    "CREATE TABLE Templates (ID bigint, Data varbinary(max)) CREATE TABLE Reports (ID bigint, TemplateID bigint) "
                    + "INSERT INTO Templates VALUES (1, @Data) INSERT INTO Reports VALUES (7, 1)", false,
                    new object[] { "Data", System.Text.Encoding.UTF8.GetBytes("<XtraReport />") } });
                grid.DataSource = Stored(new EmployeeReports(), "ID", 100111L, "ReportID", 7L, "Name", "Sales", "NewFormat", true);
                grid.CurrentItem = grid.DataSource[0];
                Modal.Run<DevExpress.XtraPrinting.Preview.PrintPreviewRibbonForm>(() => typeof(EmployeeReportsGridForm).GetMethod("ExecuteCurrentReport",
                    ListMembers, null, new[] { typeof(BizObjectList) }, null).Invoke(grid, new object[] { null }), preview =>
                {
                    title = preview.Text;
                    preview.Close();
                });
            });
            Assert.Equal("Sales", title);
        }

        // The program-files list and the lists of the main-commands and attached-forms grids, which their forms build.
        // The forms end in their constructors at the licence check of the shell's icon list fill, so the lists are built
        // here as the forms build them, with the plug-ins' form lists. A stored record comes as its record list's Open
        // leaves it: the fill (DataAdapter.FillDataTable) begins with the licence check, so the table it fills is made
        // here with the record's row. The program-files list keeps its paths in the user's data folder, here a new one.
        [Fact]
        public void InMemoryLists_AddAProgramFile_AndOpenAStoredCommandAndDetailFormWithTheirFormCaptions()
        {
            var main = (IExtensibleApplication)PlugIn();
            const System.Reflection.BindingFlags Members = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static
                | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public;
            var plugIn = typeof(QueriesForm).Assembly;
            BizObjectList Build(string type, params object[] args) =>
                (BizObjectList)Activator.CreateInstance(plugIn.GetType("Zenvidex.Fenvolin.Main." + type), Members, null, args, null);
            object FormList(string name) => plugIn.GetType("Zenvidex.Fenvolin.Main.PlugInForms").GetMethod(name, Members).Invoke(null, new object[] { main });
            // One row with the record's values and its form's caption; its ID stays closed to writes from outside.
            void OpensWithTheRecord(BizObjectList rows, Type form, string captionName)
            {
                Assert.Equal(1, rows.Count);
                string caption = ((CaptionAttribute)form.GetCustomAttributes(typeof(CaptionAttribute), false).Single()).Caption;
                Assert.Equal((100001L, form.FullName, caption), (rows[0]["ID"].AsLongInt, rows[0]["FormClassName"].AsString, rows[0][captionName].AsString));
                Assert.Throws<AccessDeniedException>(() => rows[0]["ID"].AsLongInt = 1);
            }

            string dataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "main-tests-" + Guid.NewGuid().ToString("N")));
            try
            {
                InSession(() =>
                {
                    var app = Application.CurrentInstance;
                    string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dll");
                    BizObject added = Build("AssemblyFileInfos", app).AddNew();
                    added["FileName"].AsString = file;
                    added.Save();
                    Assert.Equal(file, Build("AssemblyFileInfos", app)[0]["FileName"].AsString);

                    OpensWithTheRecord(Build("RibbonCommandBizObjects", app, Filled(app.Configuration.MainCommands(), "ID", 100001L, "FormClassName", typeof(QueriesForm).FullName),
                        FormList("GetMainFormList")), typeof(QueriesForm), "QueryNotation");
                    var detailForms = new Zenvidex.Fenvolin.Data.DetailForms();
                    typeof(BizObjectList).GetMethod("SetCreateParams", Members).Invoke(detailForms, new object[] { app, null });
                    detailForms.Params["FormNotation"].AsString = typeof(SerialNumbersGridForm).FullName;
                    OpensWithTheRecord(Build("AttachedPlugInFormBizObjects", app, Filled(detailForms, "ID", 100001L, "FormClassName", typeof(SerialNumbersForm).FullName),
                        FormList("GetDetailFormList")), typeof(SerialNumbersForm), "Caption");
                });
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
            }
        }
    }
}
