/*
 * Example program: loads container.xaml from the application's base directory as a Container,
 * configures a new Unity container with it, then resolves IGreeter and prints the greeter's class
 * name and greeting. Greet joins the salutation text and the name, so a name of World gives
 * "Hello, World!".
 */
using System;
using System.IO;
using System.Xaml;
using Microsoft.Practices.Unity;

namespace UnityConfiguration.Example
{
    public interface IGreeter
    {
        string Greet();
    }

    public class Salutation
    {
        public string Text
        {
            get { return "Hello"; }
        }
    }

    public class Greeter : IGreeter
    {
        private readonly Salutation _Salutation;
        private readonly string _Name;

        public Greeter(Salutation salutation, string name)
        {
            _Salutation = salutation;
            _Name = name;
        }

        public string Greet()
        {
            return _Salutation.Text + ", " + _Name + "!";
        }
    }

    /// <summary>
    /// Loads container.xaml, configures a container with it and resolves the greeter it maps.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var configuration = (Container)XamlServices.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "container.xaml"));
            IUnityContainer container = new UnityContainer();
            configuration.Configure(container);

            // A null name asks for the unnamed registration of IGreeter.
            var greeter = container.Resolve<IGreeter>(null);
            Console.WriteLine(greeter.GetType().Name + ": " + greeter.Greet());
        }
    }
}
