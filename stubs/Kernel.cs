// Stand-in of the host framework's kernel, element provider and services (see README.md).
using System.Collections.Generic;
using DD.SysDev.Architecture;
using KernelInterfaces.Architecture;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;

namespace KernelInterfaces.Architecture
{
    public enum UserLevel { User, Expert }

    public interface IKernel
    {
        string DomainId { get; }
        ElementsProvider ElementsProvider { get; }
        ServicesManager ServicesManager { get; }
        UserLevel UserLevel { get; }
    }

    public class Kernel : IKernel
    {
        public Kernel(string domainId, UserLevel userLevel)
        {
            DomainId = domainId;
            UserLevel = userLevel;
            ElementsProvider = new ElementsProvider();
            ServicesManager = new ServicesManager();
        }

        public string DomainId { get; private set; }
        public ElementsProvider ElementsProvider { get; private set; }
        public ServicesManager ServicesManager { get; private set; }
        public UserLevel UserLevel { get; private set; }
    }

    /// <summary>Elements by id; a path "brick id|element path" reaches inside a parameter brick.</summary>
    public class ElementsProvider
    {
        private readonly Dictionary<string, object> elements = new Dictionary<string, object>();

        public void Add(string id, object element)
        {
            elements[id] = element;
        }

        public object GetElement(string path)
        {
            int bar = path.IndexOf('|');
            object element;
            elements.TryGetValue(bar < 0 ? path : path.Substring(0, bar), out element);
            if (bar < 0 || bar == path.Length - 1 || element == null)
                return element;
            ParametersManagerBrick brick = element as ParametersManagerBrick;
            return brick == null ? null : brick.GetElement(path.Substring(bar + 1));
        }

        public T GetElement<T>(string path) where T : class
        {
            return GetElement(path) as T;
        }

        /// <summary>Sets the attribute at a full path, creating its parameter brick as needed.</summary>
        public void SetValue(string fullPath, string value)
        {
            int bar = fullPath.IndexOf('|');
            string brickId = fullPath.Substring(0, bar);
            ParametersManagerBrick brick = GetElement<ParametersManagerBrick>(brickId);
            if (brick == null)
                Add(brickId, brick = new ParametersManagerBrick());
            brick.SetValue(fullPath.Substring(bar + 1), value);
        }
    }

    /// <summary>Serves the tab services, keeping each tab's last visibility and enabled state.</summary>
    public class ServicesManager
    {
        public readonly Dictionary<string, bool> TabVisible = new Dictionary<string, bool>();
        public readonly Dictionary<string, bool> TabEnabled = new Dictionary<string, bool>();

        public object ExecuteInternalService(string id, object[] args)
        {
            string tab = args[0] + "/" + args[1];
            if (id == "DeviceView.TabsPanel.ChangeVisibilityOfTab")
                TabVisible[tab] = (bool)args[2];
            else if (id == "DeviceView.TabsPanel.EnableTab")
                TabEnabled[tab] = (bool)args[2];
            return null;
        }
    }
}

namespace ArchitectureLayer.Architecture
{
    public static class ElementPath
    {
        public static IAttribute GetExistingAttribute(string fullPath, IKernel kernel)
        {
            return kernel.ElementsProvider.GetElement(fullPath) as IAttribute;
        }
    }
}
