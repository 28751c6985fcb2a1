/*
 * Contract for the project container: the player's object container and a service lookup that can
 * be required.
 */
namespace ElleLia.Core.Architecture.Data
{
    public interface IProjectContainer
    {
        IObjectContainer Player { get; }

        T GetElement<T>(bool p_required = false);
    }
}
