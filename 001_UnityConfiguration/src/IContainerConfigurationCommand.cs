using Microsoft.Practices.Unity;

namespace UnityConfiguration
{
    /// <summary>
    /// Represents command that could be executed on the <see cref="IUnityContainer"/>
    /// during container initialization.
    /// </summary>
    public interface IContainerConfigurationCommand
    {
        /// <summary>
        /// Configure the <see cref="IUnityContainer"/>
        /// </summary>
        /// <param name="container">container that will be configured and used to resolve types if required.</param>
        void Configure(IUnityContainer container);
    }
}
