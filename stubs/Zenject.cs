// Stand-in for Zenject: bindings, constructor injection and scriptable-object installers.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Zenject
{
    public class DiContainer
    {
        private readonly List<Binder> _bindings = new List<Binder>();

        public Binder Bind<TContract>()
        {
            var l_binder = new Binder(typeof(TContract));
            _bindings.Add(l_binder);
            return l_binder;
        }

        public void BindInstance<T>(T p_instance)
        {
            Bind<T>().Instance = p_instance;
        }

        public T Resolve<T>()
        {
            return (T)Resolve(typeof(T));
        }

        public T TryResolve<T>()
        {
            return Find(typeof(T)) == null ? default : Resolve<T>();
        }

        public List<T> ResolveAll<T>()
        {
            // Bindings match here by concrete or instance type; Zenject matches only by the bound
            // contract type.
            return _bindings.Where(l_binder => typeof(T).IsAssignableFrom(l_binder.Instance?.GetType() ?? l_binder.ConcreteType))
                .Select(Build).Cast<T>().ToList();
        }

        public void ResolveRoots()
        {
            foreach (var l_binder in _bindings.Where(l_binder => l_binder.IsNonLazy))
            {
                Build(l_binder);
            }
        }

        public void Inject(ScriptableObjectInstaller p_installer)
        {
            // Only Container is set here; Zenject's Inject fills every [Inject] member.
            p_installer.Container = this;
        }

        private Binder Find(Type p_contractType)
        {
            // The last binding wins here; Zenject's Resolve throws when a contract has several
            // bindings.
            return _bindings.LastOrDefault(l_binder => l_binder.ContractType == p_contractType);
        }

        private object Resolve(Type p_contractType)
        {
            // Zenject throws ZenjectException here instead.
            return Build(Find(p_contractType) ?? throw new InvalidOperationException($"No binding for {p_contractType}"));
        }

        private object Build(Binder p_binder)
        {
            if (p_binder.Instance != null) return p_binder.Instance;

            var l_constructor = p_binder.ConcreteType.GetConstructors().Single();
            var l_instance = l_constructor.Invoke(l_constructor.GetParameters().Select(l_parameter => Resolve(l_parameter.ParameterType)).ToArray());
            if (p_binder.IsSingle) p_binder.Instance = l_instance;
            return l_instance;
        }
    }

    public class Binder
    {
        internal readonly Type ContractType;
        internal Type ConcreteType;
        internal object Instance;
        internal bool IsSingle;
        internal bool IsNonLazy;

        internal Binder(Type p_contractType)
        {
            ContractType = ConcreteType = p_contractType;
        }

        public Binder To<TConcrete>()
        {
            ConcreteType = typeof(TConcrete);
            return this;
        }

        public Binder AsSingle()
        {
            IsSingle = true;
            return this;
        }

        public void NonLazy()
        {
            IsNonLazy = true;
        }
    }

    public abstract class ScriptableObjectInstaller : ScriptableObject
    {
        protected internal DiContainer Container { get; internal set; }

        public abstract void InstallBindings();
    }
}
