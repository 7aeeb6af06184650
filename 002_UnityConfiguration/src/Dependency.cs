/*
 * Describes a dependency that Unity resolves from the container, optionally under a registration
 * name and as an explicit type.
 */
using System;
using System.Windows.Markup;
using Microsoft.Practices.Unity;
using UnityConfiguration.Infrastructure;
using InjectionParameterValue = UnityConfiguration.Infrastructure.InjectionParameterValue;

namespace UnityConfiguration {
    public class Dependency : InjectionParameterValue, IValue {
        private string _Name;
        private string _TypeName;

        public string Name {
            get { return _Name; }
            set { _Name = value; }
        }

        public string TypeName {
            get { return _TypeName; }
            set { _TypeName = value; }
        }

        public override Microsoft.Practices.Unity.InjectionParameterValue CreateParameterValue(Type targetType) {
            // An empty or missing TypeName falls back to the injection target's own type;
            // otherwise the name goes through TypeResolver.
            Type parameterType = String.IsNullOrEmpty(TypeName) ? targetType : TypeResolver.ResolveType(TypeName);
            return new ResolvedParameter(parameterType, Name);
        }
    }
}
