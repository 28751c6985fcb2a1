/*
 * Contract for a scene container: its project and a service lookup that can be required.
 */
namespace ElleLia.Core.Architecture.Data
{
    public interface ISceneContainer
    {
        IProjectContainer Project { get; }

        T GetElement<T>(bool p_required = false);
    }
}
