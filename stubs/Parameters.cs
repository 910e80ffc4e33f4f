// Stand-in of the host framework's parameter bricks and attributes (see README.md).
using System.Collections.Generic;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;

namespace ParametersManager.Valorizations
{
    public delegate void IAttributeValueChangedHandler(object sender, IAttribute attribute);
}

namespace ParametersManager.Valorizations.Attributes
{
    public interface IAttribute
    {
        event IAttributeValueChangedHandler ValueChanged;
        string AsString();
        bool AsBoolean();
        void ChangeFromString(object sender, string text);
    }

    public class StringAttribute : IAttribute
    {
        private string value;

        public StringAttribute(string value)
        {
            this.value = value;
        }

        public event IAttributeValueChangedHandler ValueChanged;

        public string AsString()
        {
            return value;
        }

        public bool AsBoolean()
        {
            bool result;
            return bool.TryParse(value, out result) && result;
        }

        public void ChangeFromString(object sender, string text)
        {
            if (text == value)
                return;
            value = text;
            if (ValueChanged != null)
                ValueChanged(sender, this);
        }
    }
}

namespace ParametersManager.Architecture
{
    /// <summary>Attributes by element path, "MDL#..|CFG#..|PRM#..|ATB#..".</summary>
    public class ParametersManagerBrick
    {
        private readonly Dictionary<string, IAttribute> attributes = new Dictionary<string, IAttribute>();

        public object GetElement(string elementPath)
        {
            IAttribute attribute;
            attributes.TryGetValue(elementPath, out attribute);
            return attribute;
        }

        public ElementNode GetModel(string name)
        {
            return new ElementNode(this, "MDL#" + name);
        }

        public void SetValue(string elementPath, string value)
        {
            IAttribute attribute = GetElement(elementPath) as IAttribute;
            if (attribute == null)
                attributes[elementPath] = new StringAttribute(value);
            else
                attribute.ChangeFromString(this, value);
        }
    }

    /// <summary>A model, configuration or parameter: a step of the path inside its brick.</summary>
    public class ElementNode
    {
        private readonly ParametersManagerBrick brick;
        private readonly string path;

        public ElementNode(ParametersManagerBrick brick, string path)
        {
            this.brick = brick;
            this.path = path;
        }

        public ElementNode GetConfiguration(string name)
        {
            return new ElementNode(brick, path + "|CFG#" + name);
        }

        public ElementNode GetSubConfiguration(string name)
        {
            return GetConfiguration(name);
        }

        public ElementNode GetParameter(string name)
        {
            return new ElementNode(brick, path + "|PRM#" + name);
        }

        public IAttribute GetAttribute(string name)
        {
            return brick.GetElement(path + "|ATB#" + name) as IAttribute;
        }
    }
}
