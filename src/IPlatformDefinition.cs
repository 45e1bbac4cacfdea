using System.Collections.Generic;
using Ace.Platform;
using Ace.ResourceLoading;

// ReSharper disable once CheckNamespace
namespace Ace
{
    /// <summary>
    /// This definition describes common needed elements platform should has, to be able to be run any application on it
    /// </summary>
    public interface IPlatformDefinition : IApplicationStartup
    {
        /// <summary>
        /// Resources list which are required to be downloaded before the application will be started (depending on the overall resources tree)
        /// </summary>
        IEnumerable<IResourceDefinition> RequiredResources { get; }
        
        /// <summary>
        /// Each application to run on MUST have these resources downloaded
        /// </summary>
        /// <remarks>Shared resources are mutual resources for all applications</remarks>
        IEnumerable<IResourceDefinition> ResourcesTree { get; }
        
        /// <summary>
        /// Platform type, one of platform types, IOS, ANDROID, OSX, WINDOWS etc...
        /// </summary>
        PlatformTypeEnum PlatformType { get; }
    }
}
