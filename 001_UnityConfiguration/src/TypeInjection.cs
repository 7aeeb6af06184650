using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using UnityConfiguration.Infrastructure;

namespace UnityConfiguration
{
    /// <summary>
    /// Represents ability to configure injection members in the <see cref="IUnityContainer"/>
    /// </summary>
    public class TypeInjection : TypeConfiguration, ITypeItem
    {
        /// <summary>
        /// Collection of <see cref="Infrastructure.InjectionMember"/> that will be created during <see cref="Configure"/> method.
        /// </summary>
        public List<Infrastructure.InjectionMember> InjectionMembers
        {
            get
            {
                // Cast throws if Items holds anything other than InjectionMember, so only
                // injection items belong under a TypeInjection.
                var injectionMembers = Items.Cast<Infrastructure.InjectionMember>().ToList();

                if (injectionMembers != null)
                    injectionMembers.ForEach(m => m.TypeResolver = TypeResolver);

                return injectionMembers;
            }
        }

        /// <summary>
        /// Configures <see cref="IUnityContainer"/> with <see cref="Infrastructure.InjectionMember">InjectionMembers</see> and registers type mapping if
        /// it was defined for <see cref="UnityType"/> in configuration section.
        /// </summary>
        /// <param name="container">container that will be configured.</param>
        public override void Configure(IUnityContainer container)
        {
            var injections = new List<Microsoft.Practices.Unity.InjectionMember>();

            foreach (var injectionMemberDefinition in InjectionMembers)
            {
                injections.Add(injectionMemberDefinition.CreateInjectionMember());
            }

            var from = Parent.Type;
            var to = Parent.MapTo;

            // Without MapTo, the type itself is registered as the concrete type with no source
            // mapping, e.g. Type=Foo becomes RegisterType(null, Foo).
            if (to == null)
            {
                to = from;
                from = null;
            }

            // Every registration made here is transient, so each resolve creates a new instance.
            LifetimeManager lifetimeManager = new TransientLifetimeManager();

            container.RegisterType(from, to, Parent.Name, lifetimeManager, injections.ToArray());
        }
    }
}
