using System.Collections.Generic;
using Ace.ResourceLoading;

namespace Ace.Builder
{
    /// <summary>
    /// Collects the resources a build must download. Resources can be added as definitions, as a
    /// package, or by identifier, so GetRequiredResources returns identifiers while GetAllResources
    /// returns definitions. The two views are kept separately and need not match one to one.
    /// Nothing here says whether duplicate additions are merged or kept.
    /// </summary>
    public interface IRequiredResourcesBuilder
    {
        /// <summary>
        /// Gets required resources which will be further required for download
        /// </summary>
        IEnumerable<string> GetRequiredResources();

        /// <summary>
        /// Gets all resources which will be further required for download
        /// </summary>
        IEnumerable<IResourceDefinition> GetAllResources();

        /// <summary>
        /// Adds new depedency resources
        /// </summary>
        /// <param name="resources">Collection of resources packages to add</param>
        void AddDependencyResources(IEnumerable<IResourceDefinition> resources);

        /// <summary>
        /// Adds new depedency resources
        /// </summary>
        /// <param name="resourcePackage">Resource package to add</param>
        void AddDependencyResource(ResourcePackage resourcePackage);

        /// <summary>
        /// Adds new depedency resources
        /// </summary>
        /// <param name="resourcesIds">Collection of resources identifiers to add</param>
        void AddDependencyResourcesByIds(IEnumerable<string> resourcesIds);

        /// <summary>
        /// Adds new depedency resource
        /// </summary>
        /// <param name="resourcesId">Resource identifier to add</param>
        void AddDependencyResourceById(string resourcesId);
    }
}
