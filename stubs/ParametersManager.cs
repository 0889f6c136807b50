// Stand-in for the host framework: the parameters managers, their model trees and the reader of
// the device model file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using ArchitectureLayer.Architecture;
using ParametersManager.Architecture;
using DD.SysDev.ClassicProperties;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Parameters;

namespace ParametersManager.Valorizations
{
    /// <summary>
    /// A step of a model tree (MDL#, CFG#, PRM#, ATB# or PPT#) with the steps below it.
    /// </summary>
    public class Valorization
    {
        private readonly Dictionary<string, Valorization> children = new Dictionary<string, Valorization>();

        /// <summary>
        /// Gets the child of the step, such as "CFG#RAM", or null.
        /// </summary>
        public Valorization GetChild(string step)
        {
            children.TryGetValue(step, out Valorization child);
            return child;
        }

        /// <summary>
        /// Adds the child under the step and returns it.
        /// </summary>
        public Valorization AddChild(string step, Valorization child)
        {
            children[step] = child;
            return child;
        }
    }

    /// <summary>
    /// A model (MDL#name) holding configurations.
    /// </summary>
    public class Model : Valorization
    {
        /// <summary>
        /// Gets the configuration of the name, or null.
        /// </summary>
        public IConfiguration GetConfiguration(string name)
        {
            return GetChild("CFG#" + name) as IConfiguration;
        }
    }
}

namespace ParametersManager.Valorizations.Configurations
{
    /// <summary>
    /// A configuration (CFG#name) holding configurations, parameters and attributes.
    /// </summary>
    public interface IConfiguration
    {
        /// <summary>
        /// Gets the sub-configuration of the name, or null.
        /// </summary>
        IConfiguration GetSubConfiguration(string name);

        /// <summary>
        /// Gets the parameter of the name, or null.
        /// </summary>
        IParameter GetParameter(string name);
    }

    /// <summary>
    /// A configuration of a model tree.
    /// </summary>
    public class Configuration : Valorization, IConfiguration
    {
        /// <inheritdoc/>
        public IConfiguration GetSubConfiguration(string name)
        {
            return GetChild("CFG#" + name) as IConfiguration;
        }

        /// <inheritdoc/>
        public IParameter GetParameter(string name)
        {
            return GetChild("PRM#" + name) as IParameter;
        }
    }
}

namespace ParametersManager.Valorizations.Parameters
{
    /// <summary>
    /// A parameter (PRM#name) holding attributes.
    /// </summary>
    public interface IParameter
    {
        /// <summary>
        /// Gets the attribute of the name, or null.
        /// </summary>
        IAttribute GetAttribute(string name);
    }

    /// <summary>
    /// A parameter of a model tree.
    /// </summary>
    public class Parameter : Valorization, IParameter
    {
        /// <inheritdoc/>
        public IAttribute GetAttribute(string name)
        {
            return GetChild("ATB#" + name) as IAttribute;
        }
    }
}

namespace ParametersManager.Valorizations.Attributes
{
    /// <summary>
    /// Handles the change of an attribute's value.
    /// </summary>
    public delegate void IAttributeValueChangedHandler(object sender, IAttribute attribute);

    /// <summary>
    /// An attribute (ATB#name) holding a typed value: a text or an int.
    /// </summary>
    public interface IAttribute
    {
        /// <summary>
        /// Raised on every change of the value.
        /// </summary>
        event IAttributeValueChangedHandler ValueChanged;

        /// <summary>
        /// Gets the identifier of the parameters manager that holds the attribute.
        /// </summary>
        string PMId { get; }

        /// <summary>
        /// Gets the path of the attribute inside its parameters manager.
        /// </summary>
        string Path { get; }

        /// <summary>
        /// Gets the value as a text.
        /// </summary>
        string AsString();

        /// <summary>
        /// Gets the value as a hexadecimal text: an int in hex, a text as it is.
        /// </summary>
        string AsHexString();

        /// <summary>
        /// Gets the value itself.
        /// </summary>
        object AsObject();

        /// <summary>
        /// Changes the value from a text, read as a decimal number when the value is an int.
        /// </summary>
        void ChangeFromString(object sender, string text);

        /// <summary>
        /// Changes the value from a text, read as a hexadecimal number when the value is an int.
        /// </summary>
        void ChangeFromHexString(object sender, string hex);

        /// <summary>
        /// Changes the value.
        /// </summary>
        void ChangeFrom(object sender, object value);
    }

    /// <summary>
    /// An attribute of a model tree. Each change is written to standard output as
    /// "&lt;element id&gt;|&lt;path&gt; = &lt;value&gt;".
    /// </summary>
    public class ModelAttribute : Valorization, IAttribute
    {
        private object value;

        /// <summary>
        /// Creates the attribute with its first value.
        /// </summary>
        public ModelAttribute(string pmId, string path, object value)
        {
            PMId = pmId;
            Path = path;
            this.value = value;
        }

        /// <inheritdoc/>
        public event IAttributeValueChangedHandler ValueChanged;

        /// <inheritdoc/>
        public string PMId { get; }

        /// <inheritdoc/>
        public string Path { get; }

        /// <inheritdoc/>
        public string AsString()
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty;
        }

        /// <inheritdoc/>
        public string AsHexString()
        {
            return value is int number ? number.ToString("x", CultureInfo.InvariantCulture) : AsString();
        }

        /// <inheritdoc/>
        public object AsObject()
        {
            return value;
        }

        /// <inheritdoc/>
        public void ChangeFromString(object sender, string text)
        {
            ChangeFrom(sender, value is int ? (object)int.Parse(text, CultureInfo.InvariantCulture) : text);
        }

        /// <inheritdoc/>
        public void ChangeFromHexString(object sender, string hex)
        {
            ChangeFrom(sender, value is int ? (object)int.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture) : hex);
        }

        /// <inheritdoc/>
        public void ChangeFrom(object sender, object value)
        {
            this.value = value;
            Console.WriteLine(PMId + "|" + Path + " = " + AsString());
            ValueChanged?.Invoke(sender, this);
        }
    }
}

namespace ParametersManager.Architecture
{
    /// <summary>
    /// A parameters manager: the models of one element, addressed by paths such as
    /// "MDL#DeviceParameters|CFG#RAM|PRM#SFTY|ATB#Value", optionally followed by "|PPT#SupportedValues".
    /// </summary>
    public class ParametersManagerBrick
    {
        private readonly Valorization root = new Valorization();

        /// <summary>
        /// Creates an empty parameters manager with its element identifier.
        /// </summary>
        public ParametersManagerBrick(string id)
        {
            Id = id;
        }

        /// <summary>
        /// Gets the element identifier of the manager.
        /// </summary>
        public string Id { get; }

        /// <summary>
        /// Gets the element of the path: a model, configuration, parameter or attribute, the
        /// values of a property, or null where the model has none.
        /// </summary>
        public object GetElement(string path)
        {
            Valorization element = root;
            foreach (string step in path.Split('|'))
            {
                element = element?.GetChild(step);
            }
            return element is ClassicProperty property ? property.Values : (object)element;
        }

        /// <summary>
        /// Gets the attribute of the path, or null.
        /// </summary>
        public IAttribute GetAttribute(string path)
        {
            return GetElement(path) as IAttribute;
        }

        /// <summary>
        /// Gets the model of the name, or null.
        /// </summary>
        public Model GetModel(string name)
        {
            return root.GetChild("MDL#" + name) as Model;
        }

        /// <summary>
        /// Sets the value of the path: an existing attribute changes (and tells its handlers), a
        /// missing one is created with the value, and a property takes the value as its list.
        /// </summary>
        public void Change(object sender, string path, object value)
        {
            string[] steps = path.Split('|');
            Valorization element = root;
            bool created = false;
            for (int i = 0; i < steps.Length; i++)
            {
                Valorization child = element.GetChild(steps[i]);
                created = child == null;
                element = child ?? element.AddChild(steps[i], Create(string.Join("|", steps, 0, i + 1), i == steps.Length - 1 ? value : null));
            }
            if (element is ClassicProperty property)
            {
                property.Values = (IList)value;
            }
            else if (!created)
            {
                (element as IAttribute)?.ChangeFrom(sender, value);
            }
        }

        /// <summary>
        /// Creates the element of the last step of the path.
        /// </summary>
        private Valorization Create(string path, object value)
        {
            switch (path.Substring(path.LastIndexOf('|') + 1, 4))
            {
                case "MDL#":
                    return new Model();
                case "CFG#":
                    return new Configuration();
                case "PRM#":
                    return new Parameter();
                case "PPT#":
                    return new ClassicProperty();
                default:
                    return new ModelAttribute(Id, path, value);
            }
        }
    }
}

namespace ParametersManager.Services
{
    /// <summary>
    /// Reads the device model file: one attribute a line, "&lt;element id&gt;|&lt;path&gt;=&lt;value&gt;",
    /// where "int:N" is an int and a path ending in a PPT# step takes a ";"-separated list.
    /// </summary>
    public static class ModelFile
    {
        /// <summary>
        /// Fills the elements with the parameters managers of the file.
        /// </summary>
        public static void Load(ElementsProvider elementsProvider, string modelFile)
        {
            foreach (string line in File.ReadAllLines(modelFile))
            {
                Apply(elementsProvider, null, line);
            }
        }

        /// <summary>
        /// Applies one line of the model file's form to the elements; a blank line is skipped.
        /// </summary>
        public static void Apply(ElementsProvider elementsProvider, object sender, string line)
        {
            if (string.IsNullOrWhiteSpace(line))
            {
                return;
            }
            int separator = line.IndexOf('|');
            int equal = line.IndexOf('=');
            string id = line.Substring(0, separator);
            string path = line.Substring(separator + 1, equal - separator - 1);
            string text = line.Substring(equal + 1);
            ParametersManagerBrick manager = elementsProvider.GetElement<ParametersManagerBrick>(id);
            if (manager == null)
            {
                manager = new ParametersManagerBrick(id);
                elementsProvider.AddElement(id, manager);
            }
            object value = text;
            if (path.Contains("|PPT#"))
            {
                value = new ArrayList(text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
            }
            else if (text.StartsWith("int:", StringComparison.Ordinal))
            {
                value = int.Parse(text.Substring(4), CultureInfo.InvariantCulture);
            }
            manager.Change(sender, path, value);
        }
    }
}
