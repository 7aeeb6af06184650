using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityConfiguration.Infrastructure
{
    /// <summary>
    /// Resolves type names and <see cref="TypeAlias">type aliases</see> to types.
    /// </summary>
    public class UnityTypeResolver
    {
        private readonly List<TypeAlias> _TypeAliases;

        /// <summary>
        /// Creates new instance of the class <see cref="UnityTypeResolver"/>
        /// </summary>
        /// <param name="typeAliases">aliases that names may refer to</param>
        public UnityTypeResolver(IEnumerable<TypeAlias> typeAliases)
        {
            _TypeAliases = typeAliases.ToList();
        }

        /// <summary>
        /// Returns the type of the alias <paramref name="name"/>, else the type of that name;
        /// an unknown name throws.
        /// </summary>
        public Type ResolveType(string name)
        {
            var typeAlias = _TypeAliases.FirstOrDefault(a => a.Alias == name);

            if (typeAlias != null)
                return typeAlias.Type;

            return Type.GetType(name, true);
        }
    }
}
