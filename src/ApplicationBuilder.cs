/*
 * Collects configuration steps and applies them in a fixed order inside Build. App settings load
 * first so every configure action can read them through the context, then resources are gathered,
 * services registered and the provider created, and finally the application is constructed and
 * passed to the startup's Configure. Configure actions are combined delegates, so repeated calls
 * add to them. The id, sources, startup and factory keep only the last value set.
 */
using System;
using System.Linq;
using Ace.Builder;
using Ace.Configuration;
using Ace.Configuration.Sources;
using Ace.Logging;
using Microsoft.Extensions.DependencyInjection;

// ReSharper disable once CheckNamespace
namespace Ace
{
    /// <summary>
    /// Builds an application from the given services, loggers, configuration sources, required resources and startup
    /// </summary>
    public class ApplicationBuilder : IApplicationBuilder, IApplicationBuilderContext
    {
        private string _id;
        private Action<IApplicationBuilderContext, IServiceCollection> _configureServices;
        private Action<IApplicationBuilderContext, IRequiredResourcesBuilder> _configureRequiredResources;
        private Func<IServiceCollection, IServiceProvider> _createServiceProvider = services => services.BuildServiceProvider();
        private IConfigurationSource _configurationSource;
        private IAppSettingsSource _appSettingsSource;
        private IApplicationStartup _startup;

        public IApplicationConfiguration AppSettings { get; private set; }

        public IApplicationBuilder SetId(string id)
        {
            // Rejects null, empty or any non letter or digit character, so "my-game" fails on its
            // hyphen; without SetId, Build uses a 32-digit hex GUID.
            if (string.IsNullOrEmpty(id) || !id.All(char.IsLetterOrDigit))
            {
                throw new ArgumentException("Id must have only numbers and characters", nameof(id));
            }
            _id = id;
            return this;
        }

        public IApplicationBuilder ConfigureServices(Action<IApplicationBuilderContext, IServiceCollection> configure)
        {
            _configureServices += configure;
            return this;
        }

        public IApplicationBuilder ConfigureRequiredResources(Action<IApplicationBuilderContext, IRequiredResourcesBuilder> configure)
        {
            _configureRequiredResources += configure;
            return this;
        }

        public IApplicationBuilder UseServiceProviderFactory<TContainerBuilder>(IServiceProviderFactory<TContainerBuilder> factory)
        {
            _createServiceProvider = services => factory.CreateServiceProvider(factory.CreateBuilder(services));
            return this;
        }

        public IApplicationBuilder AddLogger(ILogger logger)
        {
            // Each logger is its own ILogger singleton registration, so resolving all ILogger
            // services returns every added logger in order.
            return ConfigureServices((context, services) => services.AddSingleton(logger));
        }

        public IApplicationBuilder UseConfigurationSource(IConfigurationSource configurationSource)
        {
            _configurationSource = configurationSource;
            return this;
        }

        public IApplicationBuilder UseAppSettingsSource(IAppSettingsSource appSettingsSource)
        {
            _appSettingsSource = appSettingsSource;
            return this;
        }

        public IApplicationBuilder UseStartup(IApplicationStartup startup)
        {
            _startup = startup;
            return this;
        }

        public IApplication Build()
        {
            AppSettings = _appSettingsSource?.Load();
            var resources = new RequiredResourcesBuilder();
            // Only a startup that also defines a platform contributes resources: tree ones first,
            // then required ones, both ahead of those from the configure actions.
            if (_startup is IPlatformDefinition platform)
            {
                resources.AddDependencyResources(platform.ResourcesTree);
                resources.AddDependencyResources(platform.RequiredResources);
            }
            _configureRequiredResources?.Invoke(this, resources);

            var services = new ServiceCollection();
            // Registers this very builder, so services read the resources gathered above.
            services.AddSingleton<IRequiredResourcesBuilder>(resources);
            _configureServices?.Invoke(this, services);
            _startup?.Register(services);
            var provider = _createServiceProvider(services);

            // Configuration is null when no configuration source was set.
            var application = new Application(_id ?? Guid.NewGuid().ToString("N"), provider, _configurationSource?.Load(), _startup);
            // Putting the provider in the container means disposing the application also disposes
            // the provider.
            if (provider is IDisposable disposable)
            {
                application.DisposableContainer.Add(disposable);
            }
            // Runs before Build returns, so the application is still CREATED when the startup
            // configures it.
            _startup?.Configure(application);
            return application;
        }
    }
}
