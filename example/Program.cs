// Does the host's part, as Simio would: loads the CallMatlab step, sets its properties from the
// command line in schema order, and runs it once.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SimioAPI;
using SimioAPI.Extensions;

namespace Example
{
    public static class Program
    {
        /// <summary>
        /// Returns 1 without running the step when a required property is still empty after the
        /// arguments are applied, otherwise 0 once the step has run; the tests call it directly.
        /// </summary>
        public static int Main(string[] args)
        {
            // Single throws unless exactly one type in the CallMatlab assembly implements
            // IStepDefinition, and CreateInstance needs that type to have a public parameterless
            // constructor.
            var type = Assembly.Load("CallMatlab").GetTypes().Single(t => typeof(IStepDefinition).IsAssignableFrom(t));
            var definition = (IStepDefinition)Activator.CreateInstance(type);
            Console.WriteLine($"{definition.Name}: {definition.Description}");

            var host = new Host();
            // DefineSchema adds properties to host.Properties in the order the step declares them,
            // and that order decides which argument goes to which property.
            definition.DefineSchema(host);
            for (var i = 0; i < host.Properties.Count; i++)
            {
                var property = host.Properties[i];
                // Arguments beyond the property count are ignored, and a property with no argument
                // keeps the default from AddStringProperty; with two properties and one argument,
                // the first is overwritten and the second keeps its default.
                if (i < args.Length)
                    property.Value = args[i];
                Console.WriteLine($"{property.DisplayName} ({property.Description}): {property.Value}");
            }

            // Null and empty both count as missing, and only the first missing property is
            // reported.
            var missing = host.Properties.FirstOrDefault(p => p.Required && string.IsNullOrEmpty(p.Value));
            if (missing != null)
            {
                Console.WriteLine($"{missing.DisplayName} is required; the step is not run.");
                return 1;
            }

            // The same Host object is passed as the property readers to CreateStep and as the
            // execution context to Execute.
            Console.WriteLine($"Exit: {definition.CreateStep(host).Execute(host)}");
            return 0;
        }
    }

    /// <summary>
    /// Host serves both schema definition and execution, so the Property objects Main fills are the
    /// ones the step reads.
    /// </summary>
    class Host : IPropertyDefinitions, IPropertyReaders, IStepExecutionContext, IExecutionInformation
    {
        public readonly List<Property> Properties = new List<Property>();

        public IPropertyDefinition AddStringProperty(string name, string defaultValue)
        {
            var property = new Property { Name = name, Value = defaultValue };
            Properties.Add(property);
            return property;
        }

        public IPropertyReader GetProperty(string name)
        {
            // Single throws if no property has this name or if the name was added twice.
            return Properties.Single(p => p.Name == name);
        }

        public IExecutionInformation ExecutionInformation => this;

        public void TraceInformation(string message)
        {
            Console.WriteLine(message);
        }
    }

    class Property : IPropertyDefinition, IPropertyReader
    {
        public string Name;
        public string Value;
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public bool Required { get; set; }

        /// <summary>
        /// The context is ignored, so this returns whatever value Main last assigned.
        /// </summary>
        public string GetStringValue(IStepExecutionContext context)
        {
            return Value;
        }
    }
}
