// Stand-in for torneTec.CmnEcuConfigBaseServices, SystemDesk's ECU-configuration base library, which is only
// available inside SystemDesk: the container and parameter types that the typed configuration interfaces build on,
// one working implementation behind every configuration interface, and the host's message output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace torneTec.CmnEcuConfigBaseServices
{
    /// <summary>
    /// A container of an ECU configuration.
    /// </summary>
    public interface IModuleContainer
    {
        /// <summary>
        /// Gets or sets the short name of the container.
        /// </summary>
        string ShortName { get; set; }
    }

    /// <summary>
    /// A module of an ECU configuration: its top-level container.
    /// </summary>
    public interface IModule : IModuleContainer
    {
    }

    /// <summary>
    /// The sub-containers of one kind that a container holds.
    /// </summary>
    public interface IContainers<T> : IEnumerable<T> where T : IModuleContainer
    {
        /// <summary>
        /// Creates a new sub-container with the given short name and adds it.
        /// </summary>
        T Add(string shortName);

        /// <summary>
        /// Removes all sub-containers.
        /// </summary>
        void Clear();
    }

    /// <summary>
    /// The values of a parameter or reference that may hold several.
    /// </summary>
    public interface IParameters<T> : ICollection<T>
    {
    }

    /// <summary>
    /// How the messages of a plug-in are reported.
    /// </summary>
    public enum PluginMessageMode
    {
        /// <summary>Shown to the user.</summary>
        Interactive,
        /// <summary>Not shown.</summary>
        Silent
    }

    /// <summary>
    /// The definition that a configuration interface stands for.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface)]
    public sealed class DefinitionRefAttribute : Attribute
    {
        public DefinitionRefAttribute(string definitionRef)
        {
            DefinitionRef = definitionRef;
        }

        public string DefinitionRef { get; }
    }

    /// <summary>
    /// The definition that the definition of a configuration interface refines.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface)]
    public sealed class RefinedDefinitionRefAttribute : Attribute
    {
        public RefinedDefinitionRefAttribute(string refinedDefinitionRef)
        {
            RefinedDefinitionRef = refinedDefinitionRef;
        }

        public string RefinedDefinitionRef { get; }
    }

    /// <summary>
    /// The host's message output; the console stands in for SystemDesk's message window.
    /// </summary>
    public static class PluginMessages
    {
        /// <summary>
        /// Shows the message when it is reported interactively.
        /// </summary>
        public static void Report(string message, PluginMessageMode messageMode)
        {
            if (messageMode == PluginMessageMode.Interactive)
            {
                Console.WriteLine(message);
            }
        }
    }

    /// <summary>
    /// Creates the modules of an ECU configuration.
    /// </summary>
    public static class ModuleFactory
    {
        /// <summary>
        /// Creates an empty module of the given configuration interface.
        /// </summary>
        public static T CreateModule<T>(string shortName) where T : IModule
        {
            return (T)ContainerProxy.Create(typeof(T), shortName);
        }
    }

    /// <summary>
    /// Implements any configuration interface: stores the values of its properties and creates its sub-containers
    /// and parameter lists when they are first read.
    /// </summary>
    internal class ContainerProxy : DispatchProxy
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        internal static object Create(Type containerType, string shortName)
        {
            object container = DispatchProxy.Create(containerType, typeof(ContainerProxy));
            ((IModuleContainer)container).ShortName = shortName;
            return container;
        }

        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            string property = targetMethod.Name.Substring("get_".Length);
            if (targetMethod.Name.StartsWith("set_"))
            {
                values[property] = args[0];
                return null;
            }
            if (!values.TryGetValue(property, out object value))
            {
                value = NewValue(targetMethod.ReturnType, property);
                values[property] = value;
            }
            return value;
        }

        private static object NewValue(Type type, string property)
        {
            Type definition = type.IsGenericType ? type.GetGenericTypeDefinition() : null;
            if (definition == typeof(IContainers<>))
            {
                return Activator.CreateInstance(typeof(Containers<>).MakeGenericType(type.GetGenericArguments()));
            }
            if (definition == typeof(IParameters<>))
            {
                return Activator.CreateInstance(typeof(Parameters<>).MakeGenericType(type.GetGenericArguments()));
            }
            if (typeof(IModuleContainer).IsAssignableFrom(type))
            {
                return Create(type, property);
            }
            return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
        }
    }

    internal class Containers<T> : IContainers<T> where T : IModuleContainer
    {
        private readonly List<T> items = new List<T>();

        public T Add(string shortName)
        {
            T item = (T)ContainerProxy.Create(typeof(T), shortName);
            items.Add(item);
            return item;
        }

        public void Clear()
        {
            items.Clear();
        }

        public IEnumerator<T> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    internal class Parameters<T> : List<T>, IParameters<T>
    {
    }
}
