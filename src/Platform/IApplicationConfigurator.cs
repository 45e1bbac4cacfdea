using Ace.Configuration;

namespace Ace.Platform
{
    /// <summary>
    /// Gives the application startup what it needs to configure the application
    /// </summary>
    public interface IApplicationConfigurator
    {
        /// <summary>
        /// Application configuration object
        /// </summary>
        IApplicationConfiguration Configuration { get; }
    }
}
