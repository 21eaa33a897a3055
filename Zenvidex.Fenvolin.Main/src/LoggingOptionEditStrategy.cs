/*
 * Adapts the application's event log level to the generic option editor. It supplies a caption and
 * three selectable levels, each with a caption and a description. It reads and writes the level on
 * the shared application object and allows editing only when the current user is an administrator.
 */
using System.Collections.Generic;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    public class LoggingOptionEditStrategy : IDatabaseOptionEditStrategy
    {
        private readonly Application _app;
        private readonly IDictionary<object, ValueText> _values;

        public LoggingOptionEditStrategy(Application app)
        {
            _app = app;
            _values = new Dictionary<object, ValueText>
                {
                      {LoggingLevel.None, new ValueText("Ни какой"," - журнал событий не фиксируется.")}
                    , { LoggingLevel.EventsOnly, new ValueText("Основной"," - запись вноситься только о важных соббитиях. В момент их появления. Эта опция принимается по умолчанию.") }
                    , { LoggingLevel.Full, new ValueText("Расширенный"," - запись вноситься обо всех субобьтиях.") }
                };

        }

        public string Caption => (string)(Translate)"Журнал событий:";


        public object Value
        {
            get => _app.LoggingLevel;
            // The cast throws if value is not a LoggingLevel; the editor only passes keys taken
            // from Values, which are all LoggingLevel.
            set => _app.LoggingLevel = (LoggingLevel)value;
        }

        public IDictionary<object, ValueText> Values => _values;

        public bool AllowEdit => _app.IsCurrentUserAdministrator;
    }
}
