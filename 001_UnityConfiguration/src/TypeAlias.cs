using System;
using System.ComponentModel;
using UnityConfiguration.Converters;

namespace UnityConfiguration
{
    /// <summary>
    /// Represents type alias that could be used to resolve types and registered in the <see cref="UnityConfiguration"/>
    /// </summary>
    public class TypeAlias
    {
        private string _Alias;
        private Type _Type;

        /// <summary>
        /// Alias of the type that could be registered in <see cref="UnityConfiguration"/> configuration section.
        /// </summary>
        public string Alias
        {
            get { return _Alias; }
            set { _Alias = value; }
        }

        /// <summary>
        /// Assembly qualified name of type that in case to use in the <see cref="UnityType"/>.
        /// </summary>
        [DefaultValue(null)]
        [TypeConverter(typeof(AssemblyQualifiedTypeNameConverter))]
        public Type Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Produces "alias,type", e.g. "logger,MyApp.Logger"; a null Type leaves the part after
            // the comma empty.
            return string.Format("{0},{1}", Alias, Type);
        }
    }
}
