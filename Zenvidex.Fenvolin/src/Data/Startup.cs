/*
 * Registers application services at startup through a fluent builder, so calls chain, e.g.
 * Startup.SetFormsService(forms).SetResourceService(resources). Each Set call goes straight to
 * ServiceContainer.AddService keyed by the interface type. A null service therefore throws
 * ArgumentNullException, and a repeated call replaces the earlier registration.
 */
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
    // ----------------------------------------------------------------------------
    /// <summary>
    /// Bootstrap.
    /// </summary>
    public static class Startup
    {
        public static IStartupBuilder SetFormsService(IApplicationService formsService)
        {
            return StartupBuilder.Create().SetFormsService(formsService);
        }
        
        public static IStartupBuilder SetResourceService(IResourceService resourceService)
        {
            return StartupBuilder.Create().SetResourceService(resourceService);
        }

        // ----------------------------------------------------------------------------
        private struct StartupBuilder : IStartupBuilder
        {
            // ----------------------------------------------------------------------------
            IStartupBuilder IStartupBuilder.SetFormsService(IApplicationService formsService)
            {
                ServiceContainer.AddService(formsService);
                // The builder holds no state, so returning a copy of this struct for chaining
                // loses nothing.
                return this;
            }
            
            IStartupBuilder IStartupBuilder.SetResourceService(IResourceService resourceService)
            {
                ServiceContainer.AddService(resourceService);
                return this;
            }

            // ----------------------------------------------------------------------------
            public static IStartupBuilder Create()
            {
                return new StartupBuilder();
            }
        }
    }
}
