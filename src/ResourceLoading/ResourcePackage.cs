namespace Ace.ResourceLoading
{
    /// <summary>
    /// A package of resources to download
    /// </summary>
    public class ResourcePackage : IResourceDefinition
    {
        public ResourcePackage(string id)
        {
            Id = id;
        }

        public string Id { get; }
    }
}
