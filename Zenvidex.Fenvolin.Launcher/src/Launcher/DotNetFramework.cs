/*
 * Makes sure a required .NET runtime version is present, asking the user at each step.
 * CheckVersion asks the version provider whether the runtime is installed. If it is missing, it
 * offers installation, passes the caller's progress observer to the installer, and on any failure
 * offers the manual download page. The collaborators are injected, and Create takes them from the
 * registrations in ServiceContainerConfig.Configure. Dialog texts come from Translate.Format, so
 * the literals are both resource keys and fallback text.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Platform;

namespace Zenvidex.Fenvolin.Launcher {
    public sealed class DotNetFramework {
        private readonly IDotNetVersionInstaller _dotNetVersionInstaller;
        private readonly IDotNetVersionProvider _dotNetVersionProvider;
        private readonly IFileDownloader _fileDownloader;
        private readonly IMessageBoxService _messageBoxService;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DotNetFramework(IDotNetVersionProvider dotNetVersionProvider, IDotNetVersionInstaller dotNetVersionInstaller,
                               IMessageBoxService messageBoxService, IFileDownloader fileDownloader) {
            _dotNetVersionProvider = dotNetVersionProvider;
            _dotNetVersionInstaller = dotNetVersionInstaller;
            _messageBoxService = messageBoxService;
            _fileDownloader = fileDownloader;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DotNetFramework Create() {
            return new DotNetFramework(
                                       ServiceContainer.GetService<IDotNetVersionProvider>(), ServiceContainer.GetService<IDotNetVersionInstaller>(),
                                       ServiceContainer.GetService<IMessageBoxService>(), ServiceContainer.GetService<IFileDownloader>()
                                      );
        }

        /// <summary>
        /// Returns true when the runtime was already installed or TryInstall reported success, and
        /// false when the user declined or installation failed. Success is judged by TryInstall
        /// alone, without calling IsInstalled again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckVersion(DotNetVersion version, Action<DotNetEventType> observer) {
            if (_dotNetVersionProvider.IsInstalled(version)) {
                return true;
            }

            var question = GetInstallQuestion(version);

            if (_messageBoxService.ShowMessage(
                                               question, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button1,
                                               MessageBoxOptions.DefaultDesktopOnly, MessageBoxIcon.Exclamation
                                              )
                != DialogResult.OK) {
                return false;
            }

            try {
                if (!_dotNetVersionInstaller.TryInstall(version, observer)) {
                    // A false result is turned into an exception so it reaches the same error
                    // dialog as an exception thrown by the installer.
                    throw new Exception(Translate.Format("Ошибка установки Microsoft Net Core runtime {0}", _dotNetVersionProvider.GetVersionName(version)));
                }

                return true;
            } catch (Exception e) {
                var msg = GetErrorMessage(version, e);
                if (_messageBoxService.ShowMessage(
                                                   msg, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button1,
                                                   MessageBoxOptions.DefaultDesktopOnly, MessageBoxIcon.Hand
                                                  )
                    == DialogResult.OK) {
                    // OK only opens the download page; the method still returns false because
                    // nothing has been installed.
                    _fileDownloader.OpenUrl(_dotNetVersionProvider.GetDownloadUrl(version));
                }

                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetErrorMessage(DotNetVersion version, Exception e) {
            var dotNetCoreName = _dotNetVersionProvider.GetVersionName(version);

            // The arguments are the exception message and the runtime name, bound to {0} and {1}
            // in that order, although {1} appears first in the text.
            return Translate.Format(
                                    "Ошибка в процессе установки Microsoft Net Core runtime ({1}).\r\nПодробнее: {0} \r\nСкачать вручную?"
                                  , e.Message, dotNetCoreName
                                   );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetInstallQuestion(DotNetVersion version) {
            var dotNetCoreName = _dotNetVersionProvider.GetVersionName(version);

            // The question mark is passed as {2}, so the resource entry ends at the placeholder.
            return Translate.Format(
                                    "{0} требует установленный Microsoft Net Core runtime ({1}). Установить{2}"
                                  , CommonProductInfo.ProgramName, dotNetCoreName, "?"
                                   );
        }
    }
}
