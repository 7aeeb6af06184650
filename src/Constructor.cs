using System.Collections.Generic;
using System.Linq;
using System.Windows.Markup;
using Microsoft.Practices.Unity;
using UnityConfiguration.Infrastructure;

namespace UnityConfiguration
{
    /// <summary>
    /// Constructor injection: the constructor with the given <see cref="Parameters"/> is called.
    /// </summary>
    [ContentProperty("Parameters")]
    public class Constructor : Infrastructure.InjectionMember
    {
        private List<Parameter> _Parameters = new List<Parameter>();

        /// <summary>
        /// Parameters of the constructor, in order.
        /// </summary>
        public List<Parameter> Parameters
        {
            get { return _Parameters; }
            set { _Parameters = value; }
        }

        /// <summary>
        /// Creates an <see cref="InjectionConstructor"/> with one value per parameter.
        /// </summary>
        public override Microsoft.Practices.Unity.InjectionMember CreateInjectionMember()
        {
            var values = Parameters.Select(p => InjectionParameterValueHelper.CreateParameterValue(p.TypeName, p.GenericParameterName,
                                                                                                  (Infrastructure.InjectionParameterValue)p.Value,
                                                                                                  TypeResolver));

            return new InjectionConstructor(values.ToArray<object>());
        }
    }
}
