// Stand-in for the Simio API (Simio is the host program and is not rebuilt): only what CallMatlab uses.
using System;
using System.Drawing;

namespace SimioAPI
{
    /// <summary>
    /// Only FirstExit is defined here, while Simio's ExitType also has AlternateExit.
    /// </summary>
    public enum ExitType { FirstExit }

    public interface IExecutionInformation
    {
        void TraceInformation(string message);
    }

    public interface IStepExecutionContext
    {
        IExecutionInformation ExecutionInformation { get; }
    }
}

namespace SimioAPI.Extensions
{
    public interface IPropertyDefinition
    {
        string DisplayName { get; set; }
        string Description { get; set; }
        bool Required { get; set; }
    }

    public interface IPropertyDefinitions
    {
        IPropertyDefinition AddStringProperty(string name, string defaultValue);
    }

    public interface IPropertyReader
    {
        string GetStringValue(IStepExecutionContext context);
    }

    public interface IPropertyReaders
    {
        IPropertyReader GetProperty(string name);
    }

    public interface IStep
    {
        ExitType Execute(IStepExecutionContext context);
    }

    public interface IStepDefinition
    {
        void DefineSchema(IPropertyDefinitions schema);
        IStep CreateStep(IPropertyReaders properties);
        string Name { get; }
        string Description { get; }
        Image Icon { get; }
        Guid UniqueID { get; }
        int NumberOfExits { get; }
    }
}
