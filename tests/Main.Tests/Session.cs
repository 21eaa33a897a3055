using System;
using System.Reflection;
using Application = Zenvidex.Fenvolin.Forms.Application;

namespace Main.Tests
{
    /// <summary>
    /// The state the shell's login leaves once past its licence line, reached without that line: Login's own steps
    /// before it, in Login's order, through the client's private and internal members; then what Login's finally
    /// sets. Nothing is set that a licence call would have produced.
    /// </summary>
    internal static class Session
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic;
        static readonly Type Data = typeof(Zenvidex.Fenvolin.Data.Application);

        static object Call(Type type, object target, string method, params object[] args) =>
            type.GetMethod(method, Members).Invoke(target, args);

        // Resources.Data: the client's SQL texts (Zenvidex.Fenvolin's src/Data/Resources/Data.cs).
        static string Text(string key) => (string)Data.Assembly.GetType("Zenvidex.Fenvolin.Data.Resources+Data")
            .GetProperty(key, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);

        public static void Begin(string server, string database, string user, string password)
        {
            Application app = Application.CurrentInstance;
            // Forms.Application.Login (Zenvidex.Fenvolin.Forms' src/Application.cs): LoggingOn, then the base login.
            Call(Data, app, "CheckDisconnected");
            Call(typeof(Application), null, "LoggingOn");
            // Data.Application.Login (Zenvidex.Fenvolin's src/Data/Application.cs) up to the licence line.
            Call(Data, app, "OpenConnection", server, database, user, password);
            object connection = Call(Data, app, "GetConnection");
            PropertyInfo skipCheckAlive = connection.GetType().GetProperty("SkipCheckAlive");
            skipCheckAlive.SetValue(connection, true);
            Call(Data, app, "SqlExec", Text("setQuotedIdentifierON"), false, new object[0]);
            Call(Data, app, "ProcExec", Text("Application_CreateUserFunctions"), false, new object[0]);
            Call(Data, app, "CheckDbInfo", true);
            Call(Data, app, "ProcExec", Text("Application_CheckDbStructure"), false, new object[0]);
            Call(connection.GetType(), connection, "CheckTrustworthyOn");
            // The licence line, dbo.RegisterSession with LicenseInfo.SerialNumber, is not run, nor what follows it:
            // the program files check, the finally's full liveness probe (it sends the serial number too) and the
            // shell's LoggedOn (the status bar's licence section, then the plug-ins' connection).
            skipCheckAlive.SetValue(connection, false);
        }
    }
}
