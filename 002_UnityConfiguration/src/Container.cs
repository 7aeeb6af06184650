using System.Collections.Generic;
using System.Windows.Markup;
using Microsoft.Practices.Unity;
using UnityConfiguration.Infrastructure;

namespace UnityConfiguration {
    /// <summary>
    /// Root of the markup: type aliases and the items that configure the container.
    /// </summary>
    [ContentProperty("Items")]
    public class Container : IContainerConfigurationCommand {
        private List<TypeAlias> _TypeAliases = new List<TypeAlias>();
        private List<IContainerItem> _Items = new List<IContainerItem>();

        public List<TypeAlias> TypeAliases {
            get { return _TypeAliases; }
            set { _TypeAliases = value; }
        }

        public List<IContainerItem> Items {
            get { return _Items; }
            set { _Items = value; }
        }

        /// <summary>
        /// One resolver made from TypeAliases is handed to each item; the items are configured in order.
        /// </summary>
        public void Configure(IUnityContainer container) {
            var typeResolver = new UnityTypeResolver(TypeAliases);

            foreach (var item in Items) {
                item.TypeResolver = typeResolver;
                item.Configure(container);
            }
        }
    }
}
