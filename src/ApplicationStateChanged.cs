// ReSharper disable once CheckNamespace
namespace Ace
{
    /// <summary>
    /// Handles a change of the application execution state
    /// </summary>
    /// <param name="oldState">State before the change</param>
    /// <param name="newState">State after the change</param>
    public delegate void ApplicationStateChanged(ApplicationExecutionStateEnum oldState, ApplicationExecutionStateEnum newState);
}
