/*
 * Checks that the converter on TypeAlias.Type turns an assembly qualified name into the type, and
 * turns the type back into the same name.
 */
using System.ComponentModel;
using Xunit;

namespace UnityConfiguration.Tests
{
    public class TypeAliasTests
    {
        [Fact]
        public void TypeConvertsFromAssemblyQualifiedName()
        {
            var converter = TypeDescriptor.GetProperties(typeof(TypeAlias))["Type"].Converter;

            Assert.Equal(typeof(Service), converter.ConvertFrom(typeof(Service).AssemblyQualifiedName));
            Assert.Equal(typeof(Service).AssemblyQualifiedName, converter.ConvertTo(typeof(Service), typeof(string)));
        }
    }
}
