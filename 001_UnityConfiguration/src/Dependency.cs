using UnityConfiguration.Infrastructure;
using UnityConfiguration.Properties;

namespace UnityConfiguration
{
    /// <summary>
    /// Unity dependency injection parameter value.
    /// </summary>
    public class Dependency : InjectionParameterValue, IValue
    {
        private string _Name;
        private string _TypeName;

        /// <summary>
        /// Name of the dependency.
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// Type of the dependency.
        /// </summary>
        public string TypeName
        {
            get { return _TypeName; }
            set { _TypeName = value; }
        }

        /// <summary>
        /// Creates new instance of the <see cref="Microsoft.Practices.Unity.InjectionParameterValue"/>.
        /// </summary>
        /// <param name="targetType">Type of the parameter</param>
        /// <returns></returns>
        public override Microsoft.Practices.Unity.InjectionParameterValue CreateParameterValue(System.Type targetType)
        {
            System.Type type;

            // An empty or missing TypeName falls back to the parameter's own type, so markup only
            // needs TypeName to resolve a different type than the one declared.
            if(string.IsNullOrEmpty(TypeName))
                type = targetType;
            else
                type = TypeResolver.ResolveType(TypeName);

            // Name may be null, in which case Unity resolves the default (unnamed) registration of
            // the type.
            return new Microsoft.Practices.Unity.ResolvedParameter(type, Name);
        }
    }
}
