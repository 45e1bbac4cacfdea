namespace Ace.Configuration.Sources
{
    /// <summary>
    /// A source to load the configuration from
    /// </summary>
    public interface IConfigurationSource
    {
        /// <summary>
        /// Loads the configuration from the source
        /// </summary>
        IApplicationConfiguration Load();
    }
}
