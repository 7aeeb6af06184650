/*
 * Registration tests that run through UnityType, TypeInjection and Constructor. The helper
 * Configure registers one type, with an optional constructor, into a container that already holds
 * the strings first and second under the names a and b. The tests cover a mapping that yields a
 * new object on each resolve, constructor dependencies and arrays, open generic types with generic
 * parameters and arrays, Array refusing a non-array parameter, and alias resolution.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using UnityConfiguration.Infrastructure;
using Xunit;

namespace UnityConfiguration.Tests
{
    public interface IService { }

    public class Service : IService { }

    public class Client
    {
        public readonly IService Service;
        public readonly string Text;
        public readonly string[] Texts;

        public Client(IService service, string text, string[] texts)
        {
            Service = service;
            Text = text;
            Texts = texts;
        }
    }

    /// <summary>
    /// Has two constructors, one taking T and one taking T[], so a generic parameter and a generic
    /// array each select a different one.
    /// </summary>
    public class Holder<T>
    {
        public readonly T Value;
        public readonly T[] Values;

        public Holder(T value) { Value = value; }

        public Holder(T[] values) { Values = values; }
    }

    /// <summary>
    /// Registration, values and type aliases, which both parts have: compiled against each part.
    /// </summary>
    public class RegistrationTests
    {
        /// <summary>
        /// Only the alias service is defined, standing for IService. Any other name goes to
        /// Type.GetType.
        /// </summary>
        private static readonly UnityTypeResolver Resolver = new UnityTypeResolver(new List<TypeAlias>
        {
            new TypeAlias { Alias = "service", Type = typeof(IService) }
        });

        private static IUnityContainer Configure(string typeName, string mapToName, params Parameter[] parameters)
        {
            var typeInjection = new TypeInjection();
            // A Constructor is added only when parameters are given; otherwise the TypeInjection
            // stays empty.
            if (parameters.Length > 0)
                typeInjection.Items.Add(new Constructor { Parameters = new List<Parameter>(parameters) });

            var unityType = new UnityType { TypeName = typeName, MapToName = mapToName, TypeResolver = Resolver };
            unityType.Items.Add(typeInjection);

            IUnityContainer container = new UnityContainer();
            // Registered before the type is configured, so Dependency values named a and b resolve
            // to "first" and "second".
            container.RegisterInstance(typeof(string), "a", "first");
            container.RegisterInstance(typeof(string), "b", "second");
            unityType.Configure(container);
            return container;
        }

        [Fact]
        public void MappedTypeResolvesNewObjectEachTime()
        {
            // The name service resolves through the alias to IService, which is mapped to Service.
            var container = Configure("service", typeof(Service).AssemblyQualifiedName);

            var first = container.Resolve<IService>(null);
            Assert.IsType<Service>(first);
            Assert.NotSame(first, container.Resolve<IService>(null));
        }

        [Fact]
        public void ConstructorInjectsDependenciesAndArray()
        {
            // The first parameter depends on IService by alias. The second takes the string named
            // b, "second". The array takes a then b, giving "first", "second" in element order.
            var container = Configure(typeof(Client).AssemblyQualifiedName, null,
                new Parameter { TypeName = "service", Value = new Dependency { TypeName = "service" } },
                new Parameter { TypeName = "System.String", Value = new Dependency { Name = "b" } },
                new Parameter
                {
                    TypeName = "System.String[]",
                    Value = new Array { Elements = new IValue[] { new Dependency { Name = "a" }, new Dependency { Name = "b" } } }
                });
            // IService needs a registration of its own here, because the helper registered only
            // Client.
            container.RegisterType(typeof(IService), typeof(Service), null, new TransientLifetimeManager());

            var client = container.Resolve<Client>(null);
            Assert.IsType<Service>(client.Service);
            Assert.Equal("second", client.Text);
            Assert.Equal(new[] { "first", "second" }, client.Texts);
        }

        [Fact]
        public void GenericTypeTakesGenericParameterAndGenericArray()
        {
            // With a GenericParameterName and a Dependency, the helper builds a GenericParameter
            // named T that carries the dependency's name a, so Holder<string> receives "first".
            var container = Configure(typeof(Holder<>).AssemblyQualifiedName, null,
                new Parameter { GenericParameterName = "T", Value = new Dependency { Name = "a" } });
            Assert.Equal("first", container.Resolve<Holder<string>>(null).Value);

            // An Array with a generic parameter name becomes a generic array whose elements keep
            // their order, b then a. The T[] constructor therefore gets "second", "first".
            container = Configure(typeof(Holder<>).AssemblyQualifiedName, null,
                new Parameter
                {
                    GenericParameterName = "T",
                    Value = new Array { Elements = new IValue[] { new Dependency { Name = "b" }, new Dependency { Name = "a" } } }
                });
            Assert.Equal(new[] { "second", "first" }, container.Resolve<Holder<string>>(null).Values);
        }

        [Fact]
        public void ArrayRefusesNonArrayParameter()
        {
            // Array checks the parameter type, and the message names that type by its short name,
            // String.
            var exception = Assert.Throws<InvalidOperationException>(() => new Array().CreateParameterValue(typeof(string)));
            Assert.Equal("The parameter type String is not an array type.", exception.Message);
        }

        [Fact]
        public void ResolverResolvesAliasesAndTypeNames()
        {
            Assert.Equal(typeof(IService), Resolver.ResolveType("service"));
            Assert.Equal(typeof(int), Resolver.ResolveType("System.Int32"));
            Assert.Throws<TypeLoadException>(() => Resolver.ResolveType("No.Such.Type"));
            // ToString joins the alias and the type name with a comma, giving "s,System.String".
            Assert.Equal("s,System.String", new TypeAlias { Alias = "s", Type = typeof(string) }.ToString());
        }
    }
}
