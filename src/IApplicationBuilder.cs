using Ace.Configuration;
using Ace.Configuration.Sources;
using Ace.Logging;
using Ace.ResourceLoading;
using Microsoft.Extensions.DependencyInjection;
using FuncToReturnTask = System.Func<System.IServiceProvider, System.Threading.Tasks.Task>;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Ace.Builder;
using System;

// ReSharper disable once CheckNamespace
namespace Ace
{
    /// <summary>
    /// Application builder provides an API to configure the application services, logger, configuration, required resources
    /// </summary>
    public interface IApplicationBuilder
{
        /// <summary>
        /// Sets the application unique Id
		/// Id must have only numbers and characters
		/// if there is no any Id set, new one will be generated
        /// </summary>
        /// <param name="id">Application unique identifier</param>
        IApplicationBuilder SetId(string id);
        
        /// <summary>
        /// Binds services to interfaces on default service collection
        /// </summary>
        IApplicationBuilder ConfigureServices(Action<IApplicationBuilderContext, IServiceCollection> configure);
        
        /// <summary>
        /// Allows to provide required resources to download
        /// </summary>
        IApplicationBuilder ConfigureRequiredResources(
            Action<IApplicationBuilderContext, IRequiredResourcesBuilder> configure);

        /// <summary>
        /// Allows to use dependency injection container factory, like Autofac
        /// </summary>
        /// <typeparam name="TContainerBuilder">Dependency injection container builder, like Autofac.ContainerBuilder</typeparam>
        IApplicationBuilder UseServiceProviderFactory<TContainerBuilder>(IServiceProviderFactory<TContainerBuilder> factory);
        
        /// <summary>
        /// Adds a logger to application logger factory
        /// </summary>
        IApplicationBuilder AddLogger(ILogger logger);
        
        /// <summary>
        /// Uses certain configuration source to load configuration from/to
        /// </summary>
        IApplicationBuilder UseConfigurationSource(IConfigurationSource configurationSource);
        
        /// <summary>
        /// Uses certain configuration source for application settings
        /// </summary>
        IApplicationBuilder UseAppSettingsSource(IAppSettingsSource appSettingsSource);

        /// <summary>
        /// Sets the application startup type
        /// </summary>
        IApplicationBuilder UseStartup(IApplicationStartup startup);
        
        /// <summary>
        /// Builds application based on the given information
        /// </summary>
        IApplication Build();
    }
}
