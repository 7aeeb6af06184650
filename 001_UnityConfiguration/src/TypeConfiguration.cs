using System.Collections.Generic;
using System.Windows.Markup;
using Microsoft.Practices.Unity;
using UnityConfiguration.Infrastructure;

namespace UnityConfiguration
{
    /// <summary>
    /// Base class for <see cref="TypeInjection"/>, <see cref="TypeMethod"/> and <see cref="TypeProperty"/> syntax.
    /// </summary>
    [ContentProperty("Items")]
    public abstract class TypeConfiguration : TypeResolvingObject, IContainerConfigurationCommand
    {
        private UnityType _Parent;
        /// <summary>
        /// Holds the child markup items; subclasses cast them to their own item kind, so mixed item
        /// kinds fail only when configured.
        /// </summary>
        private List<ITypeConfigurationItem> _Items;
        private string _ExtensionType;

        /// <summary>
        /// Collection of <see cref="InjectionMember"/> that will be created during <see cref="Configure"/> method.
        /// </summary>
        public List<ITypeConfigurationItem> Items
        {
            get { return _Items; }
            set { _Items = value; }
        }

        /// <summary>
        /// Set by the owning UnityType; Configure in subclasses reads its Type, MapTo and Name, so
        /// it must be assigned before Configure runs.
        /// </summary>
        internal UnityType Parent
        {
            get { return _Parent; }
            set { _Parent = value; }
        }

        /// <summary>
        /// Type of a custom container extension to configure the container
        /// </summary>
        public string ExtensionType
        {
            get { return _ExtensionType; }
            set { _ExtensionType = value; }
        }

        /// <summary>
        /// Creates new instance of the class <see cref="TypeConfiguration"/>
        /// </summary>
        public TypeConfiguration()
        {
            // Initialised here so markup can add content items without first creating the list.
            Items = new List<ITypeConfigurationItem>();
        }

        /// <summary>
        /// See <see cref="IContainerConfigurationCommand.Configure"/>
        /// </summary>
        /// <param name="container">container that will be configured and used to resolve types if required.</param>
        public virtual void Configure(IUnityContainer container)
        {
        }
    }
}
