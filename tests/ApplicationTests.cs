/*
 * Tests the builder and application by having the test class itself act as platform startup,
 * settings source, configuration, logger and disposable. Each startup call and each dispose call
 * is recorded in a shared list. Each fact builds its own application and checks call order,
 * service resolution, id rules, resources, lifecycle events and disposal against that list. xUnit
 * creates a new instance per fact, so the list starts empty each time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ace.Builder;
using Ace.Configuration;
using Ace.Configuration.Sources;
using Ace.Logging;
using Ace.Platform;
using Ace.ResourceLoading;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Ace.Tests
{
    public class ApplicationTests : IPlatformDefinition, IAppSettingsSource, IApplicationConfiguration, ILogger, IDisposable
    {
        private readonly List<string> _calls = new List<string>();

        public IEnumerable<IResourceDefinition> RequiredResources => new[] { new ResourcePackage("required") };
        public IEnumerable<IResourceDefinition> ResourcesTree => new[] { new ResourcePackage("tree") };
        public PlatformTypeEnum PlatformType => PlatformTypeEnum.WINDOWS;
        void IApplicationStartup.Register(IServiceCollection services) => _calls.Add("Register");
        /// <summary>
        /// The indexer echoes the key, so with this class as configuration source the entry reads
        /// "Configure key"; without a source it reads "Configure " with a trailing space.
        /// </summary>
        void IApplicationStartup.Configure(IApplicationConfigurator configurator) => _calls.Add("Configure " + configurator.Configuration?["key"]);
        void IApplicationStartup.Initialise(IApplicationInitialiser initialiser) => _calls.Add("Initialise");
        IApplicationConfiguration IConfigurationSource.Load() => this;
        public string this[string key] { get => key; set { } }
        void ILogger.Log(string message) { }
        public void Dispose() => _calls.Add("Dispose");

        [Fact]
        public void BuildsThroughTheStartup()
        {
            var app = new ApplicationBuilder().SetId("Game1").UseStartup(this)
                .ConfigureServices((context, services) => services.AddSingleton(this)).Build();
            // Build runs Register and then Configure, while Initialise waits for Start.
            Assert.Equal(new[] { "Register", "Configure " }, _calls);
            app.Start();
            Assert.Equal("Initialise", _calls[2]);
            Assert.Same(this, app.Services.GetService<ApplicationTests>());
            Assert.Equal("Game1", app.Id);
            // Without SetId, the id is the GUID in "N" format: 32 lowercase hex digits.
            Assert.Matches("^[0-9a-f]{32}$", new ApplicationBuilder().Build().Id);
            Assert.Throws<ArgumentException>(() => new ApplicationBuilder().SetId(""));
            Assert.Throws<ArgumentException>(() => new ApplicationBuilder().SetId("my-game"));
        }

        [Fact]
        public void UsesTheServiceProviderFactory()
        {
            var builder = new ApplicationBuilder().ConfigureServices((context, services) => services.AddSingleton<IApplication, Application>());
            builder.Build();
            // ValidateOnBuild checks that Application's constructor can be satisfied, but its
            // string id and other parameters are not registered, so this Build throws where the
            // default build above did not.
            builder.UseServiceProviderFactory(new DefaultServiceProviderFactory(new ServiceProviderOptions { ValidateOnBuild = true }));
            Assert.Throws<AggregateException>(() => builder.Build());
        }

        [Fact]
        public void ResolvesEveryLogger()
        {
            var other = new ApplicationTests();
            var app = new ApplicationBuilder().AddLogger(this).AddLogger(other).Build();
            Assert.Equal(new ILogger[] { this, other }, app.Services.GetServices<ILogger>());
        }

        [Fact]
        public void HandsOnConfigurationAndAppSettings()
        {
            var appSettings = new ApplicationTests();
            IApplicationConfiguration seen = null;
            var app = new ApplicationBuilder().UseStartup(this).UseConfigurationSource(this).UseAppSettingsSource(appSettings)
                .ConfigureServices((context, services) => seen = context.AppSettings).Build();
            Assert.Same(this, app.Configuration);
            Assert.Same(appSettings, seen);
            // Configure sees the configuration loaded from this instance, whose indexer returns
            // "key".
            Assert.Equal("Configure key", _calls[1]);
        }

        [Fact]
        public void HandsOnTheRequiredResources()
        {
            var app = new ApplicationBuilder().UseStartup(this).ConfigureRequiredResources((context, resources) =>
            {
                resources.AddDependencyResourceById("a");
                resources.AddDependencyResourcesByIds(new[] { "b", "a" });
                resources.AddDependencyResource(new ResourcePackage("package"));
            }).Build();
            var required = app.Services.GetService<IRequiredResourcesBuilder>();
            Assert.Equal(new[] { "a", "b", "a" }, required.GetRequiredResources());
            // Ids keep duplicates and order, and definitions list the platform tree, then
            // required, then the configured package.
            Assert.Equal(new[] { "tree", "required", "package" }, required.GetAllResources().Select(resource => resource.Id));
        }

        [Fact]
        public void RunsThroughTheLifecycle()
        {
            var app = new ApplicationBuilder().Build();
            app.State.OnStateChanged += (oldState, newState) => _calls.Add(oldState + " " + newState);
            app.State.OnPaused += (oldState, newState) => _calls.Add("paused");
            app.State.OnResumed += (oldState, newState) => _calls.Add("resumed");
            // Pause before Start, the second Start and Resume after Stop are all ignored, leaving
            // seven entries; each pause or resume entry precedes its state-change entry.
            app.Pause();
            app.Start();
            app.Start();
            app.Pause();
            app.Resume();
            app.Stop();
            app.Resume();
            Assert.Equal(ApplicationExecutionStateEnum.STOPPED, app.State.State);
            app.Start();
            Assert.Equal(new[] { "CREATED RUNNING", "paused", "RUNNING PAUSED", "resumed", "PAUSED RUNNING", "RUNNING STOPPED", "STOPPED RUNNING" }, _calls);
        }

        [Fact]
        public void DisposesOnDisposeNotOnStop()
        {
            var app = new ApplicationBuilder().ConfigureServices((context, services) => services.AddSingleton(provider => this)).Build();
            // Resolving creates the factory-made singleton, so the provider tracks it for
            // disposal.
            app.Services.GetService<ApplicationTests>();
            app.DisposableContainer.Add(this);
            app.Start();
            app.Stop();
            Assert.Empty(_calls);
            app.Dispose();
            app.Dispose();
            // The container disposes this object directly, then the provider it holds disposes the
            // resolved singleton; the second Dispose adds nothing because the container is already
            // empty.
            Assert.Equal(new[] { "Dispose", "Dispose" }, _calls);
        }
    }
}
