// Stand-in of the host framework's device bricks and function manager (see README.md).
using System.Collections.Generic;
using FunctionsManager.Architecture;
using ParametersManager.Architecture;

namespace FunctionsManager.Architecture
{
    /// <summary>Keeps each function's states and whether it is enabled.</summary>
    public class FunctionManager
    {
        public readonly Dictionary<string, string> States = new Dictionary<string, string>();
        public readonly Dictionary<string, bool> Enabled = new Dictionary<string, bool>();

        public void ChangeFunctionState(string group, string function, string state, string value)
        {
            States[group + "/" + function + "/" + state] = value;
        }

        public void EnableFunctions(string[] functions)
        {
            foreach (string function in functions)
                Enabled[function] = true;
        }

        public void DisableFunctions(string[] functions)
        {
            foreach (string function in functions)
                Enabled[function] = false;
        }
    }
}

namespace DD.SysDev.Architecture
{
    public class DeviceBrick
    {
        public readonly FunctionManager functionManager = new FunctionManager();

        public DeviceBrick(ParametersManagerBrick parametersManager)
        {
            ParametersManager = parametersManager;
        }

        public ParametersManagerBrick ParametersManager { get; private set; }

        public FunctionManager FunctionManager
        {
            get { return functionManager; }
        }
    }

    public class SystemDeviceBrick : DeviceBrick
    {
        public SystemDeviceBrick(ParametersManagerBrick parametersManager) : base(parametersManager)
        {
        }
    }
}
