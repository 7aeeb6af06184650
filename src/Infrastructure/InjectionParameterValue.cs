using System;

namespace UnityConfiguration.Infrastructure
{
    /// <summary>
    /// Markup value that builds a <see cref="Microsoft.Practices.Unity.InjectionParameterValue"/>.
    /// </summary>
    public abstract class InjectionParameterValue : TypeResolvingObject
    {
        /// <summary>
        /// Create parameter value for the passed target type
        /// </summary>
        /// <param name="targetType">type that is target of parameter value</param>
        public abstract Microsoft.Practices.Unity.InjectionParameterValue CreateParameterValue(Type targetType);
    }
}
