// Replacement for Prism's container abstraction, written for this build: registry/provider contracts backed by Unity.
using System;
using System.Linq;
using Prism.Mvvm;
using Unity;
using Unity.Lifetime;
using Unity.Resolution;
using Xamarin.Forms;

namespace Prism.Ioc
{
    public interface IContainerProvider
    {
        object Resolve(Type type);
        object Resolve(Type type, string name);
        object Resolve(Type type, params (Type Type, object Instance)[] parameters);
        object Resolve(Type type, string name, params (Type Type, object Instance)[] parameters);
    }

    /// <summary>
    /// This registry offers only the members declared here; Prism's registry also has others, such
    /// as delegate-based and multi-interface registrations, so code that calls those does not
    /// compile against this stub.
    /// </summary>
    public interface IContainerRegistry
    {
        IContainerRegistry RegisterInstance(Type type, object instance);
        IContainerRegistry RegisterSingleton(Type from, Type to);
        IContainerRegistry RegisterScoped(Type from, Type to);
        IContainerRegistry Register(Type from, Type to);
        IContainerRegistry Register(Type from, Type to, string name);
        bool IsRegistered(Type type);
        bool IsRegistered(Type type, string name);
    }

    public interface IContainerExtension : IContainerProvider, IContainerRegistry { }
    public interface IContainerExtension<out TContainer> : IContainerExtension { TContainer Instance { get; } }

    public static class ContainerLocator
    {
        static Func<IContainerExtension> _factory;
        static IContainerExtension _current;
        public static IContainerExtension Current => _current ??= _factory?.Invoke();
        public static IContainerProvider Container => Current;
        public static void SetContainerExtension(Func<IContainerExtension> factory) { _factory = factory; _current = null; }
    }

    public static class NavigationRegistry
    {
        public static readonly System.Collections.Generic.Dictionary<string, Type> Pages = new System.Collections.Generic.Dictionary<string, Type>();
    }

    public static class ContainerRegistryExtensions
    {
        public static T Resolve<T>(this IContainerProvider c) => (T)c.Resolve(typeof(T));
        public static T Resolve<T>(this IContainerProvider c, string name) => (T)c.Resolve(typeof(T), name);
        public static IContainerRegistry RegisterInstance<T>(this IContainerRegistry r, T instance) => r.RegisterInstance(typeof(T), instance);
        public static IContainerRegistry RegisterSingleton<TFrom, TTo>(this IContainerRegistry r) where TTo : TFrom => r.RegisterSingleton(typeof(TFrom), typeof(TTo));
        public static IContainerRegistry RegisterSingleton<T>(this IContainerRegistry r) => r.RegisterSingleton(typeof(T), typeof(T));
        public static IContainerRegistry RegisterScoped<TFrom, TTo>(this IContainerRegistry r) where TTo : TFrom => r.RegisterScoped(typeof(TFrom), typeof(TTo));
        public static IContainerRegistry Register<TFrom, TTo>(this IContainerRegistry r) where TTo : TFrom => r.Register(typeof(TFrom), typeof(TTo));
        public static IContainerRegistry Register<TFrom, TTo>(this IContainerRegistry r, string name) where TTo : TFrom => r.Register(typeof(TFrom), typeof(TTo), name);
        public static IContainerRegistry Register<T>(this IContainerRegistry r) => r.Register(typeof(T), typeof(T));
        public static bool IsRegistered<T>(this IContainerRegistry r) => r.IsRegistered(typeof(T));
        public static bool IsRegistered<T>(this IContainerRegistry r, string name) => r.IsRegistered(typeof(T), name);

        public static IContainerRegistry RegisterForNavigation<TView>(this IContainerRegistry r, string name = null) where TView : Page =>
            RegisterForNavigation(r, typeof(TView), null, name);

        public static IContainerRegistry RegisterForNavigation<TView, TViewModel>(this IContainerRegistry r, string name = null) where TView : Page =>
            RegisterForNavigation(r, typeof(TView), typeof(TViewModel), name);

        public static IContainerRegistry RegisterForNavigation(this IContainerRegistry r, Type view, Type viewModel, string name = null)
        {
            if (viewModel != null) ViewModelLocationProvider.Register(view, viewModel);
            NavigationRegistry.Pages[name ?? view.Name] = view;
            return r.Register(typeof(object), view, name ?? view.Name);
        }
    }
}

namespace Prism.Unity
{
    using Prism.Ioc;

    public class UnityContainerExtension : IContainerExtension<IUnityContainer>
    {
        public UnityContainerExtension() : this(new UnityContainer()) { }
        public UnityContainerExtension(IUnityContainer container) { Instance = container; }
        public IUnityContainer Instance { get; }

        public object Resolve(Type type) => Instance.Resolve(type);
        public object Resolve(Type type, string name) => Instance.Resolve(type, name);
        public object Resolve(Type type, params (Type Type, object Instance)[] parameters) => Resolve(type, null, parameters);
        public object Resolve(Type type, string name, params (Type Type, object Instance)[] parameters) =>
            Instance.Resolve(type, name, parameters.Select(p => (ResolverOverride)new DependencyOverride(p.Type, p.Instance)).ToArray());

        public IContainerRegistry RegisterInstance(Type type, object instance) { Instance.RegisterInstance(type, instance); return this; }
        public IContainerRegistry RegisterSingleton(Type from, Type to) { Instance.RegisterSingleton(from, to); return this; }
        public IContainerRegistry RegisterScoped(Type from, Type to) { Instance.RegisterType(from, to, new HierarchicalLifetimeManager()); return this; }
        public IContainerRegistry Register(Type from, Type to) { Instance.RegisterType(from, to); return this; }
        public IContainerRegistry Register(Type from, Type to, string name) { Instance.RegisterType(from, to, name); return this; }
        public bool IsRegistered(Type type) => Instance.IsRegistered(type);
        public bool IsRegistered(Type type, string name) => Instance.IsRegistered(type, name);
    }

    public static class PrismIocExtensions
    {
        public static IUnityContainer GetContainer(this IContainerProvider provider) => ((IContainerExtension<IUnityContainer>)provider).Instance;
        public static IUnityContainer GetContainer(this IContainerRegistry registry) => ((IContainerExtension<IUnityContainer>)registry).Instance;
    }
}

namespace Unity.ServiceLocation
{
    using System.Collections.Generic;
    using CommonServiceLocator;

    public class UnityServiceLocator : ServiceLocatorImplBase
    {
        readonly IUnityContainer _container;
        public UnityServiceLocator(IUnityContainer container) { _container = container; }
        protected override object DoGetInstance(Type serviceType, string key) => _container.Resolve(serviceType, key);
        protected override IEnumerable<object> DoGetAllInstances(Type serviceType) => _container.ResolveAll(serviceType);
    }
}
