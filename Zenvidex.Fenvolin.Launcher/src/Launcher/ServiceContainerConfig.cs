/*
 * Registers the launcher's services with the shared service container as factories. Factories that
 * take a locator resolve their dependencies through it. The downloader, version provider and
 * installer are therefore built from whatever file system, registry reader and downloader the
 * container supplies.
 */
using System.Runtime.CompilerServices;

using Zenvidex.Fenvolin.Platform;

namespace Zenvidex.Fenvolin.Launcher {
    public static class ServiceContainerConfig {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Configure() {
            var reg = ServiceContainer.Registrar;
            reg.AddService<IFileSystem>(() => new FileSystem());
            reg.AddService<IRegistryReader>(() => new RegistryReader());
            reg.AddService<IMessageBoxService>(() => new MessageBoxService());
            reg.AddService<IFileDownloader>(locator => new FileDownloader(locator.GetService<IFileSystem>()));
            reg.AddService<IDotNetVersionProvider>(locator => new DotNetVersionProvider(locator.GetService<IRegistryReader>()));
            // The installer depends on three other registrations: the file downloader, the version
            // provider and the file system.
            reg.AddService<IDotNetVersionInstaller>(
                                                    locator => new DotNetVersionInstaller(
                                                                                          locator.GetService<IFileDownloader>(), locator.GetService<IDotNetVersionProvider>(),
                                                                                          locator.GetService<IFileSystem>()
                                                                                         )
                                                   );

            reg.AddService<ILogger>(() => new FileLogger());
        }
    }
}
