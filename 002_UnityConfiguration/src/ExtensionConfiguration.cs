using Microsoft.Practices.Unity;
using UnityConfiguration.Infrastructure;

namespace UnityConfiguration {
    /// <summary>
    /// Configuration of a container extension. The caller derives it for an extension of its own.
    /// </summary>
    public abstract class ExtensionConfiguration : TypeResolvingObject, IContainerConfigurationCommand {
        private string _Name;

        public string Name {
            get { return _Name; }
            set { _Name = value; }
        }

        public abstract void Configure(IUnityContainer container);
    }
}
