using Garvanex.Data;

namespace Garvanex.Shell.Views.DetailViews
{
    /// <summary>
    /// An editor opened with a context (the folder, the object it copies or applies to, …) that
    /// its pages read.
    /// </summary>
    public interface IResourceContextProvider
    {
        ResourceContext Context { get; }
    }
}
