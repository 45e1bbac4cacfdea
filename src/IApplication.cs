using Ace.Configuration;
using Ace.Core.Disposable;
using System;

// ReSharper disable once CheckNamespace
namespace Ace
{
    /// <summary>
    /// Contract for a built application. Stop is final for the lifecycle, so Resume after Stop
    /// cannot bring it back; only a restart can. Dispose is separate from Stop, and objects tied to
    /// the application are expected to be disposed through DisposableContainer. State changes from
    /// Pause, Resume and Stop are reported through State.
    /// </summary>
    public interface IApplication : IDisposable
    {
        /// <summary>
        /// Application unique identifier
        /// </summary>
        string Id { get; }

        /// <summary>
        /// Application service provider
        /// </summary>
        IServiceProvider Services { get; }

        /// <summary>
        /// Starts application process
        /// </summary>
        void Start();

        /// <summary>
        /// Application configuration object
        /// </summary>
        IApplicationConfiguration Configuration { get; }

        /// <summary>
        /// Application current execution state
        /// </summary>
        IApplicationExecutionState State { get; }
        /// <summary>
        /// Application disposable container which is used to dispose any object which is related to the application
        /// </summary>
        IDisposableContainer DisposableContainer { get; }

        /// <summary>
        /// Pauses the application
        /// </summary>
        void Pause();

        /// <summary>
        /// Resumes the application
        /// </summary>
        void Resume();

        /// <summary>
        /// Stops the application, application will not be able to be resumed until it is restarted
        /// </summary>
        void Stop();
    }
}
