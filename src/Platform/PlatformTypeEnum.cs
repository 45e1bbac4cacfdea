namespace Ace.Platform
{
    /// <summary>
    /// Platform types an application can run on
    /// </summary>
    public enum PlatformTypeEnum
    {
        IOS,
        ANDROID,
        OSX,
        WINDOWS
    }
}
