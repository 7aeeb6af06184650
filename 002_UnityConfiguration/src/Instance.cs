using System;
using System.ComponentModel;
using Microsoft.Practices.Unity;
using UnityConfiguration.Infrastructure;

namespace UnityConfiguration {
    /// <summary>
    /// Instance registered in the container, its text value converted to its type.
    /// </summary>
    public class Instance : TypeResolvingObject, IContainerConfigurationCommand {
        private string _Name;
        private string _TypeName;
        private string _Value;

        public string Name {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// Type name or alias; empty means System.String.
        /// </summary>
        public string TypeName {
            get { return _TypeName; }
            set { _TypeName = value; }
        }

        public string Value {
            get { return _Value; }
            set { _Value = value; }
        }

        public void Configure(IUnityContainer container) {
            Type type = String.IsNullOrEmpty(TypeName) ? typeof(string) : TypeResolver.ResolveType(TypeName);
            object value = TypeDescriptor.GetConverter(type).ConvertFromInvariantString(Value);
            container.RegisterInstance(type, Name, value);
        }
    }
}
