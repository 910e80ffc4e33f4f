// Stand-in of the host framework's panel base class and linker (see README.md).
using System.Collections.Generic;
using System.Windows.Forms;
using ArchitectureLayer.Architecture;
using GUILibraryInterfaces.Common.PropertyModel;
using KernelInterfaces.Architecture;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;

namespace GUILibraryInterfaces.Common.PropertyModel
{
    public enum OperationValue { BackColor }

    public class WidgetProperty
    {
        public string AttributeName { get; set; }
        public string AttributeType { get; set; }
        public OperationValue Operation { get; set; }
    }
}

namespace GUILibraryInterfaces.FunctionalPanel
{
    public class FunctionalPanel : UserControl
    {
        protected IKernel kernel;

        public FunctionalPanel()
        {
            PSBackColor = new WidgetProperty();
            PSVisible = new WidgetProperty();
            PSWidgetIdentifer = new WidgetProperty();
        }

        public WidgetProperty PSBackColor { get; private set; }
        public WidgetProperty PSVisible { get; private set; }
        public WidgetProperty PSWidgetIdentifer { get; private set; }
        public DataLinker Linker { get; private set; }

        public virtual void SetKernel(IKernel kernel)
        {
            this.kernel = kernel;
            Linker = new DataLinker(this, kernel);
        }

        public virtual void BuildLayout(string context)
        {
        }

        public virtual void Unload()
        {
        }

        public virtual void NotificationLinkedDataHasChanged(object id, object value)
        {
        }
    }

    /// <summary>Reports a linked attribute's value to the panel at registration and on each change.</summary>
    public class DataLinker
    {
        private readonly FunctionalPanel panel;
        private readonly IKernel kernel;
        private readonly Dictionary<object, KeyValuePair<IAttribute, IAttributeValueChangedHandler>> links
            = new Dictionary<object, KeyValuePair<IAttribute, IAttributeValueChangedHandler>>();

        public DataLinker(FunctionalPanel panel, IKernel kernel)
        {
            this.panel = panel;
            this.kernel = kernel;
        }

        public void RegisterLink(object id, string fullPath)
        {
            UnRegisterLink(id);
            IAttribute attribute = ElementPath.GetExistingAttribute(fullPath, kernel);
            if (attribute == null)
                return;
            IAttributeValueChangedHandler handler = delegate(object sender, IAttribute changed)
            {
                panel.NotificationLinkedDataHasChanged(id, changed.AsString());
            };
            attribute.ValueChanged += handler;
            links[id] = new KeyValuePair<IAttribute, IAttributeValueChangedHandler>(attribute, handler);
            panel.NotificationLinkedDataHasChanged(id, attribute.AsString());
        }

        public void UnRegisterLink(object id)
        {
            KeyValuePair<IAttribute, IAttributeValueChangedHandler> link;
            if (links.TryGetValue(id, out link))
            {
                link.Key.ValueChanged -= link.Value;
                links.Remove(id);
            }
        }
    }
}
