namespace Ace.Configuration
{
    /// <summary>
    /// Application configuration values by key
    /// </summary>
    public interface IApplicationConfiguration
    {
        /// <summary>
        /// Gets or sets the configuration value of the given key
        /// </summary>
        string this[string key] { get; set; }
    }
}
