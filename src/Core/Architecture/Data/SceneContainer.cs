/*
 * Wraps the scene's DI container. The constructor binds the container itself as ISceneContainer
 * and runs each installer against it. InitializeElements, called once all bindings exist, builds
 * the non-lazy bindings and initializes every scene logic manager, and DisposeElements disposes
 * the same set.
 */
using ElleLia.Core.Architecture.Logic;
using Zenject;

namespace ElleLia.Core.Architecture.Data
{
    public class SceneContainer : ISceneContainer
    {
        private readonly DiContainer _container;

        public SceneContainer(IProjectContainer p_project, DiContainer p_container, params ScriptableObjectInstaller[] p_installers)
        {
            Project = p_project;
            _container = p_container;
            // Bound before the installers run, so their bindings can take ISceneContainer.
            _container.BindInstance<ISceneContainer>(this);

            foreach (var l_installer in p_installers)
            {
                _container.Inject(l_installer);
                l_installer.InstallBindings();
            }
        }

        public IProjectContainer Project { get; }

        public T GetElement<T>(bool p_required = false)
        {
            return p_required ? _container.Resolve<T>() : _container.TryResolve<T>();
        }

        public void InitializeElements()
        {
            _container.ResolveRoots();
            // Managers are resolved again on each call, so DisposeElements reaches the initialized
            // instances only when they are bound as singles.
            _container.ResolveAll<ILogicManager<ISceneContainer>>().ForEach(l_manager => l_manager.InitializeElement());
        }

        public void DisposeElements()
        {
            _container.ResolveAll<ILogicManager<ISceneContainer>>().ForEach(l_manager => l_manager.DisposeElement());
        }
    }
}
