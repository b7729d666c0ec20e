/*
 * Defines the CallMatlab step for Simio. It declares two required string properties, FunName and
 * FunAddress, which UserStep reads back by those exact names. For each step instance it builds a
 * UserStep from the property readers. It also reports the step's name, description, a null icon, a
 * fixed GUID and one exit.
 */
using System;
using System.Drawing;
using System.Linq;
using SimioAPI;
using SimioAPI.Extensions;

namespace CallMatlab
{
    class UserStepDefinition : IStepDefinition
    {
        #region IStepDefinition Members

        // Define Properties that will be shown in the UserControl part of the step's property
        public void DefineSchema(IPropertyDefinitions schema)
        {
            // These property names must match the strings passed to GetProperty in the UserStep
            // constructor, or the lookup there no longer finds them.
            var prop = schema.AddStringProperty("FunName", string.Empty);
            prop.DisplayName = "Func Name";
            prop.Description = "Matlab Function Name";
            prop.Required = true;

            prop = schema.AddStringProperty("FunAddress", string.Empty);
            prop.DisplayName = "Func Address";
            prop.Description = "Matlab Function Address";
            prop.Required = true;
        }

        public IStep CreateStep(IPropertyReaders properties)
        {
            return new UserStep(properties);
        }

        public string Name
        {
            get
            {
                return "CallMatlab";
            }
        }

        public string Description
        {
            get
            {
                return "Call Matlab Function";
            }
        }

        public System.Drawing.Image Icon
        {
            get
            {
                // A null icon means the step supplies no image of its own.
                return null;
            }
        }

        /// <summary>
        /// This returns the same static GUID on every call, so the step keeps one identity; a new
        /// Guid per call would not.
        /// </summary>
        public Guid UniqueID
        {
            get
            {
                return MY_ID;
            }
        }

        /// <summary>
        /// This count matches UserStep.Execute, which only ever returns ExitType.FirstExit.
        /// </summary>
        public int NumberOfExits
        {
            get
            {
                return 1;
            }
        }

        #endregion

        // A constant GUID for this step, we can generate one using the guidgen tool from Visual Studio Command Prompt
        static readonly Guid MY_ID = new Guid("{6ad13417-6808-4c41-9a26-cfaf18a8d472}");

    }
}
