// Stand-in for the Unity container API of namespace Microsoft.Practices.Unity (Unity 1.x/2.x), which
// no registry here serves. It declares only the members that this project, its example and tests
// call, and hands each on to the Unity 5.11.10 package, which does the real work.
using System;
using System.Linq;
using Unity5 = Unity;
using Unity5Injection = Unity.Injection;
using Unity5Lifetime = Unity.Lifetime;
using Unity5Extension = Unity.Extension;

namespace Microsoft.Practices.Unity
{
    /// <summary>
    /// Container that types are registered in and resolved from.
    /// </summary>
    public interface IUnityContainer
    {
        IUnityContainer RegisterType(Type from, Type to, string name, LifetimeManager lifetimeManager, params InjectionMember[] injectionMembers);
        IUnityContainer RegisterInstance(Type t, string name, object instance);
        IUnityContainer AddExtension(UnityContainerExtension extension);
        T Resolve<T>(string name);
    }

    /// <summary>
    /// <see cref="IUnityContainer"/> over a Unity 5 container.
    /// </summary>
    public class UnityContainer : IUnityContainer
    {
        private readonly Unity5.UnityContainer _Container = new Unity5.UnityContainer();

        public IUnityContainer RegisterType(Type from, Type to, string name, LifetimeManager lifetimeManager, params InjectionMember[] injectionMembers)
        {
            ((Unity5.IUnityContainer)_Container).RegisterType(from, to, name, lifetimeManager.Manager,
                                                             injectionMembers.Select(m => m.Member).ToArray());
            return this;
        }

        public IUnityContainer RegisterInstance(Type t, string name, object instance)
        {
            Unity5.UnityContainerExtensions.RegisterInstance(_Container, t, name, instance);
            return this;
        }

        public IUnityContainer AddExtension(UnityContainerExtension extension)
        {
            _Container.AddExtension(extension);
            return this;
        }

        public T Resolve<T>(string name)
        {
            return (T)((Unity5.IUnityContainer)_Container).Resolve(typeof(T), name);
        }
    }

    /// <summary>
    /// Container extension; derived classes override Unity 5's Initialize.
    /// </summary>
    public abstract class UnityContainerExtension : Unity5Extension.UnityContainerExtension
    {
    }

    /// <summary>
    /// Value of an injected parameter; holds its Unity 5 counterpart.
    /// </summary>
    public abstract class InjectionParameterValue
    {
        private readonly object _Value;

        internal InjectionParameterValue(object value)
        {
            _Value = value;
        }

        internal object Value
        {
            get { return _Value; }
        }

        /// <summary>
        /// Values of this namespace become their Unity 5 counterparts; others stay as they are.
        /// </summary>
        internal static object[] ToUnity(object[] values)
        {
            return values.Select(v => v is InjectionParameterValue ? ((InjectionParameterValue)v).Value : v).ToArray();
        }
    }

    public class ResolvedParameter : InjectionParameterValue
    {
        public ResolvedParameter(Type parameterType, string name)
            : base(new Unity5Injection.ResolvedParameter(parameterType, name))
        {
        }
    }

    public class ResolvedArrayParameter : InjectionParameterValue
    {
        public ResolvedArrayParameter(Type elementType, params object[] elementValues)
            : base(new Unity5Injection.ResolvedArrayParameter(elementType, ToUnity(elementValues)))
        {
        }
    }

    public class GenericParameter : InjectionParameterValue
    {
        public GenericParameter(string genericParameterName, string name)
            : base(new Unity5Injection.GenericParameter(genericParameterName, name))
        {
        }
    }

    public class GenericResolvedArrayParameter : InjectionParameterValue
    {
        public GenericResolvedArrayParameter(string genericParameterName, params object[] elementValues)
            : base(new Unity5Injection.GenericResolvedArrayParameter(genericParameterName, ToUnity(elementValues)))
        {
        }
    }

    /// <summary>
    /// Member injected on registration; holds its Unity 5 counterpart.
    /// </summary>
    public abstract class InjectionMember
    {
        private readonly Unity5Injection.InjectionMember _Member;

        internal InjectionMember(Unity5Injection.InjectionMember member)
        {
            _Member = member;
        }

        internal Unity5Injection.InjectionMember Member
        {
            get { return _Member; }
        }
    }

    public class InjectionConstructor : InjectionMember
    {
        public InjectionConstructor(params object[] parameterValues)
            : base(new Unity5Injection.InjectionConstructor(InjectionParameterValue.ToUnity(parameterValues)))
        {
        }
    }

    /// <summary>
    /// Lifetime of a registration; holds its Unity 5 counterpart.
    /// </summary>
    public abstract class LifetimeManager
    {
        private readonly Unity5Lifetime.ITypeLifetimeManager _Manager;

        internal LifetimeManager(Unity5Lifetime.ITypeLifetimeManager manager)
        {
            _Manager = manager;
        }

        internal Unity5Lifetime.ITypeLifetimeManager Manager
        {
            get { return _Manager; }
        }
    }

    public class TransientLifetimeManager : LifetimeManager
    {
        public TransientLifetimeManager()
            : base(new Unity5Lifetime.TransientLifetimeManager())
        {
        }
    }
}

namespace Microsoft.Practices.Unity.Utility
{
    public static class Guard
    {
        public static void ArgumentNotNull(object argumentValue, string argumentName)
        {
            if (argumentValue == null)
                throw new ArgumentNullException(argumentName);
        }
    }
}
