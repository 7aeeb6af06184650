/*
 * Contract for an object that applies its configuration to a Unity container.
 */
using Microsoft.Practices.Unity;

namespace UnityConfiguration {
    public interface IContainerConfigurationCommand {
        void Configure(IUnityContainer container);
    }
}
