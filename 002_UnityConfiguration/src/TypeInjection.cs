/*
 * Registers the parent type with Unity, passing injection members built from its configuration
 * items.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using UnityConfiguration.Infrastructure;
using InjectionMember = UnityConfiguration.Infrastructure.InjectionMember;

namespace UnityConfiguration {
    public class TypeInjection : TypeConfiguration, ITypeItem {
        public List<InjectionMember> InjectionMembers {
            get {
                // Every item must be an InjectionMember or the cast throws, and each member
                // receives this object's TypeResolver before it builds.
                List<InjectionMember> members = Items.Cast<InjectionMember>().ToList();

                if (members != null) {
                    members.ForEach(m => m.TypeResolver = TypeResolver);
                }
                return members;
            }
        }

        public override void Configure(IUnityContainer container) {
            List<Microsoft.Practices.Unity.InjectionMember> members = new List<Microsoft.Practices.Unity.InjectionMember>();

            foreach (var m in InjectionMembers) {
                members.Add(m.CreateInjectionMember());
            }

            var from = Parent.Type;
            var to = Parent.MapTo;

            // Without MapTo, the parent type itself is registered as the concrete type with no
            // source type; with MapTo, Type maps to MapTo.
            if (to == null) {
                to = from;
                from = null;
            }
            LifetimeManager lifetime = new TransientLifetimeManager();
            container.RegisterType(from, to, Parent.Name, lifetime, members.ToArray());
        }
    }
}
