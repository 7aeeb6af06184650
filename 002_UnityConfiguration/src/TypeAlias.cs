/*
 * Pairs a short alias string with a Type.
 */
using System;
using System.Windows.Markup;

namespace UnityConfiguration {
    public class TypeAlias {
        private string _Alias;
        private Type _Type;

        public string Alias {
            get { return _Alias; }
            set { _Alias = value; }
        }

        public Type Type {
            get { return _Type; }
            set { _Type = value; }
        }

        public override string ToString() {
            // Prints the alias and the type's string form joined by a comma with no space.
            return string.Format("{0},{1}", Alias, Type);
        }
    }
}
