/*
 * Turns configured element values into a Unity array parameter: the element list fills from XAML
 * content via the Elements property, and each element is converted with the shared TypeResolver.
 * One overload targets a concrete array type and produces a ResolvedArrayParameter; the internal
 * overload targets a generic parameter name and produces a GenericResolvedArrayParameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Markup;
using UnityConfiguration.Infrastructure;
using UnityConfiguration.Properties;

namespace UnityConfiguration
{
    /// <summary>
    /// It represents unity injection parameter value
    /// and all descendant of this class will do all necessary
    /// operation to resolve type
    /// </summary>    
    [ContentProperty("Elements")]
    public class Array : InjectionParameterValue, IValue
    {
        /// <summary>
        /// Starts empty, so an unconfigured array yields a zero-length parameter rather than
        /// failing.
        /// </summary>
        private List<InjectionParameterValue> _Elements = new List<InjectionParameterValue>();

        /// <summary>
        /// Set of parameters
        /// </summary>
        public IEnumerable<IValue> Elements
        {
            get
            {
                return _Elements.Cast<IValue>();
            }
            set
            {
                // Every assigned element must derive from InjectionParameterValue, or the cast
                // throws InvalidCastException when ToList enumerates it.
                _Elements = value.Cast<InjectionParameterValue>().ToList();
            }
        }

        /// <summary>
        /// Create parameter value depending on passed target type
        /// </summary>
        /// <param name="targetType">type that is target of paramter value</param>
        /// <returns>new instance of <see cref="Microsoft.Practices.Unity.InjectionParameterValue"/></returns>
        public override Microsoft.Practices.Unity.InjectionParameterValue CreateParameterValue(System.Type targetType)
        {
            Microsoft.Practices.Unity.Utility.Guard.ArgumentNotNull(targetType, "targetType");            
            
            // Only array types are accepted; for example string[] passes, while int throws with
            // the resource message naming the type.
            if (!targetType.IsArray)
                throw new InvalidOperationException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
                                                                  Resources.ParameterTypeIsNotArray, targetType.Name));

            // For string[], elementType is string, and its assembly-qualified name guides each
            // element's conversion.
            var elementType = targetType.GetElementType();
            var assemblyQualifiedTypeName = elementType.AssemblyQualifiedName;

            var elements = new object[_Elements.Count];

            for (int i = 0; i < _Elements.Count; i++)
            {
                // Supplies the element type name and a null generic name; the internal overload
                // below does the reverse.
                elements[i] = InjectionParameterValueHelper.CreateParameterValue(assemblyQualifiedTypeName, null,
                                                                                 _Elements[i], TypeResolver);
            }

            return new Microsoft.Practices.Unity.ResolvedArrayParameter(elementType, elements);
        }

        internal Microsoft.Practices.Unity.InjectionParameterValue CreateParameterValue(string genericParameterName)
        {
            var elements = new object[_Elements.Count];

            for (int i = 0; i < _Elements.Count; i++)
            {
                elements[i] = InjectionParameterValueHelper.CreateParameterValue(null, genericParameterName,
                                                                               _Elements[i], TypeResolver);
            }

            // The elements still carry the generic name, so Unity can work out the concrete
            // element type when it resolves.
            return new Microsoft.Practices.Unity.GenericResolvedArrayParameter(genericParameterName, elements);
        }
    }
}
