/*
 * Wraps the project's DI container and registers itself there as IProjectContainer; Player is
 * assigned from outside after construction.
 */
using Zenject;

namespace ElleLia.Core.Architecture.Data
{
    public class ProjectContainer : IProjectContainer
    {
        private readonly DiContainer _container;

        public ProjectContainer(DiContainer p_container)
        {
            _container = p_container;
            _container.BindInstance<IProjectContainer>(this);
        }

        public IObjectContainer Player { get; set; }

        public T GetElement<T>(bool p_required = false)
        {
            // Resolve fails when nothing is bound; TryResolve gives default instead.
            return p_required ? _container.Resolve<T>() : _container.TryResolve<T>();
        }
    }
}
