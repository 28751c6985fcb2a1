/*
 * Object container that keeps the scene container given at construction.
 */
namespace ElleLia.Core.Architecture.Data
{
    public class ObjectContainer : IObjectContainer
    {
        public ObjectContainer(ISceneContainer p_scene)
        {
            Scene = p_scene;
        }

        public ISceneContainer Scene { get; }
    }
}
