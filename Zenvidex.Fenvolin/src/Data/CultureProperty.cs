/*
 * Presents the interface culture setting as an editable text option with a pick list. The list is
 * built from the cultures known to the machine. It keeps en-US and any culture whose name matches
 * a folder under the application's startup path, and maps each culture name to its display name.
 * AsDisplayName lets an editor work with display names while the value itself stays a culture name
 * such as "ru". Loading from and saving to Application.Settings.Culture follow the
 * StringOptionProperty sequence.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Свойство задает культуру интерфейса приложения
    /// </summary>
    [ComVisible(false)]
    [Caption("Fenvolin_ApplicationProperties_Culture")]
    public sealed class CultureProperty : StringOptionProperty, IValueListProperty
    {
        #region Constants

        /// <summary>
        /// Русская локализация
        /// </summary>
        public const string Russian = "ru";

        /// <summary>
        /// Английская локализация
        /// </summary>
        public const string English = "en";

        #endregion

        #region .ctor

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="bizObject"></param>
        public CultureProperty(BizObject bizObject)
            : base(bizObject)
        {
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Вызывается при инициализации
        /// </summary>
        protected internal override void Initialize()
        {
            base.Initialize();
            // This runs after the base sequence, so the stored and current values are set again
            // from Application.Settings.Culture. When the setting is empty, DefaultValue is used instead.
            InitProperty(ApplicationSettingsConst.Culture, PropertyType.Text,
                string.IsNullOrEmpty(Application.Settings.Culture) ? DefaultValue : Application.Settings.Culture);
        }

        #endregion Overrides

        #region Impelementation

        protected override string SettingsValue
        {
            get { return Application.Settings.Culture; }
            set { Application.Settings.Culture = value; }
        }

        protected override string DefaultValue
        {
            get { return English; }
        }

        protected override string VariableName
        {
            get { return ApplicationSettingsConst.Culture; }
        }

        private static CultureInfo[] GetAvailableCultures()
        {
            CultureInfo[] cultures = CultureInfo.GetCultures(CultureTypes.AllCultures);
            List<CultureInfo> result = new List<CultureInfo>();
            DirectoryInfo di = new DirectoryInfo(ServiceContainer.GetService<IApplicationService>().StartupPath);
            foreach (CultureInfo ci in cultures)
            {
                if (ci != CultureInfo.InvariantCulture && !string.IsNullOrEmpty(ci.Name))
                {
                    // en-US is kept whether or not a folder exists, while every other culture
                    // needs a folder of the same name under the startup path; with only a "ru"
                    // folder present, the result is en-US and ru.
                    bool found = string.Compare(ci.Name, "en-US", StringComparison.OrdinalIgnoreCase) == 0;
                    if (!found)
                    {
                        found = Directory.Exists(Path.Combine(di.FullName, ci.Name));
                    }
                    if (found)
                    {
                        result.Add(ci);
                    }
                }
            }
            return result.ToArray();
        }

        #endregion

        #region IValueListProperty Members

        public ArrayList Items
        {
            // Items is null; the choices are given only through KeyValueItems.
            get { return null; }
        }

        public KeyValueList KeyValueItems
        {
            get
            {
                // The list is rebuilt on every read, so each access enumerates all cultures and
                // checks the disk again.
                KeyValueList result = new KeyValueList();
                CultureInfo[] cultures = GetAvailableCultures();
                foreach (CultureInfo ci in cultures)
                {
                    result.Add(ci.Name, ci.DisplayName);
                }
                return result;
            }
        }

        public string AsDisplayName
        {
            get { return new CultureInfo(AsString).DisplayName; }
            set
            {
                KeyValueList items = KeyValueItems;
                for (int i = 0; i < items.Count; i++)
                {
                    // Matches on display name and sets the matching culture name as Value. With no
                    // match the value is left unchanged, and if two entries share a display name
                    // the last one wins.
                    if ((string)items[i].Value == value)
                    {
                        Value = items[i].Key;
                    }
                }
            }
        }

        #endregion IValueListProperty Members
    }
}
