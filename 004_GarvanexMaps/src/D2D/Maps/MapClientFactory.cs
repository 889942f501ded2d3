namespace Garvanex.D2D.Maps
{
    /// <summary>
    /// Makes the map viewer's controller, renderer and drawing resources.
    /// </summary>
    public class MapClientFactory : IFactory
    {
        public IMapClientController CreateController()
        {
            return new MapClientController();
        }

        public ISceneRenderer CreateRenderer()
        {
            return new PlainSceneRenderer();
        }

        public object CreateResources()
        {
            return new MapResources();
        }
    }
}
