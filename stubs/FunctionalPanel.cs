// Stand-in for the host framework: the base panel that the host loads, with its linker.
using System.Windows.Forms;
using KernelInterfaces.Architecture;

namespace GUILibraryInterfaces.Common.PropertyModel
{
    /// <summary>
    /// Operation that a property statement applies to its attribute.
    /// </summary>
    public enum OperationValue
    {
        None
    }

    /// <summary>
    /// A panel property bound to a model attribute by its name and type.
    /// </summary>
    public class PropertyStatement
    {
        /// <summary>
        /// Gets or sets the name of the attribute.
        /// </summary>
        public string AttributeName { get; set; }

        /// <summary>
        /// Gets or sets the type of the attribute.
        /// </summary>
        public string AttributeType { get; set; }

        /// <summary>
        /// Gets or sets the operation applied to the attribute.
        /// </summary>
        public OperationValue Operation { get; set; }
    }
}

namespace GUILibraryInterfaces.FunctionalPanel
{
    using GUILibraryInterfaces.Common.PropertyModel;

    /// <summary>
    /// Base of the panels that the host loads: it keeps the kernel and links the panel to the model.
    /// </summary>
    public class FunctionalPanel : UserControl
    {
        /// <summary>
        /// Kernel given by the host.
        /// </summary>
        protected IKernel kernel;

        /// <summary>
        /// Gets the linker that hands linked values to NotificationLinkedDataHasChanged.
        /// </summary>
        public global::Linker.Architecture.Linker Linker { get; private set; }

        /// <summary>
        /// Gets the back color statement.
        /// </summary>
        public PropertyStatement PSBackColor { get; } = new PropertyStatement();

        /// <summary>
        /// Gets the visibility statement.
        /// </summary>
        public PropertyStatement PSVisible { get; } = new PropertyStatement();

        /// <summary>
        /// Gets the widget identifier statement.
        /// </summary>
        public PropertyStatement PSWidgetIdentifer { get; } = new PropertyStatement();

        /// <summary>
        /// Keeps the kernel and gives the panel its linker.
        /// </summary>
        public virtual void SetKernel(IKernel kernel)
        {
            this.kernel = kernel;
            Linker = new global::Linker.Architecture.Linker(kernel.ElementsProvider, NotificationLinkedDataHasChanged);
        }

        /// <summary>
        /// Builds the layout of the panel for the given context.
        /// </summary>
        public virtual void BuildLayout(string context)
        {
        }

        /// <summary>
        /// Called when the host closes the panel.
        /// </summary>
        public virtual void Unload()
        {
        }

        /// <summary>
        /// Receives the value of a linked model element, with the key it was registered under.
        /// </summary>
        public virtual void NotificationLinkedDataHasChanged(object objectId, object newValue)
        {
        }
    }
}
