// Stand-in for the host framework: the elements provider and the host's services, which
// write each call to standard output and keep it in Calls.
using System;
using System.Collections.Generic;

namespace ArchitectureLayer.Architecture
{
    /// <summary>
    /// Holds the elements of the project (parameters managers, device bricks) by identifier.
    /// </summary>
    public class ElementsProvider
    {
        private readonly Dictionary<string, object> elements = new Dictionary<string, object>();

        /// <summary>
        /// Adds or replaces the element under the identifier.
        /// </summary>
        public void AddElement(string id, object element)
        {
            elements[id] = element;
        }

        /// <summary>
        /// Gets the element of the identifier, or null when there is none of that type.
        /// </summary>
        public T GetElement<T>(string id) where T : class
        {
            elements.TryGetValue(id, out object element);
            return element as T;
        }

        /// <summary>
        /// Tells whether an element has the identifier.
        /// </summary>
        public bool ContainsElement(string id)
        {
            return elements.ContainsKey(id);
        }
    }
}

namespace ArchitectureLayer.Services
{
    /// <summary>
    /// Level of a notified error.
    /// </summary>
    public enum ErrorLevel
    {
        LOG_ONLY
    }

    /// <summary>
    /// The host's services, such as its tabs panel, and its error log.
    /// </summary>
    public class ServicesManager
    {
        /// <summary>
        /// Gets each call made, in the form "Name(argument, ...)".
        /// </summary>
        public IList<string> Calls { get; } = new List<string>();

        /// <summary>
        /// Runs an internal service of the host.
        /// </summary>
        public void ExecuteInternalService(string name, params object[] args)
        {
            Record(name + "(" + string.Join(", ", args) + ")");
        }

        /// <summary>
        /// Notifies an error to the host.
        /// </summary>
        public void NotifyError(ErrorLevel level, string message)
        {
            Record("NotifyError(" + level + ", " + message + ")");
        }

        private void Record(string call)
        {
            Calls.Add(call);
            Console.WriteLine(call);
        }
    }
}
