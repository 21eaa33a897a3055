/*
 * Base for options holding a folder path, read from and written back to a setting chosen by the
 * subclass. Values assigned through it get a trailing directory separator and fall back to the
 * subclass default when empty. Posting writes the value to the setting and then creates the
 * folder, including any missing parent folders.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Базовый класс для свойств пут
    /// </summary>
    [ComVisible(false)]
    public abstract class PathProperty : BaseOptionsProperty
    {
        #region .ctor

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="bizObject"></param>
        protected PathProperty(BizObject bizObject)
            : base(bizObject)
        {
        }

        #endregion .ctor

        #region Overrides

        /// <summary>
        /// Вызывается при инициализации
        /// </summary>
        protected internal override void Initialize()
        {
            base.Initialize();
            InitProperty(VariableName, PropertyType.Text, SettingsValue);
            if (string.IsNullOrEmpty(AsString))
            {
                AsString = DefaultValue;
            }
            // Clears the modified flag so that a value loaded or defaulted here is not treated as
            // a user edit.
            SetModified(false);
        }

        /// <summary>
        /// Вызывается при после сохранения изменений в свойство в коллекцию
        /// </summary>
        protected internal override void Post()
        {
            base.Post();
            // Runs after base.Post, which has already copied the edited value into the stored
            // value; the setting is written even when nothing changed.
            SettingsValue = AsString;
            TryCreatePath(AsString);
        }

        /// <summary>
        /// Встроенное установка значения
        /// </summary>
        /// <param name="value"></param>
        protected override void InternalSetValue(object value)
        {
            string newValue = Converter.ToString(value);
            newValue = Normalize(newValue);
            if (string.IsNullOrEmpty(newValue))
            {
                // An empty input takes the default exactly as given, without a separator being
                // added.
                newValue = DefaultValue;
            }
            base.InternalSetValue(newValue);
        }

        #endregion Overrides

        #region Implementation

        protected abstract string SettingsValue
        {
            get;
            set;
        }

        protected abstract string DefaultValue
        {
            get;
        }

        protected abstract string VariableName
        {
            get;
        }

        internal static string Normalize(string path)
        {
            if (!string.IsNullOrEmpty(path))
            {
                // Example: "C:\Work" becomes "C:\Work\" on Windows, and a value already ending in
                // the separator is returned as it is.
                if (path[path.Length - 1] != Path.DirectorySeparatorChar)
                {
                    path += Path.DirectorySeparatorChar;
                }
            }
            return path;
        }

        internal static void TryCreatePath(string path)
        {
            // A null or empty path makes the DirectoryInfo constructor throw.
            DirectoryInfo di = new DirectoryInfo(path);
            if (!di.Exists)
            {
                //стек папок каторы нужно создать
                Collection<DirectoryInfo> dirToCreate = new Collection<DirectoryInfo>();
                for (; !di.Exists; di = di.Parent)
                {
                    // If the walk reaches the drive root without finding an existing folder, di is
                    // set to null and nothing is created.
                    if (di.Parent == null) //доходим до корня
                    {
                        di = null;
                        break;
                    }
                    dirToCreate.Add(di);
                }
                //Создаем нужную папку
                if (di != null)
                {
                    // Creates folders from the nearest existing one downward, in reverse of
                    // collection order. If only A exists and the path is A\B\C, then C and B are
                    // collected, B is created under A, and then C under B.
                    for (int i = dirToCreate.Count - 1; i >= 0; i--)
                    {
                        DirectoryInfo subDi = dirToCreate[i];
                        di.CreateSubdirectory(subDi.Name);
                        di = subDi;
                    }
                }
            }
        }

        #endregion Implementation
    }
}
