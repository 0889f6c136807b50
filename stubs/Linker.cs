// Stand-in for the host framework: the linker that hands model values to a panel.
using System;
using System.Collections.Generic;
using ArchitectureLayer.Architecture;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;

namespace Linker.Architecture
{
    /// <summary>
    /// Links keys to model paths, "&lt;element id&gt;|&lt;path inside that parameters manager&gt;",
    /// and hands each key the current value at once and again on every change of its attribute.
    /// </summary>
    public class Linker
    {
        /// <summary>
        /// Marks a path to a property of an attribute.
        /// </summary>
        private const string PROPERTY_STEP = "|PPT#";

        private readonly ElementsProvider elementsProvider;

        private readonly Action<object, object> notify;

        private readonly Dictionary<object, KeyValuePair<IAttribute, IAttributeValueChangedHandler>> links =
            new Dictionary<object, KeyValuePair<IAttribute, IAttributeValueChangedHandler>>();

        /// <summary>
        /// Creates a linker over the given elements that notifies through the given callback.
        /// </summary>
        public Linker(ElementsProvider elementsProvider, Action<object, object> notify)
        {
            this.elementsProvider = elementsProvider;
            this.notify = notify;
        }

        /// <summary>
        /// Links the key to the path. A path whose attribute the model lacks links nothing.
        /// </summary>
        public void RegisterLink(object key, string path)
        {
            int separator = path.IndexOf('|');
            ParametersManagerBrick manager = elementsProvider.GetElement<ParametersManagerBrick>(path.Substring(0, separator));
            string innerPath = path.Substring(separator + 1);
            int property = innerPath.IndexOf(PROPERTY_STEP, StringComparison.Ordinal);
            IAttribute attribute = manager?.GetAttribute(property < 0 ? innerPath : innerPath.Substring(0, property));
            if (attribute == null)
            {
                return;
            }
            IAttributeValueChangedHandler handler = (sender, changed) =>
            {
                object element = manager.GetElement(innerPath);
                notify(key, element is IAttribute value ? value.AsObject() : element);
            };
            attribute.ValueChanged += handler;
            links[key] = new KeyValuePair<IAttribute, IAttributeValueChangedHandler>(attribute, handler);
            handler(this, attribute);
        }

        /// <summary>
        /// Removes the link of the key, if any.
        /// </summary>
        public void UnRegisterLink(object key)
        {
            if (links.TryGetValue(key, out KeyValuePair<IAttribute, IAttributeValueChangedHandler> link))
            {
                link.Key.ValueChanged -= link.Value;
                links.Remove(key);
            }
        }
    }
}
