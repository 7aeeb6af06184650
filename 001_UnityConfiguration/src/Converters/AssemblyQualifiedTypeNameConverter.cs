using System;
using System.ComponentModel;
using System.Globalization;

namespace UnityConfiguration.Converters
{
    /// <summary>
    /// Converts between the assembly qualified name of a type and the <see cref="Type"/>.
    /// </summary>
    public class AssemblyQualifiedTypeNameConverter : TypeConverter
    {
        /// <summary>
        /// A type converts from a string.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Returns the type of the assembly qualified name; an unknown name throws.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var typeName = value as string;

            if (typeName == null)
                return base.ConvertFrom(context, culture, value);

            return Type.GetType(typeName, true);
        }

        /// <summary>
        /// Returns the assembly qualified name of the type.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            var type = value as Type;

            if (destinationType == typeof(string) && type != null)
                return type.AssemblyQualifiedName;

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
