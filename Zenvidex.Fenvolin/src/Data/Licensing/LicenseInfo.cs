/*
 * Works out the product's license state from one of three sources. When the native protection API
 * is not loaded, everything is permissive: no expiry, every feature granted and a locally
 * generated serial. When the online flag is set, the serial comes from the current user's registry
 * and the expiry date from a web service, cached under a lock. Otherwise the state comes from
 * native calls, run through Invoke so that load failures become licensing exceptions. Verify
 * combines the expiry check, the license-type feature bits and the startup-mutex check, so
 * SetStartupObject must first have stored a Mutex.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Text;
using System.Threading;
using System.Xml;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Reflection;
using Zenvidex.Fenvolin.Tools;
using Microsoft.Win32;

namespace Zenvidex.Fenvolin.Data.Licensing
{
    public sealed class LicenseInfo
    {
        /// <summary>
        /// Serial returned while the protection API is not loaded. It is generated once under
        /// LockObject with the "SL" prefix and reused for the life of the process.
        /// </summary>
        private static string SetupSerialNumber;

        /// <summary>
        /// Serial returned in trial mode. It is generated once under LockObject with the "TL"
        /// prefix, so every read in one process sees the same value.
        /// </summary>
        private static string TrialSerialNumber;

        /// <summary>
        /// Guards the lazy creation of both generated serials, so two first reads on different
        /// threads cannot produce two different serials.
        /// </summary>
        private static readonly object LockObject;

        private static bool enl;

        private static bool enm;

        /// <summary>
        /// Single holder of the startup object; SetStartupObject fills it and Verify checks it.
        /// </summary>
        private static readonly LicenseInfo.LicenseInfoCore _instance;

        /// <summary>
        /// Moment after which the cached online expiry date must be fetched again. It starts one
        /// day in the past, so the first online read always calls the web service.
        /// </summary>
        private static DateTime _nextTimeExpirationCheck;

        /// <summary>
        /// Cached online expiry date. Its initial value (tomorrow at midnight) is returned only
        /// during the retry window after a failed first fetch.
        /// </summary>
        private static DateTime _expirationDate;

        private static readonly object _expirationDateLockObject;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static LicenseInfo() {
            LicenseInfo._instance = new LicenseInfo.LicenseInfoCore();
            LicenseInfo._nextTimeExpirationCheck = DateTime.Now.AddDays(-1);
            LicenseInfo._expirationDate = DateTime.Now.Date.AddDays(1);
            LicenseInfo._expirationDateLockObject = new object();
            LicenseInfo.LockObject = new object();
        }

        /// <summary>
        /// Releases the native library. A TypeInitializationException is swallowed, so shutdown
        /// does not throw when the protection API type itself failed to initialize.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Shutdown() {
            try {
                ProtectionApi.PsaApi.PSA_Uninitialize();
            }
            catch (TypeInitializationException) {
            }
        }

        /// <summary>
        /// Unlimited (MaxValue) without protection. In online mode it is the cached web value,
        /// which can throw LostInternetConnectionException; otherwise it comes from the native
        /// call, and a non-zero status becomes LicenseInvalidException.
        /// </summary>
        public static DateTime ExpirationDate {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                if (!ProtectionApi.PsaApi.IsLoaded) {
                    return DateTime.MaxValue;
                }
                if (LicenseInfo.IsCloudLicensingLoaded) {
                    return LicenseInfo.GetExpirationDateForSerialNumber(LicenseInfo.GetCloudSerialNumber());
                }
                return LicenseInfo.Invoke<DateTime>(() => {
                    ulong num;
                    uint pSA_GetLicenseExpirationDateTime = ProtectionApi.PsaApi.PSA_GetLicenseExpirationDateTime(out num);
                    if (pSA_GetLicenseExpirationDateTime != 0)
                    {
                        throw new LicenseInvalidException(pSA_GetLicenseExpirationDateTime);
                    }
                    // The native value is read as 100-nanosecond ticks from a fixed epoch and
                    // converted to milliseconds before being added. For example, num = 10,000,000
                    // gives 1,000 ms, one second after the epoch. Values at or above the constant
                    // map to MaxValue.
                    return (num >= 3155378976000000000L ? DateTime.MaxValue : (new DateTime(1601, 1, 1, 0, 0, 0)).AddMilliseconds((double)num / (double)TimeSpan.TicksPerMillisecond));
                });
            }
        }

        public static bool IsExpired {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                if (!ProtectionApi.PsaApi.IsLoaded) {
                    return false;
                }
                // In online mode expiry is decided locally by comparing the current local time
                // with the fetched date, so a failed fetch surfaces here as an exception rather
                // than as false.
                if (LicenseInfo.IsCloudLicensingLoaded) {
                    return DateTime.Now >= LicenseInfo.ExpirationDate;
                }
                return LicenseInfo.Invoke<bool>(() => {
                    bool flag;
                    uint pSA_IsLicenseExpired = ProtectionApi.PsaApi.PSA_IsLicenseExpired(out flag, true);
                    if (pSA_IsLicenseExpired != 0)
                    {
                        throw new LicenseInvalidException(pSA_IsLicenseExpired);
                    }
                    return flag;
                });
            }
        }

        public static bool IsTrialMode {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                if (!ProtectionApi.PsaApi.IsLoaded) {
                    return false;
                }
                // Online licenses never report trial mode, even though the native library is
                // loaded.
                if (LicenseInfo.IsCloudLicensingLoaded) {
                    return false;
                }
                return LicenseInfo.Invoke<bool>(() => {
                    bool flag;
                    uint pSA_IsTrialMode = ProtectionApi.PsaApi.PSA_IsTrialMode(out flag);
                    if (pSA_IsTrialMode != 0)
                    {
                        throw new LicenseInvalidException(pSA_IsTrialMode);
                    }
                    return flag;
                });
            }
        }

        /// <summary>
        /// Reads the online serial from the current user's registry. Any failure, whether a missing
        /// key, a missing value or a bad format, is rethrown as LicenseInvalidException with the
        /// original as inner exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetCloudSerialNumber() {
            try {
                using (RegistryKey registryKey = Registry.CurrentUser.OpenSubKey("Software\\DevExpress\\InitAndSettings\\Copy Next iStock Smart Downloader")) {
                    string b = ((string)registryKey.GetValue("SerialNumber")).ToUpperInvariant();
                    // After upper-casing, the value must be exactly 26 characters, each checked
                    // with In against A..Z or 0..9.
                    if (b.Length != 26 || b.Any<char>((char c) => !c.In('A', 'Z') && !c.In('0', '9'))) {
                        throw new Exception("Invalid cloud serial number: " + b);
                    }
                    return b;
                }
            }
            catch (Exception invalidCloudAccountException) {
                throw new LicenseInvalidException(invalidCloudAccountException);
            }
        }

        /// <summary>
        /// Only 26-character serials are regrouped: two leading characters, then four groups of six
        /// starting at positions 2, 8, 14 and 20, joined by hyphens. For example, "AB" plus 24
        /// characters becomes "AB-xxxxxx-xxxxxx-xxxxxx-xxxxxx" (29 characters). Any other length,
        /// such as a generated local serial, is returned unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string FormatSerialNumber(string solidSerialNumber) {
            if (solidSerialNumber.Length != 26) {
                return solidSerialNumber;
            }
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(solidSerialNumber.Substring(0, 2));
            for (int i = 2; i < 26; i += 6) {
                stringBuilder.Append("-");
                stringBuilder.Append(solidSerialNumber.Substring(i, 6));
            }
            return stringBuilder.ToString();
        }

        public static int LicenseCount {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return 1;
            }
        }

        /// <summary>
        /// Source by priority: the generated setup serial without protection, then the formatted
        /// registry serial in online mode, then the generated trial serial in trial mode, otherwise
        /// the serial reported by the native library.
        /// </summary>
        public static string SerialNumber {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                object obj;
                bool lockTaken;
                if (!ProtectionApi.PsaApi.IsLoaded) {
                    obj = LicenseInfo.LockObject;
                    lockTaken = false;
                    string setupSerialNumber;
                    try {
                        // Monitor.Enter with lockTaken lets the finally block release the lock
                        // only if it was actually acquired.
                        Monitor.Enter(obj, ref lockTaken);
                        if (string.IsNullOrWhiteSpace(LicenseInfo.SetupSerialNumber)) {
                            LicenseInfo.SetupSerialNumber = LicenseInfo.GenerateLocalSerialNumber("SL", Environment.UserName);
                        }
                        setupSerialNumber = LicenseInfo.SetupSerialNumber;
                    }
                    finally {
                        if (lockTaken) {
                            Monitor.Exit(obj);
                        }
                    }
                    return setupSerialNumber;
                }
                if (LicenseInfo.IsCloudLicensingLoaded) {
                    string formattedSerialNumber = LicenseInfo.FormatSerialNumber(LicenseInfo.GetCloudSerialNumber());
                    return formattedSerialNumber;
                }
                if (LicenseInfo.IsTrialMode) {
                    obj = LicenseInfo.LockObject;
                    lockTaken = false;
                    string trialSerialNumber;
                    try {
                        Monitor.Enter(obj, ref lockTaken);
                        if (string.IsNullOrWhiteSpace(LicenseInfo.TrialSerialNumber)) {
                            LicenseInfo.TrialSerialNumber = LicenseInfo.GenerateLocalSerialNumber("TL", Environment.UserName);
                        }
                        trialSerialNumber = LicenseInfo.TrialSerialNumber;
                    }
                    finally {
                        if (lockTaken) {
                            Monitor.Exit(obj);
                        }
                    }
                    return trialSerialNumber;
                }
                return LicenseInfo.Invoke<string>(() => {
                    // The 100-character buffer capacity is passed by reference as the length. A
                    // non-zero status throws before the buffer is read.
                    uint num = 100u;
                    StringBuilder stringBuilder = new StringBuilder(100);
                    uint pSA_GetLicenseSerialNumber = ProtectionApi.PsaApi.PSA_GetLicenseSerialNumber(stringBuilder, ref num);
                    if (pSA_GetLicenseSerialNumber != 0)
                    {
                        throw new LicenseInvalidException(pSA_GetLicenseSerialNumber);
                    }
                    return LicenseInfo.FormatSerialNumber(stringBuilder.ToString());
                });
            }
        }

        internal static bool IsProtectionStarted {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return LicenseInfo.enl;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                LicenseInfo.enl = value;
            }
        }

        internal static bool IsCloudLicensingLoaded {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return LicenseInfo.enm;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                LicenseInfo.enm = value;
            }
        }

        /// <summary>
        /// Runs a native call and translates load failures. A TypeInitializationException whose
        /// inner exception is already a LicensingException is unwrapped, other ones are wrapped in
        /// LicenseInvalidException, and a missing DLL becomes ProtectionFilesCorruptedException.
        /// Exceptions thrown inside the delegate, including LicenseInvalidException, pass through
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static T Invoke<T>(Func<T> invokeFunc) {
            T t;
            try {
                t = invokeFunc();
            }
            catch (TypeInitializationException typeInitializationException1) {
                TypeInitializationException typeInitializationException = typeInitializationException1;
                throw (typeInitializationException.InnerException is LicensingException ? typeInitializationException.InnerException : new LicenseInvalidException(typeInitializationException));
            }
            catch (DllNotFoundException dllNotFoundException) {
                throw new ProtectionFilesCorruptedException(dllNotFoundException);
            }
            return t;
        }

        /// <summary>
        /// Without protection every feature counts as granted. Ids outside 0..31 are rejected
        /// before any native call; otherwise bit featureId of the granted mask is tested. For
        /// example, with id 3 the mask is 8, and a granted value of 10 (binary 1010) gives 10 &amp;
        /// 8 = 8, so the feature is supported.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsFeatureSupported(int featureId) {
            if (!ProtectionApi.PsaApi.IsLoaded) {
                return true;
            }
            if (featureId < 0 || featureId > 31) {
                throw new UnknownFeatureException(featureId);
            }
            return LicenseInfo.Invoke<bool>(() => {
                uint pSA_GetFeaturesGrantedByLicense;
                uint num;
                pSA_GetFeaturesGrantedByLicense = ProtectionApi.PsaApi.PSA_GetFeaturesGrantedByLicense(out num);
                if (pSA_GetFeaturesGrantedByLicense != 0)
                {
                    throw new LicenseInvalidException(pSA_GetFeaturesGrantedByLicense);
                }
                return ((int)num & 1 << (featureId & 31)) != 0;
            });
        }

        /// <summary>
        /// Marks protection as started and stores the object. A non-null object that is not a Mutex
        /// throws, while null is accepted but makes a later Verify fail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartupObject(object startupObject) {
            LicenseInfo.IsProtectionStarted = true;
            LicenseInfo._instance.SetStartupObject(startupObject);
        }

        /// <summary>
        /// Order matters: expiry is checked first, then the license type. In local mode the license
        /// must be local and the startup mutex must exist; in online mode the feature bits must
        /// mark an online license. Each type mismatch throws with both license types named.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Verify() {
            if (!ProtectionApi.PsaApi.IsLoaded) {
                return;
            }
            if (LicenseInfo.IsExpired) {
                throw new LicenseExpiredException();
            }
            if (LicenseInfo.IsLocalLicensingLoaded) {
                if (!LicenseInfo.IsLocalLicense()) {
                    throw new IncompatibleLicenseTypeException(LicenseType.Standard, LicenseType.Online);
                }
                LicenseInfo._instance.Verify();
            }
            if (LicenseInfo.IsCloudLicensingLoaded && !LicenseInfo.IsCloudLicense()) {
                throw new IncompatibleLicenseTypeException(LicenseType.Online, LicenseType.Standard);
            }
        }

        /// <summary>
        /// Always the negation of IsCloudLicensingLoaded; there is no third mode.
        /// </summary>
        private static bool IsLocalLicensingLoaded {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                if (LicenseInfo.IsCloudLicensingLoaded) {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Feature bit 3 marks an online license. Without protection this returns true, because
        /// IsFeatureSupported grants everything.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsCloudLicense() {
            return LicenseInfo.IsFeatureSupported(3);
        }

        /// <summary>
        /// Local only when bits 3 and 4 are both clear: bit 3 set gives false, only bit 4 set gives
        /// false, neither gives true. Without protection both bits read as set, so the result is
        /// false, but Verify returns before reaching this.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsLocalLicense() {
            if (LicenseInfo.IsFeatureSupported(3)) {
                return false;
            }
            return !LicenseInfo.IsFeatureSupported(4);
        }

        /// <summary>
        /// Starts PsaDlg.exe from a subfolder beside this assembly without waiting for it. In
        /// online mode the folder is "Online"; otherwise the null dialogProductDirName falls
        /// through ?? to the 32- or 64-bit folder, chosen by the marshaled size of SizeT (4 or 8).
        /// Any other size throws NotSupportedException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OpenDialog() {
            string exeFilePath;
            string dir = new FileInfo(Assembly.GetExecutingAssembly().Location).Directory.FullName;
            string dialogProductDirName = null;
            int pointerSize = Marshal.SizeOf(typeof(SizeT));
            if (pointerSize != 4) {
                if (pointerSize != 8) {
                    throw new NotSupportedException(string.Format((string)(Translate)"Capacity = {0} is not supported on platform.", Marshal.SizeOf(typeof(SizeT))));
                }
                dialogProductDirName = (LicenseInfo.IsCloudLicensingLoaded ? "Online" : dialogProductDirName) ?? "lic_dlg/64";
            }
            else {
                dialogProductDirName = (LicenseInfo.IsCloudLicensingLoaded ? "Online" : dialogProductDirName) ?? "lic_dlg/32";
            }
            exeFilePath = Path.Combine(Path.Combine(dir, dialogProductDirName), "PsaDlg.exe");
            (new Process() { StartInfo = new ProcessStartInfo(exeFilePath) }).Start();
        }

        /// <summary>
        /// Asks the account web service for the serial's date. The serial is appended to the query
        /// string as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static DateTime AskExpirationDateForSerialNumber(string serialNumber) {
            try {
                ulong ticks;
                using (IWebResponse response = Web.Get("https://account.devexpress.com/api/Account/GetSerialNumberRegistrationDate?serialNumber=" + serialNumber, null)) {
                    using (Stream stream = response.GetResponseStream()) {
                        XmlDocument xmlDocument = new XmlDocument();
                        // A null XmlResolver keeps the parser from fetching any external resources
                        // the response refers to.
                        xmlDocument.XmlResolver = null;
                        xmlDocument.Load(stream);
                        // Walks a fixed path under the second top-level node. A missing element
                        // throws, and like network errors it ends up as
                        // LostInternetConnectionException; the ticks use the same epoch conversion
                        // as the native branch.
                        ticks = ulong.Parse(xmlDocument.ChildNodes[1]["Result"]["DateTime"]["date"]["ticks"].InnerText);
                        return new DateTime(1601, 1, 1, 0, 0, 0).AddMilliseconds((double)ticks / (double)TimeSpan.TicksPerMillisecond);
                    }
                }
            }
            catch (Exception noInternetConnectionException) {
                throw new LostInternetConnectionException(noInternetConnectionException);
            }
        }

        /// <summary>
        /// Caches the online expiry under a lock that is held during the web call, so concurrent
        /// callers wait for one fetch. Success schedules the next fetch four hours later. Failure
        /// schedules a retry in 15 minutes and rethrows. For example, if a fetch fails at 10:00,
        /// calls until 10:15 return the cached date without any network access, and the fetch is
        /// tried again at 10:15.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static DateTime GetExpirationDateForSerialNumber(string serialNumber) {
            lock (LicenseInfo._expirationDateLockObject) {
                if (LicenseInfo._nextTimeExpirationCheck > DateTime.Now) {
                    return LicenseInfo._expirationDate;
                }
                try {
                    LicenseInfo._expirationDate = LicenseInfo.AskExpirationDateForSerialNumber(serialNumber);
                    LicenseInfo._nextTimeExpirationCheck = DateTime.Now.AddSeconds(4 * 60 * 60);
                    return LicenseInfo._expirationDate;
                }
                catch {
                    LicenseInfo._nextTimeExpirationCheck = DateTime.Now.AddSeconds(15 * 60);
                    throw;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LicenseInfo()
        {
        }

        /// <summary>
        /// Builds prefix + six user characters + "-" + six GUID hex digits + "-" + six more, all
        /// upper case, 22 characters in total, so FormatSerialNumber leaves it alone. For example,
        /// "SL" and "bob" give "SLBOB000-" followed by random hex, "administrator" is cut to
        /// "ADMINI", and a null user becomes "000000".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GenerateLocalSerialNumber(string prefix, string userSection) {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(prefix);
            userSection = userSection ?? string.Empty;
            string result = (userSection.Length < 6) ? (userSection.ToUpperInvariant() + new string('0', 6 - userSection.Length)) : userSection.Substring(0, 6).ToUpperInvariant();
            stringBuilder.Append(result);
            stringBuilder.Append("-");
            string guidString = Guid.NewGuid().ToString("N");
            stringBuilder.Append(guidString.Substring(0, 6).ToUpperInvariant());
            stringBuilder.Append("-");
            stringBuilder.Append(guidString.Substring(6, 6).ToUpperInvariant());
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Holds the startup object between SetStartupObject and Verify.
        /// </summary>
        private sealed class LicenseInfoCore
        {
            private object _startupObject;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void SetStartupObject(object startupObject) {
                if (startupObject != null && !(startupObject is Mutex)) {
                    throw new LicenseInvalidException(107349606u);
                }
                this._startupObject = startupObject;
            }

            /// <summary>
            /// Fails unless the stored object is a Mutex and a system-wide mutex with the fixed
            /// name can be opened with Synchronize rights. Only whether it can be opened matters;
            /// the opened handle is not used further.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void Verify() {
                Mutex mutex;
                if (!(this._startupObject is Mutex) || !Mutex.TryOpenExisting("{3CF2BFD2-8DEC-4A52-A299-BC600ABBFE78}", MutexRights.Synchronize, out mutex)) {
                    throw new LicenseInvalidException();
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public LicenseInfoCore()
            {
            }
        }

        /// <summary>
        /// Turns ExpirationDate into whole days and alert levels. Any exception from ExpirationDate
        /// propagates from both members.
        /// </summary>
        public static class Expiration
        {
            /// <summary>
            /// Past expiry gives 0, less than one day left gives 1, otherwise the days are
            /// truncated: for example, 7.9 days gives 7, 0.3 gives 1 and -2 gives 0. Without
            /// protection the expiry is MaxValue, so the count is very large.
            /// </summary>
            public static int AvailableDays
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    double totalDays = (LicenseInfo.ExpirationDate - DateTime.Now).TotalDays;
                    if (totalDays < 0)
                    {
                        return 0;
                    }
                    if (totalDays < 1)
                    {
                        return 1;
                    }
                    return (int)totalDays;
                }
            }

            /// <summary>
            /// More than 15 days gives None, 8 to 15 gives Normal, and 7 or fewer, including an
            /// expired license at 0, gives Critical. For example, 16 gives None, 15 gives Normal
            /// and 7 gives Critical.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static LicenseExpirationAlert GetAlert()
            {
                int availableDays = AvailableDays;
                if (availableDays > 15)
                {
                    return LicenseExpirationAlert.None;
                }
                if (availableDays > 7)
                {
                    return LicenseExpirationAlert.Normal;
                }
                return LicenseExpirationAlert.Critical;
            }
        }
    }

    /// <summary>
    /// The only licensing exception here whose RequiresDialog is true. Invoke and the native-status
    /// checks throw it.
    /// </summary>
    internal sealed class LicenseInvalidException : LicensingException
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LicenseInvalidException() : base((string)(Translate)"The license is invalid.") { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LicenseInvalidException(uint status) : base(string.Format((string)(Translate)"The license is invalid (status 0x{0:X8}).", status)) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LicenseInvalidException(Exception innerException) : base((string)(Translate)"The license is invalid.", innerException) { }

        public override bool RequiresDialog
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }
    }

    /// <summary>
    /// Translated display name for each license type. Any value other than Standard or Online
    /// throws NotSupportedException.
    /// </summary>
    internal static class LicenseTypeExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToLocalizedString(this LicenseType licenseType)
        {
            switch (licenseType)
            {
                case LicenseType.Standard:
                    {
                        return (string)(Translate)"Standard";
                    }
                case LicenseType.Online:
                    {
                        return (string)(Translate)"Online";
                    }
            }
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Base of all licensing failures. Each subclass states through RequiresDialog whether the
    /// licensing dialog is required.
    /// </summary>
    public abstract class LicensingException : Exception
    {
        public abstract bool RequiresDialog
        {
            get;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected LicensingException(string message) : base(message)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected LicensingException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Thrown for any failure of the online expiry fetch, including parse errors, not only for lost
    /// connectivity.
    /// </summary>
    public sealed class LostInternetConnectionException : LicensingException
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LostInternetConnectionException(Exception innerException) : base((string)(Translate)"The license server cannot be reached.", innerException) { }

        public override bool RequiresDialog
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return false;
            }
        }
    }

    public sealed class MultipleInstancesException : LicensingException
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MultipleInstancesException() : base((string)(Translate)"The program is already running.") { }

        public override bool RequiresDialog
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return false;
            }
        }
    }

    public sealed class NotSupportedVirtualMachineException : LicensingException
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NotSupportedVirtualMachineException() : base((string)(Translate)"The program cannot run on this virtual machine.") { }

        public override bool RequiresDialog
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Thrown by Invoke when the native library cannot be found.
    /// </summary>
    internal sealed class ProtectionFilesCorruptedException : LicensingException
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProtectionFilesCorruptedException(Exception innerException) : base((string)(Translate)"The license protection files are missing or damaged.", innerException) { }

        public override bool RequiresDialog
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Thrown by IsFeatureSupported for ids outside 0 through 31.
    /// </summary>
    public sealed class UnknownFeatureException : LicensingException
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UnknownFeatureException(int featureId) : base(string.Format((string)(Translate)"Unknown license feature {0}.", featureId)) { }

        public override bool RequiresDialog
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return false;
            }
        }
    }

    internal sealed class UnknownLicenseTypeException : LicensingException
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UnknownLicenseTypeException() : base((string)(Translate)"Unknown license type.") { }

        public override bool RequiresDialog
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return false;
            }
        }
    }
}
