/*
 * Supplies the file-linking option editor with four things: its caption, the current value of the
 * administration setting that links files by default, the two choices keyed by true and false, and
 * an edit flag granted only to administrators.
 */
using System.Collections.Generic;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    public class FilesOptionEditStrategy : IDatabaseOptionEditStrategy
    {
        private readonly Application _app;
        private readonly IDictionary<object, ValueText> _values;

        public FilesOptionEditStrategy(Application app)
        {
            _app = app;
            _values = new Dictionary<object, ValueText>
            {
                {true, new ValueText("VogbitMain_Database_OptionName_LinkFilesByDefault", "VogbitMain_Database_OptionDescription_LinkFilesByDefault")},
                {false, new ValueText("VogbitMain_Database_OptionName_DontLinkFiles", "VogbitMain_Database_OptionDescription_DontLinkFiles")}
            };
        }

        public string Caption => (string)(Translate)"VogbitMain_Database_FilesOption";

        public object Value
        {
            get => _app.Administration.LinkFilesByDefault;
            // The value must be a boxed bool, such as one of the Values keys; any other value
            // throws InvalidCastException.
            set => _app.Administration.LinkFilesByDefault = (bool)value;
        }

        public IDictionary<object, ValueText> Values => _values;

        public bool AllowEdit => _app.IsCurrentUserAdministrator;
    }
}
