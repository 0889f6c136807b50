// Stand-in for the host framework: the device bricks, the function manager of a device and
// the properties of model attributes.
using System;
using System.Collections;
using System.Collections.Generic;
using MTC.FunctionsManager.Functions;
using ParametersManager.Architecture;
using ParametersManager.Valorizations;

namespace DD.SysDev.Architecture
{
    /// <summary>
    /// A device of the project tree.
    /// </summary>
    public interface IDeviceBrick
    {
        /// <summary>
        /// Gets the parent device, or null for the root.
        /// </summary>
        IDeviceBrick ParentDevice { get; }
    }

    /// <summary>
    /// A device over its parameters manager and its function manager.
    /// </summary>
    public class DeviceBrick : IDeviceBrick
    {
        /// <summary>
        /// Parameters manager of the device.
        /// </summary>
        public ParametersManagerBrick parametersManager;

        /// <summary>
        /// Function manager of the device.
        /// </summary>
        public FunctionManager functionManager;

        /// <summary>
        /// Creates a device over the manager, under the parent device.
        /// </summary>
        public DeviceBrick(ParametersManagerBrick parametersManager, IDeviceBrick parentDevice)
        {
            this.parametersManager = parametersManager;
            functionManager = new FunctionManager();
            ParentDevice = parentDevice;
        }

        /// <summary>
        /// Gets the parameters manager of the device.
        /// </summary>
        public ParametersManagerBrick ParametersManager
        {
            get { return parametersManager; }
        }

        /// <summary>
        /// Gets the function manager of the device.
        /// </summary>
        public FunctionManager FunctionManager
        {
            get { return functionManager; }
        }

        /// <summary>
        /// Gets the parent device, or null for the root.
        /// </summary>
        public IDeviceBrick ParentDevice { get; }
    }
}

namespace DD.SysDev.ClassicProperties
{
    /// <summary>
    /// A property of a model attribute (PPT#name), such as its list of supported values.
    /// </summary>
    public class ClassicProperty : Valorization
    {
        /// <summary>
        /// Gets or sets the values of the property.
        /// </summary>
        public IList Values { get; set; }
    }
}

namespace MTC.FunctionsManager.Functions
{
    /// <summary>
    /// The function list of a device in the host: each call is written to standard output and
    /// kept in Calls.
    /// </summary>
    public class FunctionManager
    {
        /// <summary>
        /// Gets each call made, in the form "Name(argument, ...)".
        /// </summary>
        public IList<string> Calls { get; } = new List<string>();

        /// <summary>
        /// Changes a property of a function's state.
        /// </summary>
        public void ChangeFunctionState(string group, string function, string property, string value)
        {
            Record("ChangeFunctionState", group, function, property, value);
        }

        /// <summary>
        /// Enables the functions.
        /// </summary>
        public void EnableFunctions(string[] functions)
        {
            Record("EnableFunctions", functions);
        }

        /// <summary>
        /// Disables the functions.
        /// </summary>
        public void DisableFunctions(string[] functions)
        {
            Record("DisableFunctions", functions);
        }

        /// <summary>
        /// Shows a panel of the host in a dialog box with the given message.
        /// </summary>
        public void DisplayComplexDialogBoxNoBorder(string panel, string message)
        {
            Record("DisplayComplexDialogBoxNoBorder", panel, message);
        }

        private void Record(string name, params string[] args)
        {
            string call = name + "(" + string.Join(", ", args) + ")";
            Calls.Add(call);
            Console.WriteLine(call);
        }
    }
}
