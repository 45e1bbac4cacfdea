using Ace.Configuration;

// ReSharper disable once CheckNamespace
namespace Ace
{
    /// <summary>
    /// Context given to the application builder configure actions
    /// </summary>
    public interface IApplicationBuilderContext
    {
        /// <summary>
        /// Application settings loaded from the application settings source
        /// </summary>
        IApplicationConfiguration AppSettings { get; }
    }
}
