namespace Ace.ResourceLoading
{
    /// <summary>
    /// Describes a resource to download
    /// </summary>
    public interface IResourceDefinition
    {
        /// <summary>
        /// Resource unique identifier
        /// </summary>
        string Id { get; }
    }
}
