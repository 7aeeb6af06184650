using UnityConfiguration.Infrastructure;

namespace UnityConfiguration
{
    /// <summary>
    /// Represent ability to resole types by alias
    /// </summary>
    public interface IResolvesTypes
    {
        /// <summary>
        /// Type resolver for resolving nested <see cref="TypeAlias"/> and <see cref="InjectionMember"/>.
        /// </summary>
        UnityTypeResolver TypeResolver { get; set; }
    }
}
