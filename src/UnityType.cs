using System;
using System.Collections.Generic;
using System.Windows.Markup;
using Microsoft.Practices.Unity;
using UnityConfiguration.Infrastructure;

namespace UnityConfiguration
{
    /// <summary>
    /// Type registered in the <see cref="IUnityContainer"/>, configured by its <see cref="TypeConfiguration"/> items.
    /// </summary>
    [ContentProperty("Items")]
    public class UnityType : TypeResolvingObject, IContainerConfigurationCommand
    {
        private string _Name;
        private string _TypeName;
        private string _MapToName;
        private List<ITypeItem> _Items = new List<ITypeItem>();

        /// <summary>
        /// Name of the registration.
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// Type name or alias of the registered type.
        /// </summary>
        public string TypeName
        {
            get { return _TypeName; }
            set { _TypeName = value; }
        }

        /// <summary>
        /// Type name or alias of the type that <see cref="TypeName"/> is mapped to.
        /// </summary>
        public string MapToName
        {
            get { return _MapToName; }
            set { _MapToName = value; }
        }

        /// <summary>
        /// Registered type.
        /// </summary>
        public Type Type
        {
            get { return TypeResolver.ResolveType(TypeName); }
        }

        /// <summary>
        /// Type that <see cref="Type"/> is mapped to, or null when <see cref="MapToName"/> is empty.
        /// </summary>
        public Type MapTo
        {
            get { return string.IsNullOrEmpty(MapToName) ? null : TypeResolver.ResolveType(MapToName); }
        }

        /// <summary>
        /// Items that configure the type.
        /// </summary>
        public List<ITypeItem> Items
        {
            get { return _Items; }
            set { _Items = value; }
        }

        /// <summary>
        /// See <see cref="IContainerConfigurationCommand.Configure"/>
        /// </summary>
        /// <param name="container">container that will be configured.</param>
        public void Configure(IUnityContainer container)
        {
            foreach (TypeConfiguration typeConfiguration in Items)
            {
                typeConfiguration.Parent = this;
                typeConfiguration.TypeResolver = TypeResolver;
                typeConfiguration.Configure(container);
            }
        }
    }
}
