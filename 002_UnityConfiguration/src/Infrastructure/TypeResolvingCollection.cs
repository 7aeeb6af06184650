/*
 * A list of configuration items that is itself an item. Configure hands the collection's own
 * resolver to every item, replacing any resolver the item had, then configures the items in list
 * order.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;

namespace UnityConfiguration.Infrastructure {
    /// <summary>
    /// Items that get this collection's resolver and are configured in order.
    /// </summary>
    public class TypeResolvingCollection<T> : List<T>, IResolvesTypes, IContainerConfigurationCommand
        where T : IResolvesTypes, IContainerConfigurationCommand {
        private UnityTypeResolver _TypeResolver;

        public UnityTypeResolver TypeResolver {
            get { return _TypeResolver; }
            set { _TypeResolver = value; }
        }

        public void Configure(IUnityContainer container) {
            foreach (T item in this) {
                // Set before each item's Configure, because the item resolves its type names
                // during that call.
                item.TypeResolver = TypeResolver;
                item.Configure(container);
            }
        }
    }
}
