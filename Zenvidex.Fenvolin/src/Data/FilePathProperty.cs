/*
 * Binds the path option base to Application.Settings.FilePath under the FilePath setting name,
 * with the default folder taken from DefaultSettings.GetFilePathDefaultValue. Trailing-separator
 * handling, empty-value fallback and folder creation come from the base.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Свойство задает путь файлов
    /// </summary>
    [ComVisible(false)]
    [Caption("Fenvolin_ApplicationProperties_FilePath")]
    public sealed class FilePathProperty : PathProperty
    {
        #region .ctor

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="bizObject"></param>
        public FilePathProperty(BizObject bizObject)
            : base(bizObject)
        {
        }

        #endregion .ctor

        #region Implementation

        protected override string SettingsValue
        {
            get { return Application.Settings.FilePath; }
            set { Application.Settings.FilePath = value; }
        }

        protected override string DefaultValue
        {
            // Evaluated each time it is needed: at initialization when the setting is empty, and
            // whenever an empty value is assigned.
            get { return DefaultSettings.GetFilePathDefaultValue(); }
        }

        protected override string VariableName
        {
            get { return ApplicationSettingsConst.FilePath; }
        }

        #endregion Implementation
    }
}
