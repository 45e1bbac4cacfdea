namespace Ace.Configuration.Sources
{
    /// <summary>
    /// A configuration source for application settings
    /// </summary>
    public interface IAppSettingsSource : IConfigurationSource
    {
    }
}
