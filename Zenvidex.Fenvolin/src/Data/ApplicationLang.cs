/*
 * Exposes interface-language operations by forwarding culture, text lookup and string-table calls
 * to the static LanguageSupport. Database translation resources go to the Application passed in,
 * under a stored procedure name derived from the calling method's own name.
 */
using System;
using System.Reflection;
using System.Data;

namespace Zenvidex.Fenvolin.Data
{
    internal class ApplicationLang : IApplicationLang
    {
        private readonly Application _app;

        public ApplicationLang(Application app)
        {
            _app = app;
        }

        public string CultureName 
        { 
            get 
            {   
                return LanguageSupport.CultureInfo.Name;
            }
            set
            {
                LanguageSupport.ChangeCulture(value);
            }
        }

        public string GetResourceString(string stringId)
        {
            return LanguageSupport.getMeaning(stringId);
        }

        public bool RegisterStringTable(string assembly, string tableName)
        {
            return LanguageSupport.AddRuntimeStringTable(GetAssembly(assembly), tableName);
        }

        public bool UnregisterStringTable(string assembly, string tableName)
        {
            return LanguageSupport.RemoveRuntimeStringTable(GetAssembly(assembly), tableName);
        }

        #region work with databases

        public string GetDatabaseResources()
        {            
            // Dropping the first three letters turns GetDatabaseResources into DatabaseResources,
            // the same name SaveDatabaseResources yields, so renaming either method changes which
            // procedure runs.
            return (string)_app.GetScalar(MethodBase.GetCurrentMethod().Name.Substring(3) /*проц*/, 0);
        }

        public void SaveDatabaseResources(string xml)
        {
            // A null xml throws here before any database call is made.
            if (xml.StartsWith("<?xml"))
            {
                xml = xml.Substring(xml.IndexOf("?>", StringComparison.Ordinal) + 2);
            }
                        
            _app.ProcExecTypedParams(MethodBase.GetCurrentMethod().Name.Substring(4) /*проц*/, true, "x", xml, DbType.Xml);
        }
        #endregion

        private static Assembly GetAssembly(string name)
        {   
            // The name is loaded as an assembly file path on every register or unregister call.
            return Assembly.UnsafeLoadFrom(name);
        }
    }
}
