using System;

namespace Ace.Platform
{
    /// <summary>
    /// Gives the application startup what it needs to initialise the application
    /// </summary>
    public interface IApplicationInitialiser
    {
        /// <summary>
        /// Application service provider
        /// </summary>
        IServiceProvider Services { get; }
    }
}
