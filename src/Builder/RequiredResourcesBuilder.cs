/*
 * Gathers two separate lists during Build: plain resource ids and resource definitions. Each keeps
 * insertion order and allows duplicates. The getters return the live lists, so items added later
 * appear in results obtained earlier.
 */
using System.Collections.Generic;
using Ace.ResourceLoading;

namespace Ace.Builder
{
    /// <summary>
    /// Keeps the required resources identifiers and definitions apart, in the order added
    /// </summary>
    public class RequiredResourcesBuilder : IRequiredResourcesBuilder
    {
        private readonly List<string> _resourcesIds = new List<string>();
        private readonly List<IResourceDefinition> _resources = new List<IResourceDefinition>();

        public IEnumerable<string> GetRequiredResources() => _resourcesIds;

        public IEnumerable<IResourceDefinition> GetAllResources() => _resources;

        /// <summary>
        /// AddRange enumerates the whole sequence at once, and a null sequence throws.
        /// </summary>
        public void AddDependencyResources(IEnumerable<IResourceDefinition> resources) => _resources.AddRange(resources);

        public void AddDependencyResource(ResourcePackage resourcePackage) => _resources.Add(resourcePackage);

        public void AddDependencyResourcesByIds(IEnumerable<string> resourcesIds) => _resourcesIds.AddRange(resourcesIds);

        public void AddDependencyResourceById(string resourcesId) => _resourcesIds.Add(resourcesId);
    }
}
