namespace UnityConfiguration.Infrastructure
{
    /// <summary>
    /// Markup item of a <see cref="TypeInjection"/> that builds a <see cref="Microsoft.Practices.Unity.InjectionMember"/>.
    /// </summary>
    public abstract class InjectionMember : TypeResolvingObject, ITypeConfigurationItem
    {
        /// <summary>
        /// Creates the injection member that is registered with the type.
        /// </summary>
        public abstract Microsoft.Practices.Unity.InjectionMember CreateInjectionMember();
    }
}
