namespace UnityConfiguration.Infrastructure {
    /// <summary>
    /// What the markup of a <see cref="Container"/> holds: items that resolve types and configure the container.
    /// </summary>
    public interface IContainerItem : IResolvesTypes, IContainerConfigurationCommand {
    }
}
