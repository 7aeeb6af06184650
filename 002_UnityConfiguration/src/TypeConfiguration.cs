/*
 * Abstract base for per-type configuration commands. It holds the items written as child content,
 * the owning UnityType in Parent and an extension type name, and leaves applying them to a
 * container to subclasses.
 */
using System.Collections.Generic;
using System.Windows.Markup;
using Microsoft.Practices.Unity;
using UnityConfiguration.Infrastructure;

namespace UnityConfiguration {
    [ContentProperty("Items")]
    public abstract class TypeConfiguration : TypeResolvingObject, IContainerConfigurationCommand {
        private UnityType _Parent;
        private List<ITypeConfigurationItem> _Items;
        private string _ExtensionType;

        public List<ITypeConfigurationItem> Items {
            get { return _Items; }
            set { _Items = value; }
        }

        internal UnityType Parent {
            get { return _Parent; }
            set { _Parent = value; }
        }

        public string ExtensionType {
            get { return _ExtensionType; }
            set { _ExtensionType = value; }
        }

        public TypeConfiguration() {
            Items = new List<ITypeConfigurationItem>();
        }

        /// <summary>
        /// Does nothing by default; subclasses such as TypeInjection override it.
        /// </summary>
        public virtual void Configure(IUnityContainer container) {}
    }
}
