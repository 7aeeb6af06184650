namespace UnityConfiguration.Infrastructure
{
    /// <summary>
    /// Marks what markup may hold as the value of a parameter or of an array element.
    /// </summary>
    public interface IValue
    {
    }
}
