namespace Ace.Logging
{
    /// <summary>
    /// Application logger
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Logs the given message
        /// </summary>
        void Log(string message);
    }
}
