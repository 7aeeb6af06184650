/*
 * Tests of the collection items and the markup root. Types, Instances, Extensions and
 * ExtensionConfig each configure a real container, and the lookup by name is checked on Types and
 * ExtensionConfig. MarkerExtension and TextConfiguration register a string so that a test can see
 * they ran. The last test parses whole markup with XamlServices and resolves a Client built from
 * aliases, an instance and constructor parameters.
 */
using System;
using System.Xaml;
using Microsoft.Practices.Unity;
using UnityConfiguration.Infrastructure;
using Xunit;

namespace UnityConfiguration.Tests {
    public class MarkerExtension : UnityContainerExtension {
        protected override void Initialize() {
            // Runs when the extension is added and registers the string "added" under the name
            // marker, which ExtensionsAddsExtensionByAlias resolves.
            Unity.UnityContainerExtensions.RegisterInstance(Context.Container, typeof(string), "marker", "added");
        }
    }

    public class TextConfiguration : ExtensionConfiguration {
        public override void Configure(IUnityContainer container) {
            // Uses the configuration's own Name as the registration name, so the test can resolve
            // the value by it.
            container.RegisterInstance(typeof(string), Name, "configured");
        }
    }

    /// <summary>
    /// The container items and the Container root, which only part 002 has.
    /// </summary>
    public class ContainerTests {
        /// <summary>
        /// The alias marker lets Extension.TypeName name MarkerExtension without an assembly
        /// qualified name.
        /// </summary>
        private static readonly UnityTypeResolver Resolver = new UnityTypeResolver(new[] {
            new TypeAlias { Alias = "marker", Type = typeof(MarkerExtension) }
        });

        [Fact]
        public void TypesConfiguresEachTypeAndFindsByName() {
            var types = new Types { TypeResolver = Resolver };
            var service = new UnityType { Name = "s", TypeName = typeof(Service).AssemblyQualifiedName };
            // An empty TypeInjection is enough for Service to resolve under the name s afterwards.
            service.Items.Add(new TypeInjection());
            types.Add(service);
            IUnityContainer container = new UnityContainer();

            types.Configure(container);

            Assert.IsType<Service>(container.Resolve<Service>("s"));
            // The indexer finds an item by Name and returns null when none matches. Once two items
            // share a name, it throws InvalidOperationException.
            Assert.Same(service, types["s"]);
            Assert.Null(types["missing"]);
            types.Add(new UnityType { Name = "s" });
            Assert.Throws<InvalidOperationException>(() => types["s"]);
        }

        [Fact]
        public void InstancesRegistersConvertedValues() {
            // The first value, 42, is converted by the Int32 converter. The second Instance has no
            // TypeName, so it is registered as a string.
            var instances = new Instances {
                new Instance { Name = "n", TypeName = "System.Int32", Value = "42" },
                new Instance { Name = "t", Value = "text" }
            };
            // Set after the initializer, because Configure passes this resolver on to each
            // Instance.
            instances.TypeResolver = Resolver;
            IUnityContainer container = new UnityContainer();

            instances.Configure(container);

            Assert.Equal(42, container.Resolve<int>("n"));
            Assert.Equal("text", container.Resolve<string>("t"));
        }

        [Fact]
        public void ExtensionsAddsExtensionByAlias() {
            var extensions = new Extensions { new Extension { TypeName = "marker" } };
            extensions.TypeResolver = Resolver;
            IUnityContainer container = new UnityContainer();

            extensions.Configure(container);

            Assert.Equal("added", container.Resolve<string>("marker"));
        }

        [Fact]
        public void ExtensionConfigRunsEachConfigurationAndFindsByName() {
            var configuration = new TextConfiguration { Name = "x" };
            // No resolver is set here, since TextConfiguration never resolves a name.
            var extensionConfig = new ExtensionConfig { configuration };
            IUnityContainer container = new UnityContainer();

            extensionConfig.Configure(container);

            Assert.Equal("configured", container.Resolve<string>("x"));
            Assert.Same(configuration, extensionConfig["x"]);
            Assert.Null(extensionConfig["y"]);
        }

        [Fact]
        public void ContainerFromMarkupResolvesConfiguredObjects() {
            // The greeting Instance has no type and is registered as a string. The service alias
            // is mapped to Service through its assembly qualified name. Client gets three
            // constructor values: a dependency on the service alias, the string named greeting,
            // and an empty string array.
            var markup = @"<Container xmlns='clr-namespace:UnityConfiguration;assembly=UnityConfiguration'
    xmlns:t='clr-namespace:UnityConfiguration.Tests;assembly=UnityConfiguration002.Tests'
    xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml'>
  <Container.TypeAliases>
    <TypeAlias Alias='service' Type='{x:Type t:IService}' />
    <TypeAlias Alias='client' Type='{x:Type t:Client}' />
  </Container.TypeAliases>
  <Instances>
    <Instance Name='greeting' Value='hello' />
  </Instances>
  <Types>
    <UnityType TypeName='service' MapToName='" + typeof(Service).AssemblyQualifiedName + @"'>
      <TypeInjection />
    </UnityType>
    <UnityType TypeName='client'>
      <TypeInjection>
        <Constructor>
          <Parameter TypeName='service' />
          <Parameter TypeName='System.String'><Dependency Name='greeting' /></Parameter>
          <Parameter TypeName='System.String[]'><Array /></Parameter>
        </Constructor>
      </TypeInjection>
    </UnityType>
  </Types>
</Container>";
            var configuration = (Container)XamlServices.Parse(markup);
            IUnityContainer container = new UnityContainer();

            configuration.Configure(container);

            // A null name resolves the unnamed Client registration.
            var client = container.Resolve<Client>(null);
            Assert.IsType<Service>(client.Service);
            Assert.Equal("hello", client.Text);
            Assert.Empty(client.Texts);
        }
    }
}
