/*
 * Wraps a resource key so that converting it to string looks up localized text, falling back to
 * the key itself. The ResourceManager is created on the first lookup and shared by every instance.
 * TranslateWarning behaves the same way and only adds a compiler warning where it is used.
 */
using System;
using System.Reflection;
using System.Resources;

namespace Zenvidex.Fenvolin.Installer
{
    internal class Translate
    {
        private readonly string _id;

        private static ResourceManager _resourceManager;

        protected Translate()
        { }

        public Translate(string id)
        {
            _id = id;
        }

        public static explicit operator Translate(string id)
        {
            return new Translate(id);
        }

        public const string msgProductName = "msgProductName";
        public const string msgCancelTitle = "msgCancelTitle";
        public const string msgCancelDescription = "msgCancelDescription";

        public static string Welcome_WelcomeTo => Text("Welcome_WelcomeTo");
        public static string Welcome_Info => Text("Welcome_Info");
        public static string Install_InstallingFor => Text("Install_InstallingFor");
        public static string Install_PleaseWait => Text("Install_PleaseWait");
        public static string Install_Installing => Text("Install_Installing");
        public static string Install_Completed => Text("Install_Completed");
        public static string Install_Failed => Text("Install_Failed");
        public static string Uninstall_Uninstalling => Text("Uninstall_Uninstalling");
        public static string Uninstall_Completed => Text("Uninstall_Completed");
        public static string Error_ErrorOccured => Text("Error_ErrorOccured");
        public static string Error_Description => Text("Error_Description");
        public static string Error_Info => Text("Error_Info");
        public static string Error_Message_Format => Text("Error_Message_Format");
        public static string Common_Comments => Text("Common_Comments");
        public static string Exit_CompletingHR21Wizard => Text("Exit_CompletingHR21Wizard");
        public static string Exit_HRHasBeen => Text("Exit_HRHasBeen");

        /// <summary>
        /// The translated text of id, or id itself when the table has no entry for it.
        /// </summary>
        public static string Text(string id)
        {
            return new Translate(id).Value;
        }

        private static void CheckResourceManager()
        {
            if (_resourceManager == null)
            {
                _resourceManager = new ResourceManager("Zenvidex.Fenvolin.Installer.Resources.Language", Assembly.GetExecutingAssembly());
            }
        }

        /// <summary>
        /// A null Translate reference throws NullReferenceException here rather than converting to
        /// null.
        /// </summary>
        public static implicit operator string(Translate helper)
        {
            return helper.Value;
        }

        public string Value
        {
            get
            {
                CheckResourceManager();

                // GetString resolves the entry for the current UI culture and falls back to the
                // neutral resources.
                string value = _resourceManager.GetString(_id);
                if (!string.IsNullOrEmpty(value))
                {
                    // Literal backslash-n pairs become newlines, and && becomes a blank line, so
                    // "A&&B" yields "A", two newlines, then "B".
                    return value.Replace("\\n", "\n").Replace("&&", "\n\n");
                }

                // Missing or empty entries return the key unchanged, so an untranslated key
                // appears on screen as is.
                return _id;
            }
        }

        public override string ToString()
        {
            return Value;
        }
    }

    /// <summary>
    /// Used before usages of Translate to show what strings must be added into resources.
    /// </summary>
    [Obsolete("Строка, вероятно, должна быть добавлена в ресурсы. Добавив в ресурсы и заменив строку на LangId..., замените TranslateWarning на Translate. Если уверены что строка не должна быть в ресурсах удалите класс и напишите комментарий", false)]
    internal class TranslateWarning : Translate
    {
        public TranslateWarning(string id) : base(id)
        { }

        public static explicit operator TranslateWarning(string id)
        {
            return new TranslateWarning(id);
        }
    }
}
