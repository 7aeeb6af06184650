/*
 * Contract for objects that carry a UnityTypeResolver for turning type names into types.
 */
using UnityConfiguration.Infrastructure;

namespace UnityConfiguration {
    public interface IResolvesTypes {
        UnityTypeResolver TypeResolver { get; set; }
    }
}
