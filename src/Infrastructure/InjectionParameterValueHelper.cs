namespace UnityConfiguration.Infrastructure
{
    /// <summary>
    /// Builds the parameter value of a markup value for a parameter type or a generic parameter.
    /// </summary>
    internal static class InjectionParameterValueHelper
    {
        /// <summary>
        /// With no <paramref name="genericParameterName"/>, <paramref name="value"/> (a <see cref="Dependency"/>
        /// when there is none) is built for the type <paramref name="typeName"/>; else an <see cref="Array"/>
        /// gives its generic array and any other value a generic parameter.
        /// </summary>
        public static Microsoft.Practices.Unity.InjectionParameterValue CreateParameterValue(string typeName, string genericParameterName,
                                                                                            InjectionParameterValue value, UnityTypeResolver typeResolver)
        {
            if (string.IsNullOrEmpty(genericParameterName))
            {
                var parameterValue = value ?? new Dependency();
                parameterValue.TypeResolver = typeResolver;
                return parameterValue.CreateParameterValue(typeResolver.ResolveType(typeName));
            }

            var array = value as Array;

            if (array != null)
            {
                array.TypeResolver = typeResolver;
                return array.CreateParameterValue(genericParameterName);
            }

            var dependency = value as Dependency;
            return new Microsoft.Practices.Unity.GenericParameter(genericParameterName, dependency == null ? null : dependency.Name);
        }
    }
}
