/*
 * Runs a MATLAB function from a Simio step. The constructor looks up the two property readers
 * once, and each Execute call reads the function name and folder for that run. It writes a trace
 * line, changes MATLAB's working folder with a quoted cd command, then runs the function name as a
 * command.
 */
using System;
using SimioAPI;
using SimioAPI.Extensions;
using MLApp;

namespace CallMatlab
{
    class UserStep : IStep
    {
        public UserStep(IPropertyReaders properties)
        {
            _props = properties;
            _FunctionNameProp = _props.GetProperty("FunName");
            _FolderAddressProp = _props.GetProperty("FunAddress");
        }

        #region IStep Members

        public ExitType Execute(IStepExecutionContext context)
        {
            var FunctionName = _FunctionNameProp.GetStringValue(context);
            var FolderAddress = _FolderAddressProp.GetStringValue(context);

            context.ExecutionInformation.TraceInformation($"The MATLAB Function ‘{FunctionName}’ located at ‘{FolderAddress}’ is triggered.");
            
            // Single quotes are doubled so the path stays one MATLAB string literal, so a'b
            // becomes cd 'a''b'; a null folder becomes cd ''.
            FolderAddress = "cd '" + (FolderAddress ?? string.Empty).Replace("'", "''") + "'";

            // A new MLApp automation object is created on every execution.
            var matlab = new MLApp.MLApp();
            matlab.Execute(FolderAddress);
            // This runs after the cd so that the function is looked up in that folder.
            matlab.Execute(FunctionName);

            // The step always leaves through its single exit.
            return ExitType.FirstExit;
        }
        #endregion

        private IPropertyReaders _props;
        private IPropertyReader _FunctionNameProp;
        private IPropertyReader _FolderAddressProp;

    }
}
