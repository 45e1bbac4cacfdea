// ReSharper disable once CheckNamespace
namespace Ace
{
    /// <summary>
    /// Application execution states
    /// </summary>
    public enum ApplicationExecutionStateEnum
    {
        CREATED,
        RUNNING,
        PAUSED,
        STOPPED
    }
}
