/*
 * Shows an ATV32 drive's identification in a five-row grid and a set of labels, and keeps some
 * drive parameters in step with it. SetKernel resolves model attributes and registers Linker links
 * from model paths to grid cells, labels and list ids. The Linker then feeds values to
 * NotificationLinkedDataHasChanged, which checks them against the supported lists, adds units and
 * maps the MPTS value to a motor reference read from an XML file. BuildLayout shows the device
 * name and copies it into eight PAN parameters, and OnLoad reads safety, CRC, EBHT and O1CT and
 * sets which tabs and functions are available. Unload removes the links and handlers.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Xml;
using System.Xml.XPath;
using System.Collections;
using GUILibraryInterfaces.FunctionalPanel;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ArchitectureLayer.Architecture;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations;
using Linker.Architecture;
using MTC.FunctionsManager.Functions;
using ATV32InformationTopologyPanel.Properties;
using System.IO;
using KernelInterfaces.Architecture;
using System.Collections.Generic;
using System.Xml.Schema;
using ParametersManager.Services;
using DD.SysDev.ClassicProperties;
using ArchitectureLayer.Services;

namespace ATV32InformationTopologyPanel
{
    using DD = DD.SysDev;

    /// <summary>
    /// Panel for the ATV32 Information Topology.
    /// </summary>
    public class ATV32InformationTopologyPanel : FunctionalPanel
    {
        #region Variables

        /// <summary>
        /// Constant path of the topology data provider.
        /// </summary>
        private const string TOPOLOGY_PROVIDER_PATH                         = "ATV32#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|";

        /// <summary>
        /// Constant path of the identification attribut of the current card 
        /// </summary>
        private const string PATH_CURRENT_DRIVE_IDENTIFICATION              = "ATV32#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|" +
                                                                               "MDL#Topology|" +
                                                                               "CFG#Drive_Current|" +
                                                                               "PRM#Drive_Identification|";
        
        /// <summary>
        /// Constant path for the supply voltage attribut of the identification.
        /// </summary>
        private const string SUPPLY_SELECTED_ITEM_VOLTAGE_PATH               = "ATV32#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|" +
                                                                               "MDL#Topology|" +
                                                                               "CFG#Drive_Current|" +
                                                                               "PRM#Drive_Identification|" +
                                                                               "ATB#Drive_Supply Voltage";

        /// <summary>
        /// Constant path for the nominal power attribut of the identification.
        /// </summary>
        private const string NOMINAL_POWER_SELECTED_ITEM_PATH               = "ATV32#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|" +
                                                                               "MDL#Topology|" +
                                                                               "CFG#Drive_Current|" +
                                                                               "PRM#Drive_Identification|" +
                                                                               "ATB#Drive_Nominal Power";

        /// <summary>
        /// Constant path for the nominal currrent attribut of the identification.
        /// </summary>
        private const string NOMINAL_CURRENT_SELECTED_ITEM_PATH             = "ATV32#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|" +
                                                                               "MDL#Topology|" +
                                                                               "CFG#Drive_Current|" +
                                                                               "PRM#Drive_Identification|" +
                                                                               "ATB#Drive_Nominal Current";

        /// <summary>
        /// Constant path for the max transient current attribut of the identification.
        /// </summary>
        private const string MAX_TRANSIENT_CURRENT_SELECTED_ITEM_PATH       = "ATV32#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|" +
                                                                               "MDL#Topology|" +
                                                                               "CFG#Drive_Current|" +
                                                                               "PRM#Drive_Identification|" +
                                                                               "ATB#Drive_Max Transient Current";

        /// <summary>
        /// Constant paht for the drive reference attribut of the identification.
        /// </summary>
        private const string REFERENCE_SELECTED_ITEM_PATH                   = "ATV32#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|" +
                                                                               "MDL#Topology|" +
                                                                               "CFG#Drive_Current|" +
                                                                               "PRM#Drive_Identification|" +
                                                                               "ATB#Drive_Reference";

        /// <summary>
        /// Constant path for the version attribut of the identification.
        /// </summary>
        private const string FIRMWARE_VERSION_SELECTED_ITEM_PATH            = "ATV32#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|" +
                                                                               "MDL#Topology|" +
                                                                               "CFG#Drive_Current|" +
                                                                               "PRM#Drive_Identification|" +
                                                                               "ATB#Drive_Displayed Version";

        /// <summary>
        /// Constant path of the drive serial number attribut of the identification.
        /// </summary>
        private const string ATTRIBUTE_DRIVE_SERIAL_NUMBER                  = "ATV32#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|" +
                                                                               "MDL#Topology|" +
                                                                               "CFG#Drive_Current|" +
                                                                               "PRM#Drive_Identification|" +
                                                                               "ATB#Drive_Product serial number";

        /// <summary>
        /// Constant path of the drive vendor name attribut of the identification.
        /// </summary>
        private const string ATTRIBUTE_DRIVE_VENDOR_NAME                    = "ATV32#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|" +
                                                                               "MDL#Topology|" +
                                                                               "CFG#Drive_Current|" +
                                                                               "PRM#Drive_Identification|" +
                                                                               "ATB#Drive_Vendor name";

        /// <summary>
        /// Constant path of the version attribut corresponding to the control board in the drive topology.
        /// </summary>
        private const string ATTRIBUTE_CONTROL_BOARD_VERSION                = "ATV32#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|" +
                                                                               "MDL#Topology|" +
                                                                               "CFG#Drive_Current|" +
                                                                               "PRM#Drive_Identification|" +
                                                                               "ATB#Drive_Internal Card 1 Info.Version";

        /// <summary>
        /// Constant path of the serial number attribut corresponding to the control board in the drive topology.
        /// </summary>
        private const string ATTRIBUTE_CONTROL_BOARD_SERIAL_NUMBER          = "ATV32#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|" +
                                                                               "MDL#Topology|" +
                                                                               "CFG#Drive_Current|" +
                                                                               "PRM#Drive_Identification|" +
                                                                               "ATB#Drive_Internal Card 1 Info.Serial number";

        /// <summary>
        /// Constant path of the version attribut corresponding to the power board in the drive topology.
        /// </summary>
        private const string ATTRIBUTE_POWER_BOARD_VERSION                  = "ATV32#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|" +
                                                                               "MDL#Topology|" +
                                                                               "CFG#Drive_Current|" +
                                                                               "PRM#Drive_Identification|" +
                                                                               "ATB#Drive_Internal Card 2 Info.Version";

        /// <summary>
        /// Constant path of the serial number attribut corresponding to the power board in the drive topology.
        /// </summary>
        private const string ATTRIBUTE_POWER_BOARD_SERIAL_NUMBER            = "ATV32#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|" +
                                                                               "MDL#Topology|" +
                                                                               "CFG#Drive_Current|" +
                                                                               "PRM#Drive_Identification|" +
                                                                               "ATB#Drive_Internal Card 2 Info.Serial number";

        /// <summary>
        /// Constant path for the FDT Software version.
        /// </summary>
        private const string SOFTWARE_VERSION                               = "ATV32#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|" +
                                                                               "MDL#Topology|" +
                                                                               "CFG#Drive_Current|" +
                                                                               "PRM#Drive_Identification|" +
                                                                               "ATB#Drive_Software Version";

        /// <summary>
        /// Constant path containing the drive references list .
        /// </summary>
        private const string PROPERTY_DEVICE_REFERENCES_LIST                = "ATV32#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|" +
                                                                               "MDL#Topology|" +
                                                                               "CFG#Drive_Current|" +
                                                                               "PRM#Drive_Identification|" +
                                                                               "ATB#Drive_Reference|" +
                                                                               "PPT#SupportedValues";

        /// <summary>
        /// Constant path containing the firmware versions list.
        /// </summary>
        private const string PROPERTY_FIRMWARE_VERSION_LIST                 = "ATV32#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|" +
                                                                               "MDL#Topology|" +
                                                                               "CFG#Drive_Current|" +
                                                                               "PRM#Drive_Identification|" +
                                                                               "ATB#Drive_Displayed Version|" +
                                                                               "PPT#SupportedValues";

        /// <summary>
        /// List containing the drive references supported.
        /// </summary>
        private ArrayList deviceReferencesList;

        /// <summary>
        /// List containing the drive firmware versions.
        /// </summary>
        private ArrayList deviceVersionsList;

        /// <summary>
        /// Fdt software displayed TopologyInformation
        /// </summary>
        private string softwareVersion;

        /// <summary>
        /// Value of MPTS param.
        /// </summary>
        private const string MPTSValue                                      = "MPTSValue";

        /// <summary>
        /// Path of the MPTS attribute.
        /// </summary>
        private const string MPTSValueAttributePath                         = "MDL#Environment|" + 
                                                                               "CFG#MotorReferenceMapping|"  + 
                                                                               "PRM#MPTS|" + 
                                                                               "ATB#value";

        /// <summary>
        /// Path of the MotorReferenceName attribute.
        /// </summary>
        private const string MPTSReferenceNamePath                          = "MDL#Environment|" + 
                                                                               "CFG#MotorReferenceMapping|"  +
                                                                               "PRM#MPTS|" + 
                                                                               "ATB#ReferenceName";

        /// <summary>
        /// Constant path containing the optional boards supported.
        /// </summary>
        private const string PROPERTY_OPTION_BOARD_NAME_ITEMS_PATH          = "ATV32#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|" +
                                                                               "MDL#Topology|" +
                                                                               "CFG#ATV32OB_Current|" +
                                                                               "PRM#ATV32OB_Identification|" +
                                                                               "ATB#ATV32OB_Name|" +
                                                                               "PPT#SupportedValues";

        /// <summary>
        /// Constant path of the current option board name attribute.
        /// </summary>
        private const string OPTION_BOARD_NAME_SELECTED_ITEM_PATH           = "ATV32#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|" +
                                                                               "MDL#Topology|" +
                                                                               "CFG#ATV32OB_Current|" +
                                                                               "PRM#ATV32OB_Identification|" +
                                                                               "ATB#ATV32OB_Name";

        /// <summary>
        /// Constant path of the current option board vendor name attribute.
        /// </summary>
        private const string OPTION_BOARD_VENDOR_NAME_PATH                  = "ATV32#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|" +
                                                                               "MDL#Topology|" +
                                                                               "CFG#ATV32OB_Current|" +
                                                                               "PRM#ATV32OB_Identification|" +
                                                                               "ATB#ATV32OB_Vendor name";

        /// <summary>
        /// Constant path of the current option board Reference attribute.
        /// </summary>
        private const string OPTION_BOARD_REFERENCE_SELECTED_ITEM_PATH      = "ATV32#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|" +
                                                                               "MDL#Topology|" +
                                                                               "CFG#ATV32OB_Current|" +
                                                                               "PRM#ATV32OB_Identification|" +
                                                                               "ATB#ATV32OB_Reference";

        /// <summary>
        /// Constant path of the version attribut corresponding to the Option board in the drive topology.
        /// </summary>
        private const string ATTRIBUTE_OPTION_BOARD_VERSION                 = "ATV32#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|" +
                                                                               "MDL#Topology|" +
                                                                               "CFG#Drive_Current|" +
                                                                               "PRM#Drive_Identification|" +
                                                                               "ATB#Drive_Option Board.Version";

        /// <summary>
        /// Constant path of the serial number attribut corresponding to the option board in the drive topology.
        /// </summary>
        private const string ATTRIBUTE_OPTION_BOARD_SERIAL_NUMBER           = "ATV32#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|" +
                                                                               "MDL#Topology|" +
                                                                               "CFG#Drive_Current|" +
                                                                               "PRM#Drive_Identification|" +
                                                                               "ATB#Drive_Option Board.Serial Number";

        /// <summary>
        /// Constant value of no option board is connected to the device.
        /// </summary>
        private const string OPTION_BOARD_NONE                              = "None";

        /// <summary>
        /// List containing the option boards supported.
        /// </summary>
        private ArrayList optionBoardList;

        /// <summary>
        /// Model path of the encoder board name in the ATV32EB_Current configuration. The encoder
        /// board paths below follow the same Topology layout as the option board ones, with ATV32EB
        /// in place of ATV32OB.
        /// </summary>
        private const string ENCODER_BOARD_NAME_SELECTED_ITEM_PATH = "ATV32#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|" +
                                                                               "MDL#Topology|" +
                                                                               "CFG#ATV32EB_Current|" +
                                                                               "PRM#ATV32EB_Identification|" +
                                                                               "ATB#ATV32EB_Name";

        /// <summary>
        /// Constant path of the current Encoder board vendor name attribute.
        /// </summary>
        private const string ENCODER_BOARD_VENDOR_NAME_PATH = "ATV32#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|" +
                                                                               "MDL#Topology|" +
                                                                               "CFG#ATV32EB_Current|" +
                                                                               "PRM#ATV32EB_Identification|" +
                                                                               "ATB#ATV32EB_Vendor name";

        /// <summary>
        /// Constant path of the current Encoder board Reference attribute.
        /// </summary>
        private const string ENCODER_BOARD_REFERENCE_SELECTED_ITEM_PATH = "ATV32#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|" +
                                                                               "MDL#Topology|" +
                                                                               "CFG#ATV32EB_Current|" +
                                                                               "PRM#ATV32EB_Identification|" +
                                                                               "ATB#ATV32EB_Reference";

        /// <summary>
        /// Constant path of the safety status path attribut
        /// </summary>
        public const string SAFETYSTATUS_ICONPATH_ATTRIBUT_PATH             = "MDL#Environment|" +
                                                                              "CFG#DTMSynchroBar|" +
                                                                              "PRM#Right_Area|" +
                                                                              "ATB#icon.Path";


        /// <summary>
        /// Constant value of no Encoder board is connected to the device.
        /// </summary>
        private const string ENCODER_BOARD_NONE = "None";

        /// <summary>
        /// List containing the Encoder boards supported.
        /// </summary>
        private ArrayList encoderBoardList;

        /// <summary>
        /// Constant path of the Safety status of the drive topology .
        /// </summary>
        private const string SAFETY_STATUS_ATTRIBUTE_PATH = "ATV32#DEV#Drive#DeviceModule.CD.ParameterModel" + "|" +
                                       "MDL#DeviceParameters" + "|" +
                                       "CFG#RAM" + "|" +
                                       "PRM#SFTY" + "|" +
                                       "ATB#Value";

        /// <summary>
        /// Path of the safety state attribute inside the drive parameters manager.
        /// </summary>
        private const string safetyStateAttributePath = "MDL#DeviceParameters" + "|" +
                                       "CFG#RAM" + "|" +
                                       "PRM#SFTY" + "|" +
                                       "ATB#Value";

        /// <summary>
        /// Constant path of the encoder board attribute.
        /// </summary>
        private const string ENCODERBOARD_ATTRIBUTE_PATH = "ATV32#DEV#Drive#DeviceModule.CD.ParameterModel" + "|" +
                                           "MDL#DeviceParameters" + "|" +
                                           "CFG#RAM" + "|" +
                                           "PRM#EBHT" + "|" +
                                           "ATB#Value";

        /// <summary>
        /// Constant path of the CRC1 attribute.
        /// </summary>
        private const string CRC1_ATTRIBUTE_PATH = "ATV32#DEV#Drive#DeviceModule.CD.ParameterModel" + "|" +
                                           "MDL#DeviceParameters" + "|" +
                                           "CFG#RAM" + "|" +
                                           "PRM#SCRC" + "|" +
                                           "ATB#Value";

        /// <summary>
        /// Path of the CRC1 attribute inside the drive parameters manager.
        /// </summary>
        private const string crc1AttributePath = "MDL#DeviceParameters" + "|" +
                                           "CFG#RAM" + "|" +
                                           "PRM#SCRC" + "|" +
                                           "ATB#Value";

        /// <summary>
        /// Path of the EBHT attribute inside the drive parameters manager.
        /// </summary>
        private const string ebhtAttributePath = "MDL#DeviceParameters" + "|" +
                                           "CFG#RAM" + "|" +
                                           "PRM#EBHT" + "|" +
                                           "ATB#Value";

        /// <summary>
        /// Path of the O1CT attribute inside the drive parameters manager.
        /// </summary>
        private const string o1ctAttributePath = "MDL#DeviceParameters" + "|" +
                                           "CFG#RAM" + "|" +
                                           "PRM#O1CT" + "|" +
                                           "ATB#Value";

        /// <summary>
        /// Path of the device name attribute.
        /// </summary>
        private const string deviceNamePath = "MDL#Environment|" +
                                              "CFG#ProjectInformation|" +
                                              "ATB#DeviceName";

        /// <summary>
        /// Path of the device tag attribute.
        /// </summary>
        private const string deviceNameTagPath = "MDL#Environment|" +
                                                 "CFG#ProjectInformation|" +
                                                 "ATB#DtmTag";

        /// <summary>
        /// Identifier of the drive device brick.
        /// </summary>
        public const string ATV32DeviceBrickId = "ATV32#DEV#Drive#DeviceModule.DD.Device";

        /// <summary>
        /// Path of the IsPS3Fdt attribute under the applicative states. Like the other
        /// MDL#Environment paths, it is relative to the environment parameters manager rather than
        /// prefixed with a manager id.
        /// </summary>
        private const string isPS3FDTPath = "MDL#Environment|" +
                                            "CFG#States|" +
                                            "CFG#ApplicativeStates|" +
                                            "ATB#IsPS3Fdt";

        #endregion Variables

        /// <summary>
        /// Relative path of the ControlParameters attribute. UpdateDeviceName reads it, and when
        /// its string is not empty it shows the DtmTag attribute instead of the project device
        /// name.
        /// </summary>
        readonly string controlParametersPath = "MDL#Environment|" +
                                               "CFG#States|" +
                                               "CFG#ApplicativeStates|" +
                                               "ATB#ControlParameters";

        ///Attribute Control Parameters which is used to update the device name.
        private IAttribute controlParamAttrib = null;

        /// <summary>
        /// Text of the caption label in front of the device name, exposed read-only to callers
        /// outside the panel.
        /// </summary>
        public string DeviceName
        {
            get { return lblDeviceName.Text; }
        }

        /// <summary>
        /// The device name currently displayed. It is also the text that UpdatePANParameters
        /// encodes into the PAN parameters.
        /// </summary>
        public string DeviceNameValue
        {
            get { return lblDeviceNameValue.Text; }
        }
        #region Attributes

        /// <summary>
        /// Two entries filled by ExtractFileToIsoLatedStorage in GetMotorReference. The first is
        /// read back as the extracted configuration path, and the second is what Unload passes to
        /// DeleteIsolatedStorageFile before it sets the array to null.
        /// </summary>
        string[] tempFileInformation = new string[2];

        private List<string> supportedsafetyFwList = new List<string>() { "V1.8IEXX"
            ,"V2.1IEXX" ,"V2.3IEXX","V2.5IEXX","V2.7IEXX"};

        /// <summary>
        /// Attribut giving the Mptsvalue
        /// </summary>
        private IAttribute MPTSValueAttribute;

        /// <summary>
        /// Attribut giving the Mptsvalue
        /// </summary>
        private IAttribute MPTSReferenceNameAttribute;

        /// <summary>
        /// Attribut giving access to the current selected reference value.
        /// </summary>
        private IAttribute driveReferenceAttribute;

        /// <summary>
        /// Attribut giving access to the currently selected firmware version.
        /// </summary>
        private IAttribute driveVersionAttribute;

        /// <summary>
        /// Attribut which is used to get the device sync value.
        /// </summary>
        private IAttribute syncValueAttribute;

        /// <summary>
        /// Attribute holding the current option board name.
        /// </summary>
        private IAttribute optionBoardNameAttribute = null;

        /// <summary>
        /// Attribute holding the Drive_EBHT value of the new topology.
        /// </summary>
        private IAttribute driveEBHTAttribute = null;

        /// <summary>
        /// Attribute holding the current option board reference.
        /// </summary>
        private IAttribute optionBoardReferenceAttribute = null;
        /// <summary>
        /// Environment parameters manager found in BuildLayout. UpdateDeviceName and Unload look up
        /// the device name attributes through it, so it stays null until BuildLayout has run.
        /// </summary>
        private ParametersManagerBrick envPM = null;

        /// <summary>
        /// Name attribute of the tool identification. BuildLayout reads it once to decide whether
        /// the oscilloscope is hidden, and later changes are not watched.
        /// </summary>
        private IAttribute _identifyToolName;

        #endregion Attributes


        #region Handlers

        /// <summary>
        /// Syncronized value
        /// </summary>
        private const string sychronizedValuePath = "MDL#Environment|" +
                                                    "CFG#States|" +
                                                    "CFG#ApplicativeStates|" +
                                                    "PRM#ConnexionStatus|" +
                                                    "ATB#value";
        #endregion Handlers
        /// <summary>
        /// Attribut for ebht value
        /// </summary>
        private IAttribute ebhtAttribute;
        /// <summary>
        /// attribute of o1Table
        /// </summary>
        private IAttribute o1CtAttribute;

        /// <summary>
        /// Attribut for crc value
        /// </summary>
        private IAttribute crc1Attribute;

        /// <summary>
        /// To check if encoder board has changed.
        /// </summary>
        private int encoderValueChanged;

        #region Constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ATV32InformationTopologyPanel()
        {
            // Required designer variable.
            InitializeComponent();

            #region DataGridView initialization

            // Set the right number of rows
            dataGridViewStructure.Rows.Add(5);

            // Row headers contents
            dataGridViewStructure.Rows[0].Cells[0].Value    = Resources.DeviceRowHeader;
            // Row 1, the control board, links only its serial number (column 2) and version
            // (column 3), so its reference and vendor cells stay empty.
            dataGridViewStructure.Rows[1].Cells[0].Value    = Resources.ControlBoardHeader;
            // Row 2, the power board, likewise links only its serial number and version.
            dataGridViewStructure.Rows[2].Cells[0].Value    = Resources.PowerBoardHeader;
            // Column 0 of this row is linked to the option board name, so this header stays only
            // until the first name arrives. A name of "None" puts it back.
            dataGridViewStructure.Rows[3].Cells[0].Value    = Resources.OptionBoardHeader;
            // Row 4 has no direct cell link. Its value cell is written by the MPTS branch of
            // NotificationLinkedDataHasChanged, using GetMotorReference.
            dataGridViewStructure.Rows[4].Cells[0].Value    = Resources.MotorReferenceHeader;
            // Initial motor reference text, shown until an integer MPTS value is notified.
            // GetMotorReference also returns this resource whenever it finds no match.
            dataGridViewStructure.Rows[4].Cells[1].Value    = Resources.NoneMotorReference;

            // Resizing events connexion
            dataGridViewStructure.ColumnWidthChanged        += new DataGridViewColumnEventHandler(OnColumnWithChanged);
            // A change in header height changes the height the grid needs, so the handler reuses
            // the row-height handler with null arguments, which that handler does not read.
            dataGridViewStructure.ColumnHeadersHeightChanged += dataGridViewStructure_ColumnHeadersHeightChanged;
            // Each row height change recomputes the grid height from all rows, so the grid grows
            // with the AllCells row autosizing set in the designer.
            dataGridViewStructure.RowHeightChanged          += new DataGridViewRowEventHandler(OnRowHeightChanged);

            #endregion DataGridView initialization

            // Retrieve the fdt version
            softwareVersion = GetType().Assembly.GetName().Version.ToString();
            // The version comes from the panel's own assembly, in the four-part dotted form of
            // Version.ToString(). Besides this line, only the labelSoftwareValue branch of
            // NotificationLinkedDataHasChanged changes this label.
            labelSoftwareValue.Text = softwareVersion;
        }
        #endregion Constructor

        #region Methods

        /// <summary>
        /// Resolves the environment parameters manager, shows the device name, watches the safety
        /// icon path and hides the oscilloscope for one tool. The base layout is built afterwards.
        /// </summary>
        public override void BuildLayout(string context)
        {
            // The kernel's domain id followed by the ExtraData parameter model suffix. SetKernel
            // builds the same id for its own environment manager.
            string pmId = kernel.DomainId
                + "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
            // Kept in envPM, because UpdateDeviceName and Unload need it after this method
            // returns.
            envPM = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(pmId);
            // Without this manager nothing below runs, so the device name label keeps its designer
            // text and no handlers are attached here.
            if (envPM != null)
            {
                // Must be read before UpdateDeviceName, which uses it to choose between the tag
                // and the device name.
                controlParamAttrib = (IAttribute)envPM.GetElement(controlParametersPath);
                // Sets the label, subscribes to the chosen name attribute and writes all eight PAN
                // parameters.
                UpdateDeviceName();
                // The icon path is received after the CRC value, so its handler also reads and
                // redisplays the CRC again.
                IAttribute safetyStatusIconPath = (IAttribute)envPM.GetElement(SAFETYSTATUS_ICONPATH_ATTRIBUT_PATH);
                if (safetyStatusIconPath != null)
                {
                    // Unload detaches this handler by looking the same attribute up again by path.
                    safetyStatusIconPath.ValueChanged += new IAttributeValueChangedHandler(safetyStateIconPath_ValueChanged);
                }
                #region Hide scope if the IdentifyTool is Unity
                // Read once. Later changes of the tool name are not watched, so the decision below
                // is made only at layout time.
                _identifyToolName = ((IAttribute)envPM.GetElement("MDL#Environment|" +
                                "CFG#States|" +
                                "CFG#ApplicativeStates|" +
                                "PRM#FdtToolIdentification|" +
                                "ATB#Name"));
                if (_identifyToolName != null)
                {
                    // A substring test on the tool name against a fixed literal. A match hides the
                    // scope tab and marks the oscilloscope function hidden.
                    if (_identifyToolName.AsString().Contains("Unity"))
                    {
                        HideOscilloscope();
                    }
                }
                #endregion
            }
            // The base layout runs after the panel's own attribute setup.
            base.BuildLayout(context);
        }

        /// <summary>
        /// Unconditional form of the hiding. It hides the System scope tab and sets the
        /// Oscilloscope function's Status.hidden to "true", provided the root device brick is
        /// found.
        /// </summary>
        private void HideOscilloscope()
        {
            DD.Architecture.DeviceBrick systemDeviceBrick = GetSystemDevBrick();

            // GetSystemDevBrick returns null when the drive device brick is absent, and then
            // nothing is hidden.
            if (systemDeviceBrick != null)
            {
                // Same service and arguments as the standard-mode branch of the two-argument
                // overload.
                kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.ShowTab",
                    "System",
                    "ScopeTabPage",
                    false);
                systemDeviceBrick.functionManager.ChangeFunctionState("SystemFunctions",
                           "Oscilloscope",
                           "Status.hidden",
                           "true");
            }

        }

        /// <summary>
        /// Sets the text of the label that displays the device name.
        /// </summary>
        private void UpdateDeviceName()
        {
            // The source attribute is chosen on every call, so a change of ControlParameters takes
            // effect at the next device name change.
            IAttribute deviceNameAttrib;
            // Example: an empty ControlParameters selects the DeviceName attribute, and any
            // non-empty text selects the DtmTag attribute.
            if (controlParamAttrib != null && !string.IsNullOrEmpty(controlParamAttrib.AsString()))
            {
                deviceNameAttrib = (IAttribute)envPM.GetElement(deviceNameTagPath);
            }
            else
            {
                deviceNameAttrib = (IAttribute)envPM.GetElement(deviceNamePath);
            }
            // If the chosen attribute is missing, the label keeps its text, but the PAN parameters
            // are still rewritten from that text.
            if (deviceNameAttrib != null)
            {
                // May run on a model thread. SetDeviceName moves the update to the UI thread and
                // waits for it.
                SetDeviceName(deviceNameAttrib.AsString());
                // The handler calls back into this method, which resolves the source again from
                // the current ControlParameters value. It is removed first so that it is attached
                // once only.
                deviceNameAttrib.ValueChanged -= new IAttributeValueChangedHandler(deviceNameAttrib_ValueChanged);
                deviceNameAttrib.ValueChanged += new IAttributeValueChangedHandler(deviceNameAttrib_ValueChanged);
            }
            // Runs after SetDeviceName, so the new label text is what gets encoded.
            UpdatePANParameters();
        }

        /// <summary>
        /// Encodes the device name label into eight 16-bit PAN parameters, two ASCII characters
        /// each, with the first character of each pair in the high byte.
        /// </summary>
        private void UpdatePANParameters()
        {
            // Eight parameters of two bytes each give the 16-character limit of the buffer.
            int totalPAN = 8;
            // Zero-filled, so a short name leaves the trailing parameters at zero.
            byte[] b =new byte[2*totalPAN];

            // Copies the device name as ASCII into the 16-byte buffer. Characters outside ASCII
            // become '?', unused bytes stay zero, and a longer name keeps its first 16 characters.
            System.Text.Encoding.ASCII.GetBytes(lblDeviceNameValue.Text, 0, Math.Min(lblDeviceNameValue.Text.Length, b.Length), b, 0);
            // Running position in the buffer. It advances by two per parameter, so parameter i
            // takes bytes 2i and 2i+1.
            int index = 0;
            for (int i = 0; i < totalPAN; i++)
            {
                byte[] pan = new byte[2];
                // Counts j from 1 down to 0, so byte 2i goes into pan[1] and byte 2i+1 into
                // pan[0], which swaps each pair.
                for (int j = 1; j >= 0; j--)
                {
                    pan[j] = b[index];
                    index += 1;
                }
                // On a little-endian machine pan[0] is the low byte. A name starting "AB" (0x41,
                // 0x42) gives 0x4142 = 16706 for PAN0, and a pair of unused zero bytes gives 0.
                ushort val = BitConverter.ToUInt16(pan, 0);
                // Each of the eight parameters is written on every call, including the zero ones
                // past the end of the name.
                ChangePANValue(val, i);
            }
        }

        /// <summary>
        /// Writes one PAN value, as its decimal string, into the RAM configuration of the drive's
        /// parameter model.
        /// </summary>
        protected void ChangePANValue(ushort panValue, int paramIndex)
        {
            string paramName = "PRM#PAN";
            string atbValue = "|ATB#Value";
            string devicePMId = String.Empty;
            // Appended to the domain id to name the drive's parameter model, the same manager that
            // the SFTY and SCRC constant paths point into.
            string devicePMSuffix = "#DEV#Drive#DeviceModule.CD.ParameterModel";
            if (kernel != null)
            {
                devicePMId = (new System.Text.StringBuilder(kernel.DomainId)).Append(devicePMSuffix).ToString();
            }
            ParametersManagerBrick devicePM = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(devicePMId);
            // Index 3 gives "MDL#DeviceParameters|CFG#RAM|PRM#PAN3|ATB#Value". The
            // null-conditional yields null when the manager is not found.
            IAttribute panAttribute = devicePM?.GetElement("MDL#DeviceParameters|CFG#RAM|" + paramName + paramIndex + atbValue) as IAttribute;

            // A missing manager or parameter makes the write do nothing for that index, and the
            // other indexes are still tried by the caller.
            if (panAttribute != null)
            {
                // The panel is passed as the sender of the change, and the value is the unsigned
                // decimal, e.g. "16706".
                panAttribute.ChangeFromString(this, panValue.ToString());
            }
        }

        /// <summary>
        /// Sets the label text in a thread-safe manner.
        /// </summary>
        private void SetDeviceName(string deviceNameText)
        {
            // Invoke waits until the UI thread has set the label, so that UpdatePANParameters then
            // reads the new name.
            if (lblDeviceNameValue.InvokeRequired)
            {
                    // Calls itself again on the UI thread. Invoke blocks the calling thread until
                    // the label is set.
                    Invoke(new MethodInvoker(() => SetDeviceName(deviceNameText)));
                return;
            }
            // Reached only on the UI thread, either directly or through the Invoke above.
            lblDeviceNameValue.Text = deviceNameText;
        }

        /// <summary>
        /// Raised by whichever of the two name attributes UpdateDeviceName subscribed to.
        /// </summary>
        private void deviceNameAttrib_ValueChanged(object sender, IAttribute attribute)
        {
                // Resolves the source again, then rewrites the label and the PAN parameters.
                UpdateDeviceName();
        }

        /// <summary>
        /// Resizes the Height of the datagridview when the column headers height changes.
        /// </summary>
        private void dataGridViewStructure_ColumnHeadersHeightChanged(object sender, EventArgs e)
           => OnRowHeightChanged(null, null);

        /// <summary>
        /// Resizes the Height of the datagridview to its content.
        /// </summary>
        private void OnRowHeightChanged(object sender, DataGridViewRowEventArgs e)
        {
            // Datagridview resizing
            int allRowsHeight = 0;
            // Adds up the heights of every row, which AllCells autosizing can change as text
            // arrives. Example: a header of 30 and five rows of the template height 24 give a grid
            // height of 150.
            for (int i = 0; i < dataGridViewStructure.Rows.Count; i++)
            {
                allRowsHeight += dataGridViewStructure.Rows[i].Height;
            }

            // resizing datagridview regarding its content again
            dataGridViewStructure.Height = dataGridViewStructure.ColumnHeadersHeight + allRowsHeight;
        }

        /// <summary>
        /// Resizes the width of the devices DataGridView and of the panel
        /// to the total width of the columns.
        /// </summary>
        private void OnColumnWithChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Datagridview resizing
            int columnswidth = 0;
            // Adds up the column widths, which AllCells autosizing sets from the widest cell in
            // each column.
            for (int i = 0; i < dataGridViewStructure.Columns.Count; i++)
            {
                columnswidth += dataGridViewStructure.Columns[i].Width;
            }

            // The grid gets exactly the columns' total width. The panel then widens to the grid's
            // left edge plus that width, e.g. 20 + 600 = 620.
            dataGridViewStructure.Width = columnswidth;
            // resizing datagridview regarding its content again
            Width = dataGridViewStructure.Left + columnswidth;
        }

        /// <summary>
        /// Called when the FP is closed.
        /// </summary>
        public override void Unload()
        {
            // Links are removed only when a Linker is present. The false branch of
            // LinkNanoInformationTopologyInterface mirrors the registrations made in SetKernel.
            if (Linker != null)
            {
                LinkNanoInformationTopologyInterface(false);
                // Releasing the attribut reseveration
            }
            if(kernel != null)
            {
                // A temporary file exists only in the zipped-data case, where GetMotorReference
                // extracted the configuration file to isolated storage.
                if (kernel.FilesManager.DataFolderZipped && tempFileInformation != null && tempFileInformation.Length != 0)
                {
                    // The second entry names the isolated-storage file to delete. Setting the
                    // array to null afterwards stops a second deletion on a later Unload.
                    kernel.FilesManager.DeleteIsolatedStorageFile(tempFileInformation[1]);
                    //Adding a null check so that the actual value of test file path need not be preserved for deleting the temp test file 
                    tempFileInformation = null;
                }
            }
            // The handler is detached from the project device name and the DTM tag attributes.
            foreach (string path in new[] { deviceNamePath, deviceNameTagPath })
            {
                // Both paths are tried because UpdateDeviceName may have subscribed to either one,
                // depending on ControlParameters at the time.
                IAttribute deviceNameAttrib = (IAttribute)envPM?.GetElement(path);
                if (deviceNameAttrib != null)
                {
                    // Removing a delegate that is not attached leaves the event unchanged, so
                    // removing from the attribute that was never used has no effect.
                    deviceNameAttrib.ValueChanged -= new IAttributeValueChangedHandler(deviceNameAttrib_ValueChanged);
                }
            }
            // The handlers attached in SetKernel, BuildLayout and OnLoad are detached as well, so
            // that later model changes no longer reach the closed panel.
            if (syncValueAttribute != null)
            {
                // Detaches the connection status handler attached in SetKernel.
                syncValueAttribute.ValueChanged -= new IAttributeValueChangedHandler(syncValueAttribute_ValueChanged);
            }
            // Looked up again through envPM, because the icon path attribute was not kept in a
            // field.
            IAttribute safetyStatusIconPath = (IAttribute)envPM?.GetElement(SAFETYSTATUS_ICONPATH_ATTRIBUT_PATH);
            if (safetyStatusIconPath != null)
            {
                safetyStatusIconPath.ValueChanged -= new IAttributeValueChangedHandler(safetyStateIconPath_ValueChanged);
            }
            // The SFTY attribute is looked up again, under the same condition as in OnLoad.
            if (kernel != null && kernel.ElementsProvider.ContainsElement(ATV32DeviceBrickId))
            {
                // Fetched again by path rather than kept from OnLoad. The same ContainsElement
                // test guards it, so it is skipped when OnLoad also skipped the subscription.
                IAttribute safetyStatusAttribute = InitializeDeviceBrick().parametersManager.GetAttribute(safetyStateAttributePath);
                if (safetyStatusAttribute != null)
                {
                    safetyStatusAttribute.ValueChanged -= new IAttributeValueChangedHandler(safetyStateAttribute_ValueChanged);
                }
            }
            // The CRC, EBHT and O1CT attributes were stored in fields by OnLoad, so those stored
            // instances are detached directly.
            if (crc1Attribute != null)
            {
                crc1Attribute.ValueChanged -= new IAttributeValueChangedHandler(crc1Attribute_ValueChanged);
            }
            if (ebhtAttribute != null)
            {
                ebhtAttribute.ValueChanged -= new IAttributeValueChangedHandler(ebhtAttribute_ValueChanged);
            }
            if (o1CtAttribute != null)
            {
                o1CtAttribute.ValueChanged -= new IAttributeValueChangedHandler(O1CtAttribute_ValueChanged);
            }
            // The base unload runs last, after all links and handlers are gone.
            base.Unload();
        }
        #endregion Methods

        #region Connections

        /// <summary>
        /// Resolves model attributes from two parameter managers, then registers the Linker links.
        /// </summary>
        public override void SetKernel(IKernel kernel)
        {
            // The base call comes first, so this.kernel is set for the lookups below.
            base.SetKernel(kernel);

            #region Environment pm initialization
            // Same domain-id-based id that BuildLayout builds for envPM.
            string environmentPath = kernel.DomainId + "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
            ParametersManagerBrick environmentPM = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(environmentPath);
            if (environmentPM != null)
            {
                // MPTS value and reference name attributes. The value's PMId and Path form the
                // MPTS link, and the reference name receives the motor reference found by
                // GetMotorReference.
                MPTSValueAttribute = (environmentPM.GetElement(MPTSValueAttributePath) as IAttribute);
                MPTSReferenceNameAttribute = (environmentPM.GetElement(MPTSReferenceNamePath) as IAttribute);

                // Connection status. Each change goes to syncValueAttribute_ValueChanged, which
                // also reapplies the EBHT value.
                syncValueAttribute = environmentPM.GetElement(sychronizedValuePath) as IAttribute;
                if (syncValueAttribute != null)
                {
                    syncValueAttribute.ValueChanged += new IAttributeValueChangedHandler(syncValueAttribute_ValueChanged);
                }
            }
            #endregion Environment pm initialization

            #region Drive pm initialization
            // The drive topology manager, the one whose id prefixes most of the path constants
            // above.
            string drivePath = this.kernel.DomainId + "#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel";

            ParametersManagerBrick drivePM = this.kernel.ElementsProvider.GetElement<ParametersManagerBrick>(drivePath);
            if (drivePM != null)
            {
                // The Drive_Temp reference and firmware version are what GetMotorReference
                // compares with the XML entries. If either is missing, no motor reference can
                // match.
                driveReferenceAttribute = drivePM.GetElement("MDL#Topology|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Reference") as IAttribute;
                driveVersionAttribute = drivePM.GetElement("MDL#Topology|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Firmware Version") as IAttribute;
                // The option board name and reference serve only as a gate:
                // UpdateEncoderIdenticationValue does nothing unless both are found.
                optionBoardNameAttribute = drivePM.GetElement("MDL#Topology|CFG#ATV32OB_Current|PRM#ATV32OB_Identification|ATB#ATV32OB_Name") as IAttribute;
                // Drive_EBHT in the new system configuration is the target into which
                // UpdateEncoderIdenticationValue writes "0" or "1".
                driveEBHTAttribute = drivePM.GetElement("MDL#Topology|CFG#System_New|CFG#Drive_New|PRM#Drive_Identification|ATB#Drive_EBHT") as IAttribute;
                optionBoardReferenceAttribute = drivePM.GetElement("MDL#Topology|CFG#ATV32OB_Current|PRM#ATV32OB_Identification|ATB#ATV32OB_Reference") as IAttribute;
            }
            #endregion Drive pm initialization


            // Registered after MPTSValueAttribute is resolved, because the MPTS link is built from
            // that attribute's PMId and Path.
            LinkNanoInformationTopologyInterface(true);




        }

        /// <summary>
        /// Called when the syncValue attribute value has changed.
        /// </summary>
        /// <param name="sender">Sender of the notification.</param>
        /// <param name="attribute">The syncValue attribute changed.</param>
        private void syncValueAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            // The counter is reset to zero on every connection status change.
            encoderValueChanged = 0;
            // Exact, case-sensitive match. Any other status leaves EditTopologyDialog as it is.
            if (attribute.AsString().Equals("ONLINE"))
            {
                DD.Architecture.DeviceBrick systemDeviceBrick = GetSystemDevBrick();
                if (systemDeviceBrick != null)
                {
                    // Sets Status.enabled of EditTopologyDialog to "false". No branch in this
                    // handler sets it back to "true".
                    systemDeviceBrick.functionManager.ChangeFunctionState("SystemFunctions",
                        "EditTopologyDialog", "Status.enabled", "false");
                }

            }
            // this is when we want to update the encoder board value
            if (this.ebhtAttribute != null)
            {
                // Re-applies the current EBHT value on each connection status change, so Drive_EBHT and
                // O1CT follow it after reconnecting.
                this.UpdateEncoderIdenticationValue(this.ebhtAttribute.AsHexString());
            }
        }

        /// <summary>
        /// Get the SystemDeviceBrick.
        /// </summary>
        /// <returns>An instance of the system device object.</returns>
        private DD.Architecture.DeviceBrick GetSystemDevBrick()
        {
            // Looked up by ATV32DeviceBrickId.
            DD.Architecture.DeviceBrick deviceBrick = this.InitializeDeviceBrick();
            // Without the drive device brick no root device is reached, and the callers test for
            // null.
            return deviceBrick != null ? (DD.Architecture.DeviceBrick)this.GetRootDevice(deviceBrick) : null;
        }

        /// <summary>
        /// Reads drive values when the control loads and subscribes to their changes. All of it is
        /// skipped when the drive device brick is not registered.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The base OnLoad runs first, then the drive-specific setup.
            base.OnLoad(e);
            if (kernel.ElementsProvider.ContainsElement(ATV32DeviceBrickId))
            {
                DD.Architecture.DeviceBrick deviceBrick = InitializeDeviceBrick();
                #region Safety & CRC value initialization

                // SFTY value from the drive's RAM configuration. The label shows SAFE for "1" and
                // STD for "0".
                IAttribute safetyStatusAttribute = deviceBrick.parametersManager.GetAttribute(safetyStateAttributePath);
                UpdateLabelSafety(safetyStatusAttribute.AsObject().ToString());
                // Subscribed after the first display, so later changes arrive through
                // UpdateLabelSafety.
                safetyStatusAttribute.ValueChanged += new IAttributeValueChangedHandler(safetyStateAttribute_ValueChanged);

                // Stored in a field so that Unload can detach the handler. The icon path handler
                // replaces it with a fresh lookup.
                crc1Attribute = deviceBrick.parametersManager.GetAttribute(crc1AttributePath);
                //the string will be in the format of hexadecimal.

                #endregion


                if (!string.IsNullOrEmpty(ebhtAttributePath))
                {
                    // EBHT and O1CT come from the same RAM configuration. They are kept in fields
                    // so that each one's handler can reset the other.
                    this.ebhtAttribute = deviceBrick.parametersManager.GetAttribute(ebhtAttributePath);
                    this.o1CtAttribute = deviceBrick.ParametersManager.GetAttribute(o1ctAttributePath);
                    if (this.ebhtAttribute != null)
                    {
                        // Only the value "1" is forwarded at load. A value of "0" is not pushed
                        // until a change or a reconnection.
                        if (this.ebhtAttribute.AsHexString().Equals("1"))
                        {
                            this.UpdateEncoderIdenticationValue(this.ebhtAttribute.AsHexString());
                        }
                        // Attached before the O1CT check below, so a ValueChanged raised by the
                        // EBHT reset there already reaches this handler.
                        this.ebhtAttribute.ValueChanged += new IAttributeValueChangedHandler(this.ebhtAttribute_ValueChanged);
                    }
                    if (this.o1CtAttribute != null)
                    {
                        // Mirror of UpdateEncoderIdenticationValue, which writes O1CT "0" when
                        // EBHT is "1". Here a non-zero O1CT writes EBHT "0".
                        if (!o1CtAttribute.AsHexString().Equals("0"))
                        {
                            // Null-conditional, because O1CT may be found even when EBHT is not.
                            this.ebhtAttribute?.ChangeFromHexString(this, "0");
                        }
                        // Later O1CT changes apply the same rule through
                        // O1CtAttribute_ValueChanged.
                        this.o1CtAttribute.ValueChanged += new IAttributeValueChangedHandler(this.O1CtAttribute_ValueChanged);
                    }
                }


                if (crc1Attribute != null)
                {
                    // Shown at once, then kept current through the ValueChanged handler.
                    UpdateCRC1LabelInUI(crc1Attribute);
                    crc1Attribute.ValueChanged += new IAttributeValueChangedHandler(crc1Attribute_ValueChanged);
                }
                else
                {
                    // Only the caption is hidden, and the value label keeps its designer text.
                    lblCRC1.Visible = false;
                }


                // The topology lives on the root device, reached by walking ParentDevice links up
                // from the drive brick.
                DD.Architecture.DeviceBrick systemDeviceBrick = (DD.Architecture.DeviceBrick)GetRootDevice(deviceBrick);
                // Current topology, reached through System_Current and then Drive_Current.
                IConfiguration driveConfiguration = systemDeviceBrick.parametersManager.GetModel("Topology").
                GetConfiguration("System_Current").GetSubConfiguration("Drive_Current");
                IAttribute driveStandardMode = driveConfiguration.GetParameter("Drive_Identification").
                    GetAttribute("Drive_IsStandardMode");

                // The new topology, System_New then Drive_New, is the fallback when the current
                // one has no standard-mode value.
                IConfiguration configurationNew = systemDeviceBrick.parametersManager.GetModel("Topology").
                GetConfiguration("System_New").GetSubConfiguration("Drive_New");
                IAttribute currentModeNewAttr = configurationNew.GetParameter("Drive_Identification").GetAttribute("Drive_IsStandardMode");

                // Standard mode is read from the current topology first, and an empty or missing
                // value there falls back to the new topology. If both are empty, no tab or
                // function is changed.
                if (driveStandardMode != null && !string.IsNullOrEmpty(driveStandardMode.AsString()))
                {
                    // Hide and show the oscilloscope tab based on the drive type, before topology page comes to display;
                    HideOscilloscope(systemDeviceBrick, driveStandardMode);

                    // The option board name is taken from ATV32OB_Current under the current drive
                    // configuration, the same configuration the mode flag came from.
                    IAttribute driveOptName =  driveConfiguration.GetSubConfiguration("ATV32OB_Current").GetParameter("ATV32OB_Identification").
                        GetAttribute("ATV32OB_Name");

                    // True only for one specific option board name. Only then is the option
                    // board's parameter list tab toggled.
                    bool disableOptionBoardParameterListTab = CheckIfOptionBoardParameterListTabExists(driveOptName);

                    // Adapt fault tab, parameters tab and oscilloscope tab availability to the current drive type and to the connected expertise level profile
                    CheckAndUpdateAsPerTheUserLevel(deviceBrick, driveStandardMode, disableOptionBoardParameterListTab);                        
                }
                else if (currentModeNewAttr != null && !string.IsNullOrEmpty(currentModeNewAttr.AsString()))
                {
                    // Hide and show the oscilloscope tab based on the drive type, before topology page comes to display;
                    HideOscilloscope(systemDeviceBrick, currentModeNewAttr);

                    // The option board name from ATV32OB_New, under the new drive configuration.
                    IAttribute driveOptNameNew = configurationNew.GetSubConfiguration("ATV32OB_New").GetParameter("ATV32OB_Identification").
                        GetAttribute("ATV32OB_Name");

                    //This will enabled options tab based on parameters value
                    bool disableOptionBoardParameterListTab = CheckIfOptionBoardParameterListTabExists(driveOptNameNew);

                    // Same call as the current-topology branch, with the new topology's flag and
                    // option board result.
                    CheckAndUpdateAsPerTheUserLevel(deviceBrick, currentModeNewAttr, disableOptionBoardParameterListTab);
                }

            }


        }

        /// <summary>
        /// Updates after checking the userlevel.
        /// </summary>
        /// <param name="deviceBrick">Device brick value passed to enable the funciton</param>
        /// <param name="isStandardModeNewAttr">is Standard mode used to enable the funciton</param>
        /// <param name="disableOptionBoardParameterListTab">Parameter used to disable the option board parameter list tab</param>
        private void CheckAndUpdateAsPerTheUserLevel(DD.Architecture.DeviceBrick deviceBrick, IAttribute isStandardModeNewAttr, bool disableOptionBoardParameterListTab)
        {
            // "YES" in any case means standard mode, and any other text means not standard.
            bool isStdMode = isStandardModeNewAttr.AsString().Equals("YES", StringComparison.OrdinalIgnoreCase);

            // The basic HMI user level disables, and every other level enables the same set, so
            // the two branches mirror each other.
            if (this.kernel.UserLevel == UserLevel.USER_LEVEL_HMI_BASIC)
            {
                // In non-standard mode, seven tabs are disabled: topology, parameters, fault,
                // monitoring, scope, safety and logic.
                if (!isStdMode)
                {
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", "System", "TopologyTabPage", false);
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", "DEV#Drive", "ParametersListTabPage", false);
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", "DEV#Drive", "FaultTabPage", false);
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", "DEV#Drive", "MonitoringTabPage", false);
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", "System", "ScopeTabPage", false);
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", "DEV#Drive", "SafetyTab", false);
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", "DEV#Drive", "ATVLogic", false);
                }
                // At the basic level the operate tab is disabled whatever the mode.
                kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", "DEV#Drive", "OperateTab", false);
                // The non-short-circuit & on two bools gives the same result as &&: both must be
                // true.
                if (isStdMode & disableOptionBoardParameterListTab)
                {
                    // Tab of the option board device, addressed by the drive path followed by
                    // ATV32OB.
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", "DEV#Drive$DEV#ATV32OB", "ParametersListTabPage", false);
                }
                // The same list of ten functions is disabled here and enabled in the other branch.
                if (!isStdMode)
                {
                    // Disable features in a user level 1
                    deviceBrick.FunctionManager.DisableFunctions(new string[]{"Oscilloscope",
                        "ATV32MultiConfIdFunction", "PersonalisationServiceId",
                        "RefreshConfiguration", "Factory Settings", "ATV32Configuration", 
                        "Safety Function", "MultiConfigurtionId", "ATV32Protection", "ATV32Autotune"});
                }

            }
            else
            {
                // Enables the same seven tabs that the basic branch disables.
                if (!isStdMode)
                {
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", "System", "TopologyTabPage", true);
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", "DEV#Drive", "ParametersListTabPage", true);
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", "DEV#Drive", "FaultTabPage", true);
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", "DEV#Drive", "MonitoringTabPage", true);
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", "System", "ScopeTabPage", true);
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", "DEV#Drive", "SafetyTab", true);
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", "DEV#Drive", "ATVLogic", true);
                }
                // The operate tab is enabled at every non-basic level.
                kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", "DEV#Drive", "OperateTab", true);
                if (isStdMode & disableOptionBoardParameterListTab)
                {
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", "DEV#Drive$DEV#ATV32OB", "ParametersListTabPage", true);
                }
                // In standard mode the functions are left untouched at either level.
                if (!isStdMode)
                {
                    // Enable features in a user level 2
                    deviceBrick.FunctionManager.EnableFunctions(new string[]{"Oscilloscope",
                        "ATV32MultiConfIdFunction", "PersonalisationServiceId",
                        "RefreshConfiguration", "Factory Settings", "ATV32Configuration",
                        "Safety Function", "MultiConfigurtionId", "ATV32Protection", "ATV32Autotune"});
                }
            }
        }

        /// <summary>
        /// Hides the Oscilloscope.
        /// </summary>
        /// <param name="systemDeviceBrick">System device brick value passed to change the function state of the oscilloscope.</param>
        /// <param name="isStandardModeAttr">Attribute value passed to hide or unhide the oscilloscope tab.</param>
        private void HideOscilloscope(DD.Architecture.DeviceBrick systemDeviceBrick, IAttribute isStandardModeAttr)
        {
            // Standard mode ("YES", any case) hides the scope. Otherwise the tab is shown and the
            // function unhidden, so this overload can also undo HideOscilloscope().
            if (isStandardModeAttr.AsString().Equals("YES", StringComparison.OrdinalIgnoreCase))
            {
                kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.ShowTab",
                    "System",
                    "ScopeTabPage",
                    false);
                systemDeviceBrick.functionManager.ChangeFunctionState("SystemFunctions",
                           "Oscilloscope",
                           "Status.hidden",
                           "true");
            }
            else
            {
                kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.ShowTab",
                    "System",
                    "ScopeTabPage",
                    true);
                systemDeviceBrick.functionManager.ChangeFunctionState("SystemFunctions",
                           "Oscilloscope",
                           "Status.hidden",
                           "false");
            }
        }

        /// <summary>
        /// Keeps EBHT at zero while O1CT is non-zero. It reads the stored field rather than the
        /// argument.
        /// </summary>
        private void O1CtAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            if (o1CtAttribute != null)
            {
                // Example: O1CT "0" leaves EBHT alone, while O1CT "3" writes EBHT "0".
                if (!o1CtAttribute.AsHexString().Equals("0"))
                {
                    // If this write raises EBHT's ValueChanged, ebhtAttribute_ValueChanged then
                    // writes "0" into Drive_EBHT.
                    this.ebhtAttribute?.ChangeFromHexString(this, "0");
                }
            }
        }
        /// <summary>
        /// Runs when the safety icon path changes. It redisplays the CRC and sets the safety label
        /// from the icon path text.
        /// </summary>
        private void safetyStateIconPath_ValueChanged(object sender, IAttribute attribute)
        {
            //as safety status is attribute is received after the CRC value , we need to read once again.
            DD.Architecture.DeviceBrick deviceBrick = InitializeDeviceBrick();
            // When the brick is not found, the CRC attribute stored earlier is displayed again
            // instead.
            if(deviceBrick != null)
            {
                // The attribute is looked up again, not reused.
                crc1Attribute = deviceBrick.parametersManager.GetAttribute(crc1AttributePath);
            }
            if (crc1Attribute != null)
            {
                // Diagnostic trace output only, with no effect on the display.
                System.Diagnostics.Trace.WriteLine("Kai : crc1 is not null");
                UpdateCRC1LabelInUI(crc1Attribute);
            }

            // Ordinal, case-sensitive substring test for a backslash followed by "safe". Any other
            // path, including an empty one, gives STD.
            if (attribute.AsString().Contains(@"\safe"))
            {
                this.lblSafetyStateValue.Text = "SAFE";
            }
            else
            {
                this.lblSafetyStateValue.Text = "STD";
            }

        }

        /// <summary>
        /// Updates the crc value in UI
        /// </summary>
        /// <param name="crc1Attribute">Attribute holding the CRC value to display.</param>
        private void UpdateCRC1LabelInUI(IAttribute crc1Attribute)
        {
            // May be called from a model thread. BeginInvoke posts the call and returns at once,
            // unlike the Invoke in SetDeviceName.
            if (InvokeRequired)
            {
                // Set the Label text on the UI thread.
                BeginInvoke(new MethodInvoker(() => UpdateCRC1LabelInUI(crc1Attribute)));
                return;
            }
            if (crc1Attribute != null)
            {
                // The hex text is upper-cased invariantly, e.g. "a1f0" becomes "A1F0".
                lblCRC1Value.Text = crc1Attribute.AsHexString().ToUpperInvariant();
            }
        }

        /// <summary>
        /// Method which returns the device brick.
        /// </summary>
        /// <returns>Device brick</returns>
        private DD.Architecture.DeviceBrick InitializeDeviceBrick()
        {
            // Returns the drive device brick registered under ATV32DeviceBrickId.
            return kernel.ElementsProvider.GetElement<DD.Architecture.DeviceBrick>(ATV32DeviceBrickId);

        }
        /// <summary>
        /// Forwards each new EBHT hex value. It reads the changed attribute passed in, not the
        /// stored field.
        /// </summary>
        private void ebhtAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            if (attribute != null)
            {
                this.UpdateEncoderIdenticationValue(attribute.AsHexString());
            }

        }

        /// <summary>
        /// Updates UI component based on the ebht attribute value.
        /// </summary>
        /// <param name="ebhtValue"> EBHT Attribute value.</param>
        private void UpdateEncoderIdenticationValue(string ebhtValue)
        {
            // Acts only when both option board attributes were resolved in SetKernel. Otherwise
            // EBHT changes never reach Drive_EBHT or O1CT.
            if (optionBoardNameAttribute != null && optionBoardReferenceAttribute != null)
            {
                // Only "0" and "1" are forwarded. Other EBHT values leave Drive_EBHT and O1CT
                // untouched.
                if (ebhtValue.Equals("0"))
                {
                    // "0" clears Drive_EBHT and leaves O1CT as it is.
                    this.driveEBHTAttribute?.ChangeFromString(this, "0");
                }
                else if (ebhtValue.Equals("1"))
                {
                    // "1" sets Drive_EBHT and also clears O1CT. The null-conditionals skip either
                    // write when its attribute was not found.
                    this.driveEBHTAttribute?.ChangeFromString(this, "1");
                    this.o1CtAttribute?.ChangeFromHexString(this, "0");
                }
            }


        }

        /// <summary>
        /// Checks whether the connected option board is the Modbus TCP - EtherNet IP one.
        /// </summary>
        /// <param name="optionBoardNameAttr">Attribute holding the option board name</param>
        private bool CheckIfOptionBoardParameterListTabExists(IAttribute optionBoardNameAttr)
        {
            bool disableOptionBoardParameterListTab = false;
            // Exact, case-sensitive comparison with the one name. A null attribute gives false.
            if (optionBoardNameAttr != null && optionBoardNameAttr.AsString().Equals("Modbus TCP - EtherNet IP"))
            {
                disableOptionBoardParameterListTab = true;
            }
            // The result disables nothing by itself. CheckAndUpdateAsPerTheUserLevel uses it to
            // decide whether the option board tab is touched at all.
            return disableOptionBoardParameterListTab;
        }
        /// <summary>
        /// Walks up ParentDevice until there is none or a device is its own parent, and returns the
        /// last device reached. A brick without a parent is returned as it is.
        /// </summary>
        protected DD.Architecture.IDeviceBrick GetRootDevice(DD.Architecture.DeviceBrick _deviceBrick)
        {
            DD.Architecture.IDeviceBrick idevbrick = _deviceBrick;
            // The self-parent test ends the loop at a root that points to itself.
            while ((idevbrick.ParentDevice != null) && (idevbrick.ParentDevice != idevbrick))
                idevbrick = idevbrick.ParentDevice;
            return idevbrick;
        }

        /// <summary>
        /// Called when the SafetyState attribute value has changed.
        /// </summary>
        /// <param name="sender">Sender of the notification.</param>
        /// <param name="attribute">The attribute changed.</param>
        private void safetyStateAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            // The stored value is turned into text with AsObject().ToString(), e.g. "1" or "0".
            UpdateLabelSafety(attribute.AsObject().ToString());
        }

        /// <summary>
        /// Description of UpdateLabelSafety.
        /// </summary>
        /// <param name="value">The new value of an attribute.</param>
        private void UpdateLabelSafety(string value)
        {
            // BeginInvoke, so callers on other threads do not wait for the UI.
            if (InvokeRequired)
            {
                // Set the Label text on the UI thread.
                BeginInvoke(new MethodInvoker(() => UpdateLabelSafety(value)));
                return;
            }

            // "1" gives SAFE and "0" gives STD. Any other value leaves the label unchanged.
            if ("1".Equals(value))
            {
                lblSafetyStateValue.Text = "SAFE";
            }
            // in all other cases it will be either STD or "" 
            else if ("0".Equals(value))
            {
                lblSafetyStateValue.Text = "STD";
            }

        }


        /// <summary>
        /// Called when the crc attribute value has changed.
        /// </summary>
        /// <param name="sender">Sender of the notification.</param>
        /// <param name="attribute">The attribute changed.</param>
        private void crc1Attribute_ValueChanged(object sender, IAttribute attribute)
        {
            // Same display path as the initial one in OnLoad.
            UpdateCRC1LabelInUI(attribute);
        }

        #region LinkFieldToInterface

        /// <summary>
        /// Linking labels to model attributes.
        /// </summary>
        /// <param name="linkState"><paramref name="true"/> to create the link ; <paramref name="false"/> to
        /// remove the link.</param>
        private void LinkNanoInformationTopologyInterface(bool linkState)
        {
            // The true branch registers three list ids, thirteen grid cells, four characteristic
            // labels, the safety label and the MPTS id. The false branch removes each of them.
            if (linkState)
            {
                // List of the supported references
                Linker.RegisterLink(PROPERTY_DEVICE_REFERENCES_LIST, PROPERTY_DEVICE_REFERENCES_LIST);

                // List of the supported firmware versions
                Linker.RegisterLink(PROPERTY_FIRMWARE_VERSION_LIST, PROPERTY_FIRMWARE_VERSION_LIST);

                // List of the supported option boards
                Linker.RegisterLink(PROPERTY_OPTION_BOARD_NAME_ITEMS_PATH, PROPERTY_OPTION_BOARD_NAME_ITEMS_PATH);

                // ------- Informations table -------

                // Row 1: Drive information -------
                // Selected item reference
                Linker.RegisterLink(dataGridViewStructure.Rows[0].Cells[1], REFERENCE_SELECTED_ITEM_PATH);
                // Serial number
                Linker.RegisterLink(dataGridViewStructure.Rows[0].Cells[2], ATTRIBUTE_DRIVE_SERIAL_NUMBER);
                // Selected firmware version
                Linker.RegisterLink(dataGridViewStructure.Rows[0].Cells[3], FIRMWARE_VERSION_SELECTED_ITEM_PATH);
                // Vendor
                Linker.RegisterLink(dataGridViewStructure.Rows[0].Cells[4], ATTRIBUTE_DRIVE_VENDOR_NAME);

                // Row 2: Control Board -------

                // Serial number
                Linker.RegisterLink(dataGridViewStructure.Rows[1].Cells[2], ATTRIBUTE_CONTROL_BOARD_SERIAL_NUMBER);
                // Version
                Linker.RegisterLink(dataGridViewStructure.Rows[1].Cells[3], ATTRIBUTE_CONTROL_BOARD_VERSION);

                // Row 3: Power Board -------

                // Serial number
                Linker.RegisterLink(dataGridViewStructure.Rows[2].Cells[2], ATTRIBUTE_POWER_BOARD_SERIAL_NUMBER);
                // Version
                Linker.RegisterLink(dataGridViewStructure.Rows[2].Cells[3], ATTRIBUTE_POWER_BOARD_VERSION);

                // Row 4: Option Board -------

                // Option board name
                Linker.RegisterLink(dataGridViewStructure.Rows[3].Cells[0], OPTION_BOARD_NAME_SELECTED_ITEM_PATH);
                // Option board reference
                Linker.RegisterLink(dataGridViewStructure.Rows[3].Cells[1], OPTION_BOARD_REFERENCE_SELECTED_ITEM_PATH);
                // Option board serial number
                Linker.RegisterLink(dataGridViewStructure.Rows[3].Cells[2], ATTRIBUTE_OPTION_BOARD_SERIAL_NUMBER);
                // Option board version
                Linker.RegisterLink(dataGridViewStructure.Rows[3].Cells[3], ATTRIBUTE_OPTION_BOARD_VERSION);
                // Option board Vendor
                Linker.RegisterLink(dataGridViewStructure.Rows[3].Cells[4], OPTION_BOARD_VENDOR_NAME_PATH);

                // ------- Characteristics table -------

                // Supply voltage
                Linker.RegisterLink(labelSupplyVoltageValue, SUPPLY_SELECTED_ITEM_VOLTAGE_PATH);
                // Nominal power
                Linker.RegisterLink(labelNominalPowerValue, NOMINAL_POWER_SELECTED_ITEM_PATH);
                // Nominal current
                Linker.RegisterLink(labelNominalCurrentValue, NOMINAL_CURRENT_SELECTED_ITEM_PATH);
                // Max transient current
                Linker.RegisterLink(labelMaxTransientCurrentValue, MAX_TRANSIENT_CURRENT_SELECTED_ITEM_PATH);

                // ------- Safety status table -------
                Linker.RegisterLink(lblSafetyStateValue, SAFETY_STATUS_ATTRIBUTE_PATH);

                // ------- Match with Motor Reference table -------
                Linker.RegisterLink(MPTSValue, $"{MPTSValueAttribute.PMId}|{MPTSValueAttribute.Path}");
            }
            else
            {
                // ------- Informations table -------

                // Row 1: Drive information -------
                // Selected item reference
                Linker.UnRegisterLink(dataGridViewStructure.Rows[0].Cells[1]);
                // Serial number
                Linker.UnRegisterLink(dataGridViewStructure.Rows[0].Cells[2]);
                // Selected firmware version
                Linker.UnRegisterLink(dataGridViewStructure.Rows[0].Cells[3]);
                // Vendor
                Linker.UnRegisterLink(dataGridViewStructure.Rows[0].Cells[4]);

                // Row 2: Control Board -------

                // Serial number
                Linker.UnRegisterLink(dataGridViewStructure.Rows[1].Cells[2]);
                // Version
                Linker.UnRegisterLink(dataGridViewStructure.Rows[1].Cells[3]);

                // Row 3: Power Board -------

                // Serial number
                Linker.UnRegisterLink(dataGridViewStructure.Rows[2].Cells[2]);
                // Version
                Linker.UnRegisterLink(dataGridViewStructure.Rows[2].Cells[3]);

                // Row 4: Option Board -------

                // Option board name
                Linker.UnRegisterLink(dataGridViewStructure.Rows[3].Cells[0]);
                // Option board reference
                Linker.UnRegisterLink(dataGridViewStructure.Rows[3].Cells[1]);
                // Option board serial number
                Linker.UnRegisterLink(dataGridViewStructure.Rows[3].Cells[2]);
                // Option board version
                Linker.UnRegisterLink(dataGridViewStructure.Rows[3].Cells[3]);
                // Option board Vendor
                Linker.UnRegisterLink(dataGridViewStructure.Rows[3].Cells[4]);

                // ------- Characteristics table -------

                // Supply voltage
                Linker.UnRegisterLink(labelSupplyVoltageValue);
                // Nominal power
                Linker.UnRegisterLink(labelNominalPowerValue);
                // Nominal current
                Linker.UnRegisterLink(labelNominalCurrentValue);
                // Max transient current
                Linker.UnRegisterLink(labelMaxTransientCurrentValue);

                // Els table
                Linker.UnRegisterLink(PROPERTY_DEVICE_REFERENCES_LIST);
                // The list ids are unlinked with the same constants they were registered under.
                Linker.UnRegisterLink(PROPERTY_FIRMWARE_VERSION_LIST);
                Linker.UnRegisterLink(PROPERTY_OPTION_BOARD_NAME_ITEMS_PATH);

                // ------- Safety status table -------
                Linker.UnRegisterLink(lblSafetyStateValue);

                // ------- MPTS ------
                Linker.UnRegisterLink(MPTSValue);
            }

        }
        #endregion LinkFieldToInterface

        /// <summary>
        /// Entry point for every linked value. objectId is the id or control given to RegisterLink,
        /// and newValue is the model value.
        /// </summary>
        public override void NotificationLinkedDataHasChanged(object objectId, object newValue)
        {
            #region drive references/ firmware versions table
            // Drive references list
            if (objectId == PROPERTY_DEVICE_REFERENCES_LIST)
            {
                // Comparing an object with a string uses reference equality, so this matches when
                // the id handed back is the registered constant itself. newValue must be an IList,
                // and its items are copied.
                deviceReferencesList = new ArrayList((IList)newValue);
            }

            // Drive firmware version list
            if (objectId == PROPERTY_FIRMWARE_VERSION_LIST)
            {
                // Same reference comparison, for the firmware version list.
                deviceVersionsList = new ArrayList((IList)newValue);
            }
            #endregion

            // The same applies to the option board names. A name that arrives before this list is
            // shown without the supported check.
            if (objectId == PROPERTY_OPTION_BOARD_NAME_ITEMS_PATH)
            {
                optionBoardList = new ArrayList((IList)newValue);
            }

            // Cells are updated only when the new value is a string. Other value types leave the
            // cell as it is.
            if (objectId != null && newValue != null && objectId is DataGridViewCell)
            {
                // The branches are tried in order. A "None" name reaches its branch only when the
                // option board list is missing or contains "None", and a name coloured red keeps
                // that colour until a later value reaches the final else.
                if (newValue is string)
                {
                    #region DataGridViewLabels
                    // Drive reference validity
                    if (objectId == dataGridViewStructure.Rows[0].Cells[1] && deviceReferencesList != null &&
                        !deviceReferencesList.Contains(newValue) && !string.IsNullOrEmpty((string)newValue))
                    {
                        ((DataGridViewCell)objectId).Value = newValue + " " + Resources.NOT_SUPPORTED;
                        //The below code is added to change the color of the not supported texts  as red
                        ((DataGridViewCell)objectId).Style.ForeColor = System.Drawing.Color.Red;
                    }
                    // Option board name validity
                    else if (objectId == dataGridViewStructure.Rows[3].Cells[0] && optionBoardList != null &&
                        !optionBoardList.Contains(newValue) && !string.IsNullOrEmpty((string)newValue))
                    {
                        ((DataGridViewCell)objectId).Value = newValue + " " + Resources.NOT_SUPPORTED;
                        //The below code is added to change the color of the not supported texts  as red
                        ((DataGridViewCell)objectId).Style.ForeColor = System.Drawing.Color.Red;
                    }
                    else if (objectId == dataGridViewStructure.Rows[0].Cells[4] && encoderBoardList != null &&
                       !encoderBoardList.Contains(newValue) && !string.IsNullOrEmpty((string)newValue))
                    {
                        ((DataGridViewCell)objectId).Value = newValue + " " + Resources.NOT_SUPPORTED;
                        //The below code is added to change the color of the not supported texts  as red
                        ((DataGridViewCell)objectId).Style.ForeColor = System.Drawing.Color.Red;
                    }
                    // In case of none connected option board is detected
                    else if (objectId == dataGridViewStructure.Rows[3].Cells[0] && newValue.ToString() == OPTION_BOARD_NONE)
                    {
                        ((DataGridViewCell)objectId).Value = Resources.OptionBoardHeader;
                    }

                    // In case of not supported option board
                    else if (objectId == dataGridViewStructure.Rows[3].Cells[0] && String.IsNullOrEmpty(newValue.ToString()))
                    {
                        ((DataGridViewCell)objectId).Value = Resources.NOT_SUPPORTED;
                    }
                    else if (objectId == dataGridViewStructure.Rows[3].Cells[1] && String.IsNullOrEmpty(newValue.ToString()))
                    {
                        // Only the empty-name branch writes exactly NOT_SUPPORTED into column 0.
                        // An unsupported name followed by NOT_SUPPORTED does not match, so the
                        // reference then reads "None".
                        if (dataGridViewStructure.Rows[3].Cells[0].Value.ToString() == Resources.NOT_SUPPORTED)
                        {
                            ((DataGridViewCell)objectId).Value = Resources.UNKNOWN;
                        }
                        else
                        {
                            ((DataGridViewCell)objectId).Value = OPTION_BOARD_NONE;
                        }
                    }
                    #endregion
                    else
                    {
                        ((DataGridViewCell)objectId).Value = newValue;
                        ((DataGridViewCell)objectId).Style.ForeColor = dataGridViewStructure.RowsDefaultCellStyle.ForeColor;
                    }
                }
            }

            #region Characteristics table
            // characteristics labels
            if (objectId != null && objectId is Label && newValue != null)
            {
                // Labels are matched by reference against the panel's own fields.
                Label tmpLabel = (Label)objectId;
                // Each unit is appended after a space, e.g. 400 gives "400 " followed by the
                // voltage unit resource.
                if (tmpLabel == labelSupplyVoltageValue)
                {
                    // Supply Voltage UNIT
                    labelSupplyVoltageValue.Text = newValue + " " + Resources.UnityVoltage;
                }
                else if (tmpLabel == labelNominalPowerValue)
                {
                    // Nominal power UNIT
                    labelNominalPowerValue.Text = newValue + " " + Resources.UnityPower;
                }
                else if (tmpLabel == labelNominalCurrentValue)
                {
                    // Nominal current UNIT
                    labelNominalCurrentValue.Text = newValue + " " + Resources.UnityCurrent;
                }

                else if (tmpLabel == labelMaxTransientCurrentValue)
                {
                    // Max transient current UNIT
                    labelMaxTransientCurrentValue.Text = newValue + " " + Resources.UnityCurrent;
                }
                else if (tmpLabel == labelSoftwareValue)
                {
                    // No unit is appended to the software version.
                    labelSoftwareValue.Text = newValue.ToString();
                }
                else if (tmpLabel == lblSafetyStateValue)
                {
                    // Same mapping as UpdateLabelSafety, but applied on the calling thread.
                    if (newValue.ToString() == "1")
                    {
                        lblSafetyStateValue.Text = "SAFE";
                    }
                    // in all other cases it will be either STD or "" 
                    else if (newValue.ToString() == "0")
                    {
                        lblSafetyStateValue.Text = "STD";
                    }
                }
            } 
            #endregion

            #region MPTS
            // Runs for every notification, but only the MPTS id with an int value has any effect.
            if (objectId != null && objectId.ToString() is string objIdString && !string.IsNullOrEmpty(objIdString))
            {
                // newValue must be a boxed int. Other numeric types and strings are ignored.
                if (string.Equals(objIdString, MPTSValue) && newValue is int)
                {
                    var newMPTSValue = (int)newValue;

                    // The motor reference file is read again on each MPTS notification.
                    var motorReference = GetMotorReference(newMPTSValue);

                    // Writes the found name, or the none resource, back into the ReferenceName
                    // attribute.
                    MPTSReferenceNameAttribute?.ChangeFrom(this, motorReference);

                    // Row 4, column 1 shows the same text.
                    dataGridViewStructure.Rows[4].Cells[1].Value = motorReference;

                }
            }
            #endregion

            // Mono's grid sizes its AllCells columns and rows to a new value only when asked,
            // where .NET does it at once and so raises OnColumnWithChanged and OnRowHeightChanged.
            dataGridViewStructure.AutoResizeColumns();
            // The grid is resized after every notification, which in turn raises the size handlers
            // that fit the grid and the panel.
            dataGridViewStructure.AutoResizeRows();

            // Repaints the whole panel after each notification.
            Refresh();
        }

        /// <summary>
        /// Get motor reference name from MPTS.
        /// </summary>
        /// <param name="mptsValue"> MPTS Value</param>
        /// <returns>Motor reference name</returns>
        private string GetMotorReference(int mptsValue)
        {
            // Default result for every early return, and for the case where no DriveReference
            // matches.
            string motorReferenceName = Resources.NoneMotorReference;
            // Both paths come from the panel's settings and are resolved against the kernel's data
            // folder.
            var driveRefernceConfigurationFilePath = kernel.GetFullAbsoluteDataPath(
                null, global::ATV32InformationTopologyPanel.Properties.Settings.Default.MotorReferenceConfigurationFilePath);
            var driveRefernceSchemaFilePath = kernel.GetFullAbsoluteDataPath(
                null, global::ATV32InformationTopologyPanel.Properties.Settings.Default.MotorReferenceSchemaFilePath);
            if (kernel != null)
            {
                // In zipped mode the configuration file is extracted to isolated storage and read
                // from there. The schema path is used unchanged.
                if (kernel.FilesManager.DataFolderZipped)
                {
                    tempFileInformation = kernel.FilesManager.ExtractFileToIsoLatedStorage(driveRefernceConfigurationFilePath);
                    // Each call overwrites tempFileInformation, so Unload deletes only the file
                    // from the last extraction.
                    driveRefernceConfigurationFilePath = tempFileInformation[0];
                }
            }

            // When the configuration file is missing, the root device shows the Error1017 dialog
            // and the default is returned.
            if (!File.Exists(driveRefernceConfigurationFilePath))
            {
                var sysDevBrick = GetSystemDevBrick();

                sysDevBrick?.functionManager.DisplayComplexDialogBoxNoBorder("ErrorMessageDisplayPanel", "Error1017");
                return motorReferenceName;
            }

            // When the schema is missing, only a log entry is made and the default is returned.
            if (!File.Exists(driveRefernceSchemaFilePath))
            {
                kernel.ServicesManager.NotifyError(ErrorLevel.LOG_ONLY, string.Format(CultureInfo.CurrentCulture, Resources.MotorReferenceMappingSchemaMissing, driveRefernceSchemaFilePath));
                return motorReferenceName;
            }

            using (StreamReader driveRefenceConfigurationStreamReader = new StreamReader(driveRefernceConfigurationFilePath, System.Text.Encoding.UTF8))
            {
                XmlReaderSettings configurationReaderSettings = new XmlReaderSettings() { };
                // The schema is registered for the namespace from the settings. With
                // ValidationType.Schema and no validation handler, a schema error while loading
                // the document throws.
                configurationReaderSettings.Schemas.Add(global::ATV32InformationTopologyPanel.Properties.Settings.Default.DefaultSchemaNamespace, driveRefernceSchemaFilePath);
                configurationReaderSettings.ValidationType = ValidationType.Schema;
                // A drive firmware version in this list matches an entry whatever that entry's
                // firmwareVersion attribute says.
                List<string> unsupportedFirmwareVersions = new List<string> { "V1.5IEXX", "V1.8IEXX", "V2.1IEXX", "V2.3IEXX", "V2.5IEXX", "V2.7IEXX" };

                using (XmlReader driveRefenceConfigurationXmlReader = XmlReader.Create(driveRefenceConfigurationStreamReader, configurationReaderSettings))
                {
                    // The whole document is loaded into a read-only XPath store and validated as
                    // it is read.
                    XPathDocument driveRefernceXmlDocument = new XPathDocument(driveRefenceConfigurationXmlReader);
                    XPathNavigator driveReferenceNavigator = driveRefernceXmlDocument.CreateNavigator();
                    XmlNamespaceManager manager = new XmlNamespaceManager(driveReferenceNavigator.NameTable);
                    // The "sch" prefix used in the queries is bound to the settings' namespace, so
                    // elements must be in that namespace to match.
                    manager.AddNamespace(@"sch", global::ATV32InformationTopologyPanel.Properties.Settings.Default.DefaultSchemaNamespace);
                    // mptsValue is an int, so it is inserted without quotes and compared as a
                    // number: 12 gives [@MPTSValue=12]. The query yields the parent DriveReference
                    // of each matching MotorReference, in document order, and each one is examined
                    // until one matches the drive.
                    var nodeIterator = driveReferenceNavigator.Select(@"/sch:DriveReferenceList/sch:DriveReference/sch:MotorReference[@MPTSValue=" + mptsValue + @"]/parent::sch:DriveReference", manager);
                    while (nodeIterator.MoveNext())
                    {
                        // Empty namespace URI, because the id and firmwareVersion attributes are
                        // unqualified.
                        var driveReference = nodeIterator.Current.GetAttribute("id", string.Empty);
                        var driveFirmwareVersion = nodeIterator.Current.GetAttribute("firmwareVersion", string.Empty);
                        // The entry matches when it has the same drive reference id and either the
                        // same firmware version or a drive version from the list above. Example:
                        // drive version "V2.3IEXX" with an equal id matches even if the entry's
                        // firmwareVersion differs.
                        if (this.driveReferenceAttribute != null && this.driveVersionAttribute != null
                        && string.Equals(this.driveReferenceAttribute.AsString(), driveReference)
                            && (string.Equals(this.driveVersionAttribute.AsString(), driveFirmwareVersion) || unsupportedFirmwareVersions.Contains(driveVersionAttribute.AsString())))
                        {
                            // The MotorReference with this value is taken under the DriveReference
                            // that was just checked.
                            var motorReferenceNode = nodeIterator.Current.SelectSingleNode(@"sch:MotorReference[@MPTSValue=" + mptsValue + @"]", manager);
                            if (motorReferenceNode != null)
                            {
                                // The id of the motor reference becomes the result.
                                motorReferenceName = motorReferenceNode.GetAttribute("id", string.Empty);
                            }
                            // The first matching DriveReference ends the search, even when its
                            // MotorReference yields no id.
                            break;
                        }
                    }
                }
            }
            // Either the id found or the none resource.
            return motorReferenceName;
        }
        #endregion Connections

        #region Getters / Setters

        #region TopologyPage Information Table

        /// <summary>
        /// Gets the "Characteristics" label value.
        /// </summary>
        public string CharacteristicsLabel
        {
            get { return labelCharacteristics.Text; }
        }

        #region "Maximum transient current" line

        /// <summary>
        /// Gets the "Maximum transient current" label value.
        /// </summary>
        public string MaxTransientCurrentLabel
        {
            get { return labelMaxTransientCurrent.Text; }
        }

        /// <summary>
        /// Gets the "Max transient current" value.
        /// </summary>
        public string MaxTransientCurrentValue
        {
            get { return labelMaxTransientCurrentValue.Text; }
        }

        #endregion

        #region "Nominal current" line

        /// <summary>
        /// Gets the "Nominal current" label value.
        /// </summary>
        public string NominalCurrentLabel
        {
            get { return labelNominalCurrent.Text; }
        }

        /// <summary>
        /// Gets the "Nominal current" value.
        /// </summary>
        public string NominalCurrentValue
        {
            get { return labelNominalCurrentValue.Text; }
        }

        #endregion

        #region "Supply Voltage" line

        /// <summary>
        /// Gets the "Supply Voltage" label value.
        /// </summary>
        public string SupplyVoltageLabel
        {
            get { return labelSupplyVoltage.Text; }
        }

        /// <summary>
        /// Gets the "Supply Voltage" value.
        /// </summary>
        public string SupplyVoltageValue
        {
            get { return labelSupplyVoltageValue.Text; }
        }

        #endregion

        #region "Nominal Power" line

        /// <summary>
        /// Gets the "Nominal Power" label value.
        /// </summary>
        public string NominalPowerLabel
        {
            get { return labelNominalPower.Text; }
        }

        /// <summary>
        /// Gets the "Nominal Power" value.
        /// </summary>
        public string NominalPowerValue
        {
            get { return labelNominalPowerValue.Text; }
        }

        #endregion

        #region "Structure" array

        /// <summary>
        /// Gets the "Structure" label value.
        /// </summary>
        public string StructureLabel
        {
            get { return labelStructure.Text; }
        }

        /// <summary>
        /// Gets the 5 columns names.
        /// </summary>
        public IList<string> StructureColumnHeaders
        {
            get
            {
                // Header texts in display order: card, reference, serial number, version, vendor.
                return (new List<string> {
                    dataGridViewStructure.Columns[ColumnCard.Name].HeaderText,
                    dataGridViewStructure.Columns[ColumnReference.Name].HeaderText,
                    dataGridViewStructure.Columns[SerialNumber.Name].HeaderText,
                    dataGridViewStructure.Columns[ColumnVersion.Name].HeaderText,
                    dataGridViewStructure.Columns[ColumnVendorName.Name].HeaderText
                });
            }
        }

        /// <summary>
        /// Gets number from DataGridView lines.
        /// </summary>
        public int StructureRowsCount
        {
            get
            {
                // Five rows after the constructor, since the designer disables adding rows.
                return dataGridViewStructure.Rows.Count;
            }
        }

        /// <summary>
        /// Gets each cell contained in the given DataGridView line.
        /// </summary>
        /// <param name="row">Number of the line</param>
        public IList<string> GetStructureRowCells(int row)
        {
            // Same column order as StructureColumnHeaders. A row outside the grid gives five empty
            // strings.
            return (new List<string> {
                    GetStructureCellValue(row, ColumnCard.Name),
                    GetStructureCellValue(row, ColumnReference.Name),
                    GetStructureCellValue(row, SerialNumber.Name),
                    GetStructureCellValue(row, ColumnVersion.Name),
                    GetStructureCellValue(row, ColumnVendorName.Name)});
        }

        #endregion

        #endregion

        #region Comments of the section

        /// <summary>
        /// Gets the "Configurations" label value.
        /// </summary>
        public string ConfigurationsLabel
        {
            get { return labelConfigurations.Text; }
        }

        #endregion

        #region "FDT Version" line

        /// <summary>
        /// Gets the software release label value.
        /// </summary>
        public string SoftwareReleaseLabel
        {
            get { return labelSoftWareRelease.Text; }
        }

        /// <summary>
        /// Gets the software release value.
        /// </summary>
        public string SoftwareReleaseValue
        {
            get { return labelSoftwareValue.Text; }
        }

        #endregion

        #region "SafetyState" line

        /// <summary>
        /// Gets the SafetyState label value.
        /// </summary>
        public string SafetyStateLabel
        {
            get { return lblSafetyState.Text; }
        }

        /// <summary>
        /// Gets the SafetyState  value.
        /// </summary>
        public string SafetyStateValue
        {
            get { return lblSafetyStateValue.Text; }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// To avoid "Null reference exception" we use this function to return string.empty when we read a null value from datagridviewcell value
        /// </summary>
        /// <param name="row">value of row passed to fetch the datagrid value</param>
        /// <param name="columnName">value of column name passed to fetch the datagrid value</param>
        /// <returns>Empty string when Null reference value </returns>
        private string GetStructureCellValue(int row, string columnName)
        {
            String retVal = String.Empty;

            // Range check. On the five-row grid, row 5 or -1 returns an empty string.
            if (row >= 0 && row < dataGridViewStructure.Rows.Count)
            {
                // A cell that was never set, such as the control board's reference, holds null and
                // gives an empty string.
                if (dataGridViewStructure.Rows[row].Cells[columnName].Value != null)
                {
                    retVal = dataGridViewStructure.Rows[row].Cells[columnName].Value.ToString();
                }
            }

            return retVal;
        }

        #endregion

        #endregion Getters / Setters

        #region Designer

        /// <summary>
        /// Callback used to set the device name.
        /// </summary>
        private delegate void SetDeviceNameCallback(string deviceNameText);

        /// <summary>
        /// Container for designer components, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelNominalPowerValue;
        private System.Windows.Forms.Label labelSupplyVoltageValue;
        private System.Windows.Forms.Label labelNominalPower;
        private System.Windows.Forms.Label labelSupplyVoltage;
        private System.Windows.Forms.Label labelMaxTransientCurrentValue;
        private System.Windows.Forms.Label labelNominalCurrentValue;
        private System.Windows.Forms.Label labelMaxTransientCurrent;
        private System.Windows.Forms.Label labelNominalCurrent;
        /// <summary>
        /// Five read-only columns. The constructor adds the rows.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewStructure;
        private System.Windows.Forms.Label labelCharacteristics;
        private System.Windows.Forms.Label labelStructure;
        private System.Windows.Forms.Label labelConfigurations;
        private System.Windows.Forms.Label labelSoftWareRelease;
        private System.Windows.Forms.Label labelSoftwareValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCard;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnReference;
        private System.Windows.Forms.DataGridViewTextBoxColumn SerialNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnVersion;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnVendorName;
        private System.Windows.Forms.Label lblSafetyState;
        private System.Windows.Forms.Label lblSafetyStateValue;
        /// <summary>
        /// Caption hidden by OnLoad when no CRC attribute exists.
        /// </summary>
        private System.Windows.Forms.Label lblCRC1;
        private System.Windows.Forms.Label lblCRC1Value;
        private System.Windows.Forms.Label ldlDeviceInformation;
        private System.Windows.Forms.Label lblDeviceName;
        /// <summary>
        /// Holds the device name, which UpdatePANParameters reads to fill the PAN parameters.
        /// </summary>
        private System.Windows.Forms.Label lblDeviceNameValue;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only when Dispose is called explicitly (disposing is true),
            // not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes the controls themselves.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls of the panel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ATV32InformationTopologyPanel));
            System.Windows.Forms.DataGridViewCellStyle alternatingRowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle columnHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.labelNominalPowerValue = new System.Windows.Forms.Label();
            this.labelSupplyVoltageValue = new System.Windows.Forms.Label();
            this.labelNominalPower = new System.Windows.Forms.Label();
            this.labelSupplyVoltage = new System.Windows.Forms.Label();
            this.labelMaxTransientCurrentValue = new System.Windows.Forms.Label();
            this.labelNominalCurrentValue = new System.Windows.Forms.Label();
            this.labelMaxTransientCurrent = new System.Windows.Forms.Label();
            this.labelNominalCurrent = new System.Windows.Forms.Label();
            this.dataGridViewStructure = new System.Windows.Forms.DataGridView();
            this.ColumnCard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnReference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SerialNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVendorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelCharacteristics = new System.Windows.Forms.Label();
            this.labelStructure = new System.Windows.Forms.Label();
            this.labelConfigurations = new System.Windows.Forms.Label();
            this.labelSoftWareRelease = new System.Windows.Forms.Label();
            this.labelSoftwareValue = new System.Windows.Forms.Label();
            this.lblSafetyState = new System.Windows.Forms.Label();
            this.lblSafetyStateValue = new System.Windows.Forms.Label();
            this.lblCRC1 = new System.Windows.Forms.Label();
            this.lblCRC1Value = new System.Windows.Forms.Label();
            this.ldlDeviceInformation = new System.Windows.Forms.Label();
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.lblDeviceNameValue = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStructure)).BeginInit();
            this.SuspendLayout();
            // 
            // labelNominalPowerValue
            // 
            resources.ApplyResources(this.labelNominalPowerValue, "labelNominalPowerValue");
            this.labelNominalPowerValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelNominalPowerValue.Name = "labelNominalPowerValue";
            // 
            // labelSupplyVoltageValue
            // 
            resources.ApplyResources(this.labelSupplyVoltageValue, "labelSupplyVoltageValue");
            this.labelSupplyVoltageValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelSupplyVoltageValue.Name = "labelSupplyVoltageValue";
            // 
            // labelNominalPower
            // 
            resources.ApplyResources(this.labelNominalPower, "labelNominalPower");
            this.labelNominalPower.BackColor = System.Drawing.Color.Transparent;
            this.labelNominalPower.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelNominalPower.Name = "labelNominalPower";
            // 
            // labelSupplyVoltage
            // 
            resources.ApplyResources(this.labelSupplyVoltage, "labelSupplyVoltage");
            this.labelSupplyVoltage.BackColor = System.Drawing.Color.Transparent;
            this.labelSupplyVoltage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelSupplyVoltage.Name = "labelSupplyVoltage";
            // 
            // labelMaxTransientCurrentValue
            // 
            resources.ApplyResources(this.labelMaxTransientCurrentValue, "labelMaxTransientCurrentValue");
            this.labelMaxTransientCurrentValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelMaxTransientCurrentValue.Name = "labelMaxTransientCurrentValue";
            // 
            // labelNominalCurrentValue
            // 
            resources.ApplyResources(this.labelNominalCurrentValue, "labelNominalCurrentValue");
            this.labelNominalCurrentValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelNominalCurrentValue.Name = "labelNominalCurrentValue";
            // 
            // labelMaxTransientCurrent
            // 
            resources.ApplyResources(this.labelMaxTransientCurrent, "labelMaxTransientCurrent");
            this.labelMaxTransientCurrent.BackColor = System.Drawing.Color.Transparent;
            this.labelMaxTransientCurrent.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelMaxTransientCurrent.Name = "labelMaxTransientCurrent";
            // 
            // labelNominalCurrent
            // 
            resources.ApplyResources(this.labelNominalCurrent, "labelNominalCurrent");
            this.labelNominalCurrent.BackColor = System.Drawing.Color.Transparent;
            this.labelNominalCurrent.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelNominalCurrent.Name = "labelNominalCurrent";
            // 
            // dataGridViewStructure
            // 
            alternatingRowsStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            alternatingRowsStyle.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            alternatingRowsStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            alternatingRowsStyle.SelectionBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            alternatingRowsStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            alternatingRowsStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewStructure.AllowUserToAddRows = false;
            this.dataGridViewStructure.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.dataGridViewStructure.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewStructure.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewStructure.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewStructure.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewStructure.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewStructure.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            columnHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            columnHeadersStyle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            columnHeadersStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            columnHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewStructure.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.dataGridViewStructure.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewStructure.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnCard,
            this.ColumnReference,
            this.SerialNumber,
            this.ColumnVersion,
            this.ColumnVendorName});
            resources.ApplyResources(this.dataGridViewStructure, "dataGridViewStructure");
            this.dataGridViewStructure.EnableHeadersVisualStyles = false;
            this.dataGridViewStructure.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dataGridViewStructure.MultiSelect = false;
            this.dataGridViewStructure.Name = "dataGridViewStructure";
            this.dataGridViewStructure.ReadOnly = true;
            this.dataGridViewStructure.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            rowHeadersStyle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.dataGridViewStructure.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.dataGridViewStructure.RowHeadersVisible = false;
            rowsStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowsStyle.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            rowsStyle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            rowsStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            rowsStyle.SelectionBackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            rowsStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            rowsStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewStructure.RowsDefaultCellStyle = rowsStyle;
            this.dataGridViewStructure.RowTemplate.Height = 24;
            // 
            // ColumnCard
            // 
            this.ColumnCard.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.ColumnCard, "ColumnCard");
            this.ColumnCard.Name = "ColumnCard";
            this.ColumnCard.ReadOnly = true;
            // 
            // ColumnReference
            // 
            this.ColumnReference.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.ColumnReference, "ColumnReference");
            this.ColumnReference.Name = "ColumnReference";
            this.ColumnReference.ReadOnly = true;
            // 
            // SerialNumber
            // 
            this.SerialNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.SerialNumber, "SerialNumber");
            this.SerialNumber.Name = "SerialNumber";
            this.SerialNumber.ReadOnly = true;
            // 
            // ColumnVersion
            // 
            this.ColumnVersion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.ColumnVersion, "ColumnVersion");
            this.ColumnVersion.Name = "ColumnVersion";
            this.ColumnVersion.ReadOnly = true;
            // 
            // ColumnVendorName
            // 
            this.ColumnVendorName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.ColumnVendorName, "ColumnVendorName");
            this.ColumnVendorName.Name = "ColumnVendorName";
            this.ColumnVendorName.ReadOnly = true;
            // 
            // labelCharacteristics
            // 
            resources.ApplyResources(this.labelCharacteristics, "labelCharacteristics");
            this.labelCharacteristics.ForeColor = System.Drawing.Color.FromArgb(39, 181, 229);
            this.labelCharacteristics.Name = "labelCharacteristics";
            // 
            // labelStructure
            // 
            resources.ApplyResources(this.labelStructure, "labelStructure");
            this.labelStructure.ForeColor = System.Drawing.Color.FromArgb(39, 181, 229);
            this.labelStructure.Name = "labelStructure";
            // 
            // labelConfigurations
            // 
            resources.ApplyResources(this.labelConfigurations, "labelConfigurations");
            this.labelConfigurations.ForeColor = System.Drawing.Color.FromArgb(39, 181, 229);
            this.labelConfigurations.Name = "labelConfigurations";
            // 
            // labelSoftWareRelease
            // 
            resources.ApplyResources(this.labelSoftWareRelease, "labelSoftWareRelease");
            this.labelSoftWareRelease.BackColor = System.Drawing.Color.Transparent;
            this.labelSoftWareRelease.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelSoftWareRelease.Name = "labelSoftWareRelease";
            // 
            // labelSoftwareValue
            // 
            resources.ApplyResources(this.labelSoftwareValue, "labelSoftwareValue");
            this.labelSoftwareValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelSoftwareValue.Name = "labelSoftwareValue";
            // 
            // lblSafetyState
            // 
            resources.ApplyResources(this.lblSafetyState, "lblSafetyState");
            this.lblSafetyState.BackColor = System.Drawing.Color.Transparent;
            this.lblSafetyState.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSafetyState.Name = "lblSafetyState";
            // 
            // lblSafetyStateValue
            // 
            this.lblSafetyStateValue.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblSafetyStateValue, "lblSafetyStateValue");
            this.lblSafetyStateValue.Name = "lblSafetyStateValue";
            // 
            // lblCRC1
            // 
            resources.ApplyResources(this.lblCRC1, "lblCRC1");
            this.lblCRC1.BackColor = System.Drawing.Color.Transparent;
            this.lblCRC1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCRC1.Name = "lblCRC1";
            // 
            // lblCRC1Value
            // 
            resources.ApplyResources(this.lblCRC1Value, "lblCRC1Value");
            this.lblCRC1Value.BackColor = System.Drawing.Color.Transparent;
            this.lblCRC1Value.ForeColor = System.Drawing.Color.Blue;
            this.lblCRC1Value.Name = "lblCRC1Value";
            // 
            // ldlDeviceInformation
            // 
            resources.ApplyResources(this.ldlDeviceInformation, "ldlDeviceInformation");
            this.ldlDeviceInformation.ForeColor = System.Drawing.Color.FromArgb(39, 181, 229);
            this.ldlDeviceInformation.Name = "ldlDeviceInformation";
            // 
            // lblDeviceName
            // 
            resources.ApplyResources(this.lblDeviceName, "lblDeviceName");
            this.lblDeviceName.BackColor = System.Drawing.Color.Transparent;
            this.lblDeviceName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDeviceName.Name = "lblDeviceName";
            // 
            // lblDeviceNameValue
            // 
            this.lblDeviceNameValue.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblDeviceNameValue, "lblDeviceNameValue");
            this.lblDeviceNameValue.Name = "lblDeviceNameValue";
            // 
            // ATV32InformationTopologyPanel
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblDeviceNameValue);
            this.Controls.Add(this.lblDeviceName);
            this.Controls.Add(this.ldlDeviceInformation);
            this.Controls.Add(this.lblCRC1Value);
            this.Controls.Add(this.lblCRC1);
            this.Controls.Add(this.lblSafetyStateValue);
            this.Controls.Add(this.lblSafetyState);
            this.Controls.Add(this.labelSoftwareValue);
            this.Controls.Add(this.labelSoftWareRelease);
            this.Controls.Add(this.labelConfigurations);
            this.Controls.Add(this.labelStructure);
            this.Controls.Add(this.labelNominalPowerValue);
            this.Controls.Add(this.labelNominalCurrentValue);
            this.Controls.Add(this.labelNominalPower);
            this.Controls.Add(this.labelSupplyVoltageValue);
            this.Controls.Add(this.labelMaxTransientCurrentValue);
            this.Controls.Add(this.labelNominalCurrent);
            this.Controls.Add(this.labelSupplyVoltage);
            this.Controls.Add(this.labelCharacteristics);
            this.Controls.Add(this.dataGridViewStructure);
            this.Controls.Add(this.labelMaxTransientCurrent);
            this.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.Name = "ATV32InformationTopologyPanel";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStructure)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer

    }
}
