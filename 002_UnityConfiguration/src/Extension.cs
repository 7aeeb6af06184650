/*
 * Creates a container extension from a type name or alias and adds it to the container.
 * TypeResolver must be set before Configure, as the enclosing collection or Container does.
 */
using System;
using Microsoft.Practices.Unity;
using UnityConfiguration.Infrastructure;

namespace UnityConfiguration {
    /// <summary>
    /// Container extension to add, given by type name or alias.
    /// </summary>
    public class Extension : TypeResolvingObject, IContainerConfigurationCommand {
        private string _TypeName;

        public string TypeName {
            get { return _TypeName; }
            set { _TypeName = value; }
        }

        public void Configure(IUnityContainer container) {
            // The resolved type needs a public parameterless constructor and must derive from
            // UnityContainerExtension, or this line throws.
            var extension = (UnityContainerExtension)Activator.CreateInstance(TypeResolver.ResolveType(TypeName));
            container.AddExtension(extension);
        }
    }
}
