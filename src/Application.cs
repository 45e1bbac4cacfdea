/*
 * Holds a built application's id, services, configuration and disposables, and runs a small state
 * machine over the four execution states. Start, Pause, Resume and Stop each act only from certain
 * states and otherwise do nothing. Each accepted move goes through ChangeState, which raises the
 * pause or resume event before the general state-change event. The startup's Initialise runs on
 * every Start from CREATED or STOPPED, so a restarted application is initialised again. Stop
 * releases nothing; only Dispose empties the container.
 */
using System;
using Ace.Configuration;
using Ace.Core.Disposable;
using Ace.Platform;
using static Ace.ApplicationExecutionStateEnum;

// ReSharper disable once CheckNamespace
namespace Ace
{
    /// <summary>
    /// A built application: its services, configuration, execution state and disposable container
    /// </summary>
    public class Application : IApplication, IApplicationExecutionState, IApplicationConfigurator, IApplicationInitialiser
    {
        private readonly IApplicationStartup _startup;
        /// <summary>
        /// Starts in CREATED, and only ChangeState writes it.
        /// </summary>
        private ApplicationExecutionStateEnum _state = CREATED;

        public Application(string id, IServiceProvider services, IApplicationConfiguration configuration, IApplicationStartup startup)
        {
            Id = id;
            Services = services;
            Configuration = configuration;
            _startup = startup;
        }

        public event ApplicationStateChanged OnStateChanged;
        public event ApplicationStateChanged OnPaused;
        public event ApplicationStateChanged OnResumed;

        public string Id { get; }
        public IServiceProvider Services { get; }
        public IApplicationConfiguration Configuration { get; }
        /// <summary>
        /// Returns the application itself, so callers subscribe to the events and read the current
        /// value through the explicit State below.
        /// </summary>
        public IApplicationExecutionState State => this;
        ApplicationExecutionStateEnum IApplicationExecutionState.State => _state;
        public IDisposableContainer DisposableContainer { get; } = new DisposableContainer();

        public void Start()
        {
            if (_state == CREATED || _state == STOPPED)
            {
                // Initialise runs before the state changes, so if it throws, the state stays
                // CREATED or STOPPED and no event fires.
                _startup?.Initialise(this);
                ChangeState(RUNNING, null);
            }
        }

        public void Pause()
        {
            if (_state == RUNNING)
            {
                ChangeState(PAUSED, OnPaused);
            }
        }

        public void Resume()
        {
            if (_state == PAUSED)
            {
                ChangeState(RUNNING, OnResumed);
            }
        }

        public void Stop()
        {
            if (_state == RUNNING || _state == PAUSED)
            {
                ChangeState(STOPPED, null);
            }
        }

        public void Dispose()
        {
            DisposableContainer.Dispose();
        }

        private void ChangeState(ApplicationExecutionStateEnum newState, ApplicationStateChanged changing)
        {
            var oldState = _state;
            _state = newState;
            // The specific event already sees the new state stored, and it fires before
            // OnStateChanged.
            changing?.Invoke(oldState, newState);
            OnStateChanged?.Invoke(oldState, newState);
        }
    }
}
