// ReSharper disable once CheckNamespace
namespace Ace
{
    /// <summary>
    /// Describes an API for listening the application execution state
    /// </summary>
    public interface IApplicationExecutionState
    {
        /// <summary>
        /// An action delegate which is taking part in the events of changing the application state
		/// will be called if any state of application has been changed
        /// </summary>
        event ApplicationStateChanged OnStateChanged;
        
        /// <summary>
        /// An action delegate which is taking part in the events about pausing the application, if the application gonna be paused
        /// </summary>
        event ApplicationStateChanged OnPaused;
        
        /// <summary>
        /// An action delegate which is taking part in the events about resuming the application, if the application gonna be resumed
        /// </summary>
        event ApplicationStateChanged OnResumed;

        /// <summary>
        /// Actual application execution state
        /// </summary>
		ApplicationExecutionStateEnum State { get; }
    }
}
