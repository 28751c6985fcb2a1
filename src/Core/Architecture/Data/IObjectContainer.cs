/*
 * Contract for an object's container, which exposes the scene container holding it.
 */
namespace ElleLia.Core.Architecture.Data
{
    public interface IObjectContainer
    {
        ISceneContainer Scene { get; }
    }
}
