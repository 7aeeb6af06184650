namespace UnityConfiguration.Infrastructure
{
    /// <summary>
    /// Marks what markup may hold as an item of a <see cref="UnityType"/>.
    /// </summary>
    public interface ITypeItem
    {
    }
}
