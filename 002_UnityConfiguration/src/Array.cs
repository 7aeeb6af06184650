/*
 * Turns a list of configured child values into a Unity array injection value. Each child goes
 * through InjectionParameterValueHelper with this object's TypeResolver. The target is either a
 * concrete array's element type or a generic parameter name, and the results are wrapped in the
 * matching Unity array parameter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Markup;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.Utility;
using UnityConfiguration.Infrastructure;
using UnityConfiguration.Properties;
using InjectionParameterValue = UnityConfiguration.Infrastructure.InjectionParameterValue;

namespace UnityConfiguration {
    /// <summary>
    /// Child elements written inside this element in XAML are assigned to Elements.
    /// </summary>
    [ContentProperty("Elements")]
    public class Array : InjectionParameterValue, IValue {
        private List<InjectionParameterValue> _Elements = new List<InjectionParameterValue>();

        public IEnumerable<IValue> Elements {
            get { return _Elements.Cast<IValue>(); }
            // Every assigned value must be an InjectionParameterValue or the cast throws when
            // ToList runs, and the assignment replaces the whole list.
            set { _Elements = value.Cast<InjectionParameterValue>().ToList(); }
        }

        public override Microsoft.Practices.Unity.InjectionParameterValue CreateParameterValue(Type targetType) {
            Guard.ArgumentNotNull(targetType, "targetType");

            // Only array types are accepted: for string[] the element type is string, while a
            // non-array such as List<string> throws.
            if (!targetType.IsArray) {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                    Resources.ParameterTypeIsNotArray, targetType.Name));
            }

            var type = targetType.GetElementType();
            var resolutionType = type.AssemblyQualifiedName;
            var values = new object[_Elements.Count];

            for (var i = 0; i < _Elements.Count; i++) {
                values[i] = InjectionParameterValueHelper.CreateParameterValue(resolutionType, null,
                    _Elements[i], TypeResolver);
            }
            return new ResolvedArrayParameter(type, values);
        }

        internal Microsoft.Practices.Unity.InjectionParameterValue CreateParameterValue(string genericParameterName) {
            var values = new object[_Elements.Count];

            for (var i = 0; i < _Elements.Count; i++) {
                values[i] = InjectionParameterValueHelper.CreateParameterValue(null, genericParameterName,
                    _Elements[i], TypeResolver);
            }
            return new GenericResolvedArrayParameter(genericParameterName, values);
        }
    }
}
