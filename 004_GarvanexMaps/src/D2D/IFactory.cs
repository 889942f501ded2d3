using Garvanex.D2D.Maps;

namespace Garvanex.D2D
{
    /// <summary>
    /// Makes what a map host draws with: its controller, its renderer and its drawing resources.
    /// </summary>
    public interface IFactory
    {
        IMapClientController CreateController();

        ISceneRenderer CreateRenderer();

        /// <summary>
        /// New, not yet initialized drawing resources (a <see cref="MapResources"/>).
        /// </summary>
        object CreateResources();
    }
}
