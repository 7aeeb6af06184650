using System.Windows.Markup;
using UnityConfiguration.Infrastructure;

namespace UnityConfiguration
{
    /// <summary>
    /// Parameter of a <see cref="Constructor"/>.
    /// </summary>
    [ContentProperty("Value")]
    public class Parameter
    {
        private string _TypeName;
        private string _GenericParameterName;
        private IValue _Value;

        /// <summary>
        /// Type name or alias of the parameter.
        /// </summary>
        public string TypeName
        {
            get { return _TypeName; }
            set { _TypeName = value; }
        }

        /// <summary>
        /// Name of the generic parameter that the parameter is typed by, for an open generic type.
        /// </summary>
        public string GenericParameterName
        {
            get { return _GenericParameterName; }
            set { _GenericParameterName = value; }
        }

        /// <summary>
        /// <see cref="Dependency"/> or <see cref="Array"/>; none means a dependency on the parameter's type.
        /// </summary>
        public IValue Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
    }
}
