namespace UnityConfiguration.Infrastructure
{
    /// <summary>
    /// Marks what markup may hold as an item of a <see cref="TypeConfiguration"/>.
    /// </summary>
    public interface ITypeConfigurationItem
    {
    }
}
