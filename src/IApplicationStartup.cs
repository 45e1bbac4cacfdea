using Ace.Platform;
using Microsoft.Extensions.DependencyInjection;

// ReSharper disable once CheckNamespace
namespace Ace
{
    /// <summary>
    /// Describes application startup contract. Allows to define a custom application startup class.
    /// </summary>
    public interface IApplicationStartup
    {
        /// <summary>
        /// Allows to register own classes in the application services
        /// </summary>              
        void Register(IServiceCollection serviceDescriptors);
        
        /// <summary>
        /// Allows to configure application if in needed
        /// </summary>
        void Configure(IApplicationConfigurator applicationConfigurator);
        
        /// <summary>
        /// Allows to initialise application if in needed
        /// </summary>
        void Initialise(IApplicationInitialiser initialiser);
    }
}
