/*
 * Holds the run-wide settings of the wizard and fills them from command-line switches. /SILENT and
 * /EXPERT set flags that only this class can write, /LOG= starts logging, /DECU-UI= picks the
 * Language value and /RECU-UI= sets the current thread's cultures. Every argument is tested
 * against each switch, and a later argument overrides an earlier one. The same object also stores
 * progress and error details as plain properties.
 */
using System;
using System.Globalization;
using System.Threading;
namespace Zenvidex.Fenvolin.Installer
{
    internal abstract class CommonContext : IContext, ISetupProgressInfo, IErrorInfo
    {
        private const string IsSilentArg = "/SILENT";
        private const string IsExpertArg = "/EXPERT";
        private const string LogArg = "/LOG=";
        private const string DeCuUiArg = "/DECU-UI=";
        private const string ReCuUiArg = "/RECU-UI=";
        private const string RuLanguageValue = "RU";
        private const string EnLanguageValue = "EN";

        private readonly IApplication application;
        private readonly string licenseFile;

        private bool agreement;
        private bool silentMode;
        private Exception error;
        private Language language;
        private bool _expertMode;

        protected CommonContext(IApplication app, string licenseFile)
        {
            application = app;
            this.licenseFile = licenseFile;

            // All flags start false; Language keeps its default value until a /DECU-UI= switch
            // sets it.
            AcceptLicense = false;
            SilentMode = false;
            ExpertMode = false;
        }

        protected IApplication Application => application;

        public string LicenseFile => licenseFile;

        public bool AcceptLicense
        {
            get { return agreement; }
            set { agreement = value; }
        }

        public virtual void Initialize(string[] args)
        {
            foreach (var argument in args)
            {
                // Switch names are compared after upper-casing, so /silent and /Silent also match.
                if (argument.ToUpper() == IsSilentArg)
                {
                    SilentMode = true;
                }
                else if (argument.ToUpperInvariant() == IsExpertArg)
                {
                    ExpertMode = true;
                }

                if (argument.StartsWith(LogArg, StringComparison.CurrentCultureIgnoreCase))
                {
                    EventLog.Start(argument.Substring(LogArg.Length));
                }

                if (argument.ToUpper().StartsWith(DeCuUiArg))
                {
                    string langValue = argument.Substring(DeCuUiArg.Length).ToUpper();
                    // Only EN and RU are recognised; any other value, such as /DECU-UI=de, leaves
                    // Language unchanged.
                    switch (langValue)
                    {
                        case EnLanguageValue:
                            Language = Language.English;
                            break;
                        case RuLanguageValue:
                            Language = Language.Russian;
                            break;
                    }
                }


                // Unlike /DECU-UI=, this switch changes formatting and resource lookup, and only
                // for the current thread.
                if (argument.ToUpperInvariant().StartsWith(ReCuUiArg))
                {
                    string value = argument.Substring(ReCuUiArg.Length).ToUpper();
                    switch (value)
                    {
                        case EnLanguageValue:
                            // EN maps to the invariant culture rather than to a specific English
                            // culture.
                            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
                            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                            break;
                        case RuLanguageValue:
                            try
                            {
                                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("RU");
                                Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("RU");
                            }
                            catch (CultureNotFoundException ex)
                            {
                                EventLog.WriteLineException(ex);
                                Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
                                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                            }
                            break;
                    }
                }
            }
        }

        public bool SilentMode
        {
            get { return silentMode; }
            // Set only while arguments are parsed; BaseApplication reads it to choose between
            // window and console behaviour.
            private set { silentMode = value; }
        }

        public Exception LastError
        {
            get { return error; }
            set { error = value; }
        }

        public Language Language
        {
            get { return language; }
            set { language = value; }
        }

        /// <summary>
        /// Formats the translated product-name message with the common product name on every read.
        /// </summary>
        public string ProductName
        {
            get { return string.Format((string)(Translate)Translate.msgProductName, CommonString.ProductName); }
        }

        public bool ExpertMode
        {
            get { return _expertMode; }
            private set { _expertMode = value; }
        }

        /// <summary>
        /// Progress and error details are plain stored values with no change notification.
        /// </summary>
        string ISetupProgressInfo.Text { get; set; }
        string ISetupProgressInfo.Description { get; set; }
        int ISetupProgressInfo.Position { get; set; }
        int ISetupProgressInfo.Maximum { get; set; }

        public bool Cancel { get; set; }
        public Exception Exception { get; set; }
        string IErrorInfo.Comment { get; set; }
    }
}
