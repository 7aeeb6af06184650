/*
 * Typed collections of container items, built on TypeResolvingCollection, that together make up a
 * container's configuration.
 */
using System.Linq;
using UnityConfiguration.Infrastructure;
using System.Windows.Markup;

namespace UnityConfiguration {
    public class Types : TypeResolvingCollection<UnityType>, IContainerItem {
        public Types() { }

        /// <summary>
        /// Looks an entry up by Name; it yields null when none matches, and SingleOrDefault throws
        /// when two entries share the name.
        /// </summary>
        public UnityType this[string name] {
            get { return this.SingleOrDefault(t => t.Name == name); }
        }
    }

    public class Extensions : TypeResolvingCollection<Extension>, IContainerItem { }

    public class ExtensionConfig : TypeResolvingCollection<ExtensionConfiguration>, IContainerItem {
        public ExtensionConfig() { }

        public ExtensionConfiguration this[string name] {
            get { return this.SingleOrDefault(ec => ec.Name == name); }
        }
    }

    public class Instances : TypeResolvingCollection<Instance>, IContainerItem { }
}
