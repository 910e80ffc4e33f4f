using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using ArchitectureLayer.Architecture;
using GUILibraryInterfaces.FunctionalPanel;
using GUILibraryInterfaces.Common.PropertyModel;
using KernelInterfaces.Architecture;
using ParametersManager.Architecture;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using FunctionsManager.Architecture;
using DD.SysDev.Architecture;


namespace ATV71InformationTopologyPanel
{
    /// <summary>
    /// Linker, kernel and the BuildLayout, SetKernel, Unload and NotificationLinkedDataHasChanged
    /// hooks come from FunctionalPanel. The panel keeps shared state in its fields: the cached
    /// bricks and attributes set up by BuildLayout, LinkLayout and whichRowsToDisplay, which Unload
    /// partly clears again.
    /// </summary>
    public class ATV71InformationTopologyPanel : FunctionalPanel
    {
        #region Fields

        #region pathes
        /// <summary>
        /// Ends with '|', so appending a relative path such as "MDL#Topology|..." gives a full
        /// element path for Linker.RegisterLink. RemoveOscilloscopeFromStandardMode also passes
        /// this form, bar included, as a brick id when systemBrick is still null.
        /// </summary>
        private const string TOPOLOGY_PROVIDER_PATH = "ATV71#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|";

        /// <summary>
        /// The same brick id without the trailing bar. BuildLayout and LinkLayout pass it to
        /// ElementsProvider.GetElement to obtain systemBrick itself rather than one of its
        /// elements.
        /// </summary>
        private const string TOPOLOGY_PROVIDERPATH = "ATV71#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel";
        private const string SYSTEM_DEVICE_PATH = "ATV71#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice";
        /// <summary>
        /// Relative path, joined to TOPOLOGY_PROVIDER_PATH in LinkPanel. Unlike the display paths
        /// below, it is nested under System_Current before Drive_Current.
        /// </summary>
        private const string ATV71_DEVICE_MODULE_TO_LOAD = "MDL#Topology|CFG#System_Current|CFG#Drive_Current|ATB#DeviceModuleToLoad";

        /// <summary>
        /// Prefix at the parameter level of the current drive's identification, ending with '|' so
        /// that an "ATB#..." segment can be appended.
        /// </summary>
        private const string PATH_CURRENT_DRIVE_IDENTIFICATION =
            TOPOLOGY_PROVIDER_PATH + "MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|";

        /// <summary>
        /// Prefix up to the "Drive_" attribute-name stem. Appending "Power", for example, gives
        /// exactly NOMINAL_POWER_SELECTED_ITEM_PATH.
        /// </summary>
        private const string ATTR_BASE =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_";

        /// <summary>
        /// Bound twice in LinkATV71InformationTopologyInterface: to the Reference cell of the
        /// device row and to labelReferenceValue, so both show the same attribute.
        /// </summary>
        private const string DISPLAYED_REFERENCE_SELECTED_ITEM_PATH =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_DisplayedReference";

        private const string HWTYPE_ITEM_PATH =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_HardwareType";

        private const string DISPLAYED_FIRMWARE_VERSION_SELECTED_ITEM_PATH =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Product Version";

        private const string SERIALNUMBER_SELECTED_ITEM_PATH =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Product Serial Number";

        private const string VENDORNAME_SELECTED_ITEM_PATH =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Vendor Name";

        private const string SUPPLY_SELECTED_ITEM_VOLTAGE_PATH =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Voltage";

        private const string NOMINAL_POWER_SELECTED_ITEM_PATH =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Power";

        private const string CTRL_REFERENCE_SELECTED_ITEM_PATH =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Internal Card 1 Info.Reference";

        private const string CTRL_FIRMWARE_VERSION_SELECTED_ITEM_PATH =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Internal Card 1 Info.Version";

        private const string CTRL_SERIALNUMBER_SELECTED_ITEM_PATH =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Internal Card 1 Info.SerialNumber";

        /// <summary>
        /// The same string as VENDORNAME_SELECTED_ITEM_PATH, and so is
        /// PWR_VENDORNAME_SELECTED_ITEM_PATH below.
        /// </summary>
        private const string CTRL_VENDORNAME_SELECTED_ITEM_PATH =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Vendor Name";

        private const string PWR_REFERENCE_SELECTED_ITEM_PATH =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Internal Card 2 Info.Reference";

        private const string PWR_FIRMWARE_VERSION_SELECTED_ITEM_PATH =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Internal Card 2 Info.Version";

        private const string PWR_SERIALNUMBER_SELECTED_ITEM_PATH =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Internal Card 2 Info.SerialNumber";

        private const string PWR_VENDORNAME_SELECTED_ITEM_PATH =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Vendor Name";

        /// <summary>
        /// Option board 1 takes its name, reference and vendor from the RsxOB1 identification
        /// parameter. Its version and serial number come from the drive's own identification
        /// parameter, as the next paths show.
        /// </summary>
        private const string ATTR_OB1_BASE =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#RsxOB1_Current|PRM#RsxOB1_Identification|ATB#RsxOB1_";

        private const string OB1_NAME_SELECTED_ITEM_PATH =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#RsxOB1_Current|PRM#RsxOB1_Identification|ATB#RsxOB1_Name";

        private const string OB1_REFERENCE_SELECTED_ITEM_PATH =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#RsxOB1_Current|PRM#RsxOB1_Identification|ATB#RsxOB1_Reference";

        /// <summary>
        /// Read from the drive identification attribute "Option Board 1 Info.Version", not from the
        /// RsxOB1 configuration.
        /// </summary>
        private const string OB1_FIRMWARE_VERSION_SELECTED_ITEM_PATH =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Option Board 1 Info.Version";

        private const string OB1_SERIALNUMBER_SELECTED_ITEM_PATH =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Option Board 1 Info.SerialNumber";

        private const string OB1_VENDORNAME_SELECTED_ITEM_PATH =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#RsxOB1_Current|PRM#RsxOB1_Identification|ATB#RsxOB1_VendorName";

        /// <summary>
        /// Same layout as the option board 1 paths: name, reference and vendor come from RsxOB2,
        /// while version and serial number come from the drive's "Option Board 2 Info." attributes.
        /// </summary>
        private const string ATTR_OB2_BASE =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#RsxOB2_Current|PRM#RsxOB2_Identification|ATB#RsxOB2_";

        private const string OB2_NAME_SELECTED_ITEM_PATH =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#RsxOB2_Current|PRM#RsxOB2_Identification|ATB#RsxOB2_Name";

        private const string OB2_REFERENCE_SELECTED_ITEM_PATH =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#RsxOB2_Current|PRM#RsxOB2_Identification|ATB#RsxOB2_Reference";

        private const string OB2_FIRMWARE_VERSION_SELECTED_ITEM_PATH =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Option Board 2 Info.Version";

        private const string OB2_SERIALNUMBER_SELECTED_ITEM_PATH =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Option Board 2 Info.SerialNumber";

        private const string OB2_VENDORNAME_SELECTED_ITEM_PATH =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#RsxOB2_Current|PRM#RsxOB2_Identification|ATB#RsxOB2_VendorName";

        /// <summary>
        /// Prefix for the encoder board's RsxEB identification attributes. The encoder row binds
        /// only its name, reference and vendor.
        /// </summary>
        private const string ATTR_EB_BASE =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#RsxEB_Current|PRM#RsxEB_Identification|ATB#RsxEB_";

        private const string EB_HARDWARETYPE_ITEM_PATH =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_O1CT";

        private const string EB_NAME_SELECTED_ITEM_PATH =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#RsxEB_Current|PRM#RsxEB_Identification|ATB#RsxEB_Name";

        private const string EB_REFERENCE_SELECTED_ITEM_PATH =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#RsxEB_Current|PRM#RsxEB_Identification|ATB#RsxEB_Reference";

        private const string EB_VENDORNAME_SELECTED_ITEM_PATH =
            TOPOLOGY_PROVIDER_PATH +
            "MDL#Topology|CFG#RsxEB_Current|PRM#RsxEB_Identification|ATB#RsxEB_VendorName";
        #endregion

        #region Color
        /// <summary>
        /// Colour names, resolved with Color.FromName in RefreshDataGridView to give the rows
        /// alternating white and cornsilk backgrounds.
        /// </summary>
        private const string COLOR_WHITE = "White";
        private const string COLOR_CORNSILK = "Cornsilk";
        #endregion

        #region HeaderColumnName
        /// <summary>
        /// Column Name values, used by the test accessors to look columns up by name. They must
        /// stay equal to the Name values that InitializeComponent assigns to the five columns.
        /// </summary>
        private const string COLUMN_CARD_HEADER = "ColumnCard";
        private const string COLUMN_REFERENCE_HEADER = "ColumnReference";
        private const string COLUMN_SERIALNUMBER_HEADER = "ColumnSerialNumber";
        private const string COLUMN_VERSION_HEADER = "ColumnVersion";
        private const string COLUMN_VENDORNAME_HEADER = "ColumnVendorName";
        #endregion

        /// <summary>
        /// Topology parameter brick. It is fetched lazily, only while null, in BuildLayout,
        /// RemoveOscilloscopeFromStandardMode and LinkLayout, then reused; the standard-mode and
        /// option-card lookups read it.
        /// </summary>
        private ParametersManagerBrick systemBrick;
        /// <summary>
        /// Environment parameter brick, fetched again on every BuildLayout. It supplies the device
        /// name, the tool name and the PS3 flag, and Unload uses it to unsubscribe the device-name
        /// handler.
        /// </summary>
        private ParametersManagerBrick envPM;

        /// <summary>
        /// Attributes cached by the whichRowsToDisplay getter. Unload sets them back to null so
        /// that the next getter call looks them up again.
        /// </summary>
        private IAttribute O1CT_Attribute;
        private IAttribute O2CT_Attribute;
        private IAttribute EBHT_Attribute;

        /// <summary>
        /// System device brick, resolved once from SYSTEM_DEVICE_PATH. Its function manager is used
        /// to mark the Oscilloscope function hidden.
        /// </summary>
        private DD.SysDev.Architecture.SystemDeviceBrick systemDevice;
        /// <summary>
        /// Drive device brick, resolved in RemoveOscilloscopeFromStandardMode. Its function manager
        /// enables or disables the drive functions by user level.
        /// </summary>
        private DD.SysDev.Architecture.DeviceBrick deviceBrick;

        /// <summary>
        /// Format string whose {0} is replaced by kernel.DomainId. A domain id D yields
        /// "D#DEV#Drive#DeviceModule.DD.Device".
        /// </summary>
        public const string ATV71DeviceBrickId = "{0}#DEV#Drive#DeviceModule.DD.Device";
        #endregion

        #region Constructor
        /// <summary>
        /// Runs before any kernel is set, so no links exist yet. The grid is sized for all six
        /// rows, and only the first three receive fixed card names; the software release label gets
        /// the four-part version of this assembly.
        /// </summary>
        public ATV71InformationTopologyPanel()
        {
            this.InitializeComponent();
            this.RefreshDataGridView(eIsRowPresent.Full);

            // Set Software Version
            this.labelSoftwareReleaseValue.Text = GetType().Assembly.GetName().Version.ToString();
        }
        #endregion

        #region DeviceName(PAN10) related methods
        /// <summary>
        /// Path relative to the environment brick envPM, not a full element path.
        /// </summary>
        private const string deviceNamePath = "MDL#Environment|CFG#ProjectInformation|ATB#DeviceName";
        /// <summary>
        /// Read by HideOscilloscope(IAttribute). When this attribute is true, the oscilloscope tab
        /// and function are left as they are.
        /// </summary>
        private const string isPS3FDTPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#IsPS3Fdt";

        private delegate void SetDeviceNameDelegate(string deviceNameText);
        /// <summary>
        /// Called from a non-UI thread, it re-posts itself with BeginInvoke, which returns before the
        /// label text has changed. The ValueChanged handler moves the whole update to the UI thread
        /// first, so the label and the PAN values agree.
        /// </summary>
        private void SetDeviceName(string DeviceNameText)
        {
            // InvokeRequired is checked on the label, which the panel's own thread created in
            // InitializeComponent.
            if (this.labelDeviceNameValue.InvokeRequired)
            {
                // The anonymous method captures DeviceNameText, so the re-posted call sets the
                // same text on the UI thread.
                MethodInvoker d = delegate
                {
                    SetDeviceName(DeviceNameText);
                };

                // BeginInvoke on the panel queues the call and does not wait for it to run.
                this.BeginInvoke(d);
            }
            else
            {
                this.labelDeviceNameValue.Text = DeviceNameText;
            }
        }

        /// <summary>
        /// Shows the name, subscribes to later changes, then pushes the current label text into the
        /// PAN parameters. It runs on the UI thread, so the label already holds the new name then.
        /// </summary>
        private void UpdateDeviceName()
        {
            IAttribute deviceNameAttrib = (IAttribute)envPM.GetElement(deviceNamePath);
            if (deviceNameAttrib != null)
            {
                SetDeviceName(deviceNameAttrib.AsString());
                // Removing before adding means repeated calls leave exactly one subscription,
                // because two delegates for the same method and target compare equal.
                deviceNameAttrib.ValueChanged -= new IAttributeValueChangedHandler(deviceNameAttrib_ValueChanged);
                deviceNameAttrib.ValueChanged += new IAttributeValueChangedHandler(deviceNameAttrib_ValueChanged);
            }
            // Runs even when the attribute is missing, and then packs whatever text the label
            // already holds.
            UpdatePANParameters();
        }

        /// <summary>
        /// Packs the device name into eight 16-bit PAN values, two ASCII characters each. The first
        /// character of each pair goes into the high byte. For example, "AB" gives 0x41 * 256 +
        /// 0x42 = 16706. Unused bytes stay zero, so a short name is zero padded. Only the first 16
        /// bytes of a longer name are written. Characters outside ASCII become '?'.
        /// </summary>
        private void UpdatePANParameters()
        {
            // Eight PAN parameters at two bytes each make a 16-byte buffer. Array.Copy below fills
            // it from the start, and the rest stays zero.
            int count = 8;
            byte[] strBytes = new byte[2 * count];
            byte[] bytesName = Encoding.ASCII.GetBytes(labelDeviceNameValue.Text);
            Array.Copy(bytesName, strBytes, Math.Min(bytesName.Length, strBytes.Length));

            // index walks strBytes two bytes per PAN value and reaches 16 when the outer loop
            // ends.
            int index = 0;
            for (int paramIndex = 0; paramIndex < count; paramIndex++)
            {
                byte[] panBytes = new byte[2];
                // The earlier character goes into panBytes[1]. BitConverter reads bytes in host
                // order, which on little-endian hosts makes panBytes[1] the high byte: "Hi" gives
                // panBytes {0x69, 0x48}, read as 0x4869 = 18537.
                for (int i = 1; i >= 0; i--)
                {
                    panBytes[i] = strBytes[index];
                    index++;
                }
                UInt16 val = BitConverter.ToUInt16(panBytes, 0);
                // paramIndex 0 to 7 selects PAN0 to PAN7, so the first two characters always land
                // in PAN0.
                this.ChangePANValue(val, paramIndex);
            }
        }

        /// <summary>
        /// Writes one PAN value into the drive's RAM configuration. The parameter named panId
        /// carries the value itself, and paramIndex picks which PAN parameter receives it.
        /// </summary>
        protected void ChangePANValue(UInt16 panId, int paramIndex)
        {
            string model = "PRM#PAN";
            string attributeName = "|ATB#Value";
            string deviceBrickId = "#DEV#Drive#DeviceModule.CD.ParameterModel";
            string path = string.Empty;
            if (kernel != null)
            {
                // The brick id is the domain id followed by the drive device module's parameter
                // model, for example "D#DEV#Drive#DeviceModule.CD.ParameterModel".
                path = (new StringBuilder(kernel.DomainId)).Append(deviceBrickId).ToString();
            }

            ParametersManagerBrick brick = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(path);

            // For paramIndex 3 the element path is
            // "MDL#DeviceParameters|CFG#RAM|PRM#PAN3|ATB#Value".
            IAttribute attribute = brick.GetElement("MDL#DeviceParameters|CFG#RAM|" + model + paramIndex + attributeName)
                                                            as IAttribute;
            // If no such attribute exists, nothing is written and no error is raised.
            if (attribute != null)
            {
                // The value is passed as a decimal string, for example "18537", with this panel
                // given as the source of the change.
                attribute.ChangeFromString(this, panId.ToString());
            }
        }

        /// <summary>
        /// Fires on every device name change, so the label and all eight PAN values are rewritten
        /// each time. A change notified on another thread is posted to the UI thread.
        /// </summary>
        private void deviceNameAttrib_ValueChanged(object sender, IAttribute attribute)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(UpdateDeviceName));
            }
            else
            {
                UpdateDeviceName();
            }
        }
        #endregion DeviceName(PAN10) related methods

        #region Private methods
        /// <summary>
        /// The order matters. The bricks must be resolved first, device-name tracking and the Unity
        /// check need envPM, and the standard-mode rules run before base.BuildLayout.
        /// </summary>
        public override void BuildLayout(string context)
        {
            // The environment brick lives under the domain's system device module in the ExtraData
            // parameter model, so its path depends on kernel.DomainId.
            string path = kernel.DomainId + "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
            // Fetched only while null, so a second BuildLayout reuses the brick already held.
            if (systemBrick == null && kernel != null)
                systemBrick = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(TOPOLOGY_PROVIDERPATH);

            if (systemDevice == null && kernel != null)
                systemDevice
                     = (DD.SysDev.Architecture.SystemDeviceBrick)kernel.ElementsProvider.GetElement(SYSTEM_DEVICE_PATH);

            envPM = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(path);
            if (envPM != null)
            {
                UpdateDeviceName();
                // The FDT tool name is matched with Contains here, so "Unity" anywhere in the name
                // is enough to hide the oscilloscope.
                IAttribute attr = (IAttribute)envPM
                                    .GetElement(@"MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#FdtToolIdentification|ATB#Name");
                if (attr != null && attr.AsString().Contains("Unity"))
                {
                    HideOscilloscope();
                }
            }
            // Runs whether or not envPM was found. The HideOscilloscope overload it calls also
            // copes with a null envPM.
            RemoveOscilloscopeFromStandardMode();
            base.BuildLayout(context);
        }

        /// <summary>
        /// Hides the System tab ScopeTabPage and marks the Oscilloscope system function hidden.
        /// Both steps are skipped while systemDevice is null.
        /// </summary>
        private void HideOscilloscope()
        {
            if (null != systemDevice)
            {
                kernel.ServicesManager
                     .ExecuteInternalService("DeviceView.TabsPanel.ChangeVisibilityOfTab",
                                             new object[] { "System", "ScopeTabPage", false });

                systemDevice.functionManager
                                 .ChangeFunctionState("SystemFunctions", "Oscilloscope", "Status.hidden", "true");
            }
        }

        /// <summary>
        /// Applies the standard-mode rules once systemBrick, systemDevice and kernel are all
        /// available, and otherwise does nothing.
        /// </summary>
        private void RemoveOscilloscopeFromStandardMode()
        {

            // Fallback lookup that uses the bar-terminated form of the topology path as the brick
            // id.
            if (systemBrick == null && kernel != null)
                systemBrick = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(TOPOLOGY_PROVIDER_PATH);

            if (systemBrick != null && null != systemDevice && null != kernel)
            {
                // Drive_IsStandardMode is read from both the current and the new configuration,
                // and the current one is preferred when it holds text.
                IAttribute isStandardModeCurrentAttr
                    = systemBrick.GetModel("Topology")
                                    .GetConfiguration("System_Current")
                                    .GetSubConfiguration("Drive_Current")
                                    .GetParameter("Drive_Identification")
                                    .GetAttribute("Drive_IsStandardMode");

                IAttribute isStandardModeNewAttr
                    = systemBrick.GetModel("Topology")
                                    .GetConfiguration("System_New")
                                    .GetSubConfiguration("Drive_New")
                                    .GetParameter("Drive_Identification")
                                    .GetAttribute("Drive_IsStandardMode");

                // Cached in the field, so the drive device brick is looked up only once.
                if (null == deviceBrick && null != kernel)
                    deviceBrick = kernel.ElementsProvider.GetElement<DD.SysDev.Architecture.DeviceBrick>(string.Format(ATV71DeviceBrickId, kernel.DomainId));

                // The new configuration is used only when the current value is null or empty. When
                // both are empty, none of the four steps below runs.
                if (isStandardModeCurrentAttr != null && !string.IsNullOrEmpty(isStandardModeCurrentAttr.AsString()))
                {
                    HideOscilloscope(isStandardModeCurrentAttr);
                    // The option-card check is done once and its result passed to both consumers,
                    // so tab visibility and tab enabling agree.
                    bool isUIOptionCardLoadedInTopology = IsUIOptionCardSelectedInTopologyInBasicMode();
                    CheckForParameterListTabExistance(isStandardModeCurrentAttr, isUIOptionCardLoadedInTopology);
                    CheckAndUpdateAsPerTheUserLevel(deviceBrick, isStandardModeCurrentAttr, isUIOptionCardLoadedInTopology);
                }
                else if (isStandardModeNewAttr != null && !string.IsNullOrEmpty(isStandardModeNewAttr.AsString()))
                {
                    HideOscilloscope(isStandardModeNewAttr);
                    bool isUIOptionCardLoadedInTopology = IsUIOptionCardSelectedInTopologyInBasicMode();
                    CheckForParameterListTabExistance(isStandardModeNewAttr, isUIOptionCardLoadedInTopology);
                    CheckAndUpdateAsPerTheUserLevel(deviceBrick, isStandardModeNewAttr, isUIOptionCardLoadedInTopology);
                }
            }
        }

        /// <summary>
        /// Returns true when an option card that needs the parameter list is present or cannot be
        /// ruled out. It returns false only when both option board names are found and each is one
        /// of the three listed names.
        /// </summary>
        private bool IsUIOptionCardSelectedInTopologyInBasicMode()
        {
            // Stays true when systemDevice is null or when either option board name attribute is
            // missing.
            bool isUIOptionCardLoadedInTopology = true;
            string IOBasicName = "IO basic";
            string IOExtendedName = "IO extended";
            string noneOptionCardName = "None";

            // List.Contains compares case-sensitively, so "none" does not match "None".
            List<string> optionCardNames = new List<string> { IOBasicName, IOExtendedName, noneOptionCardName };

            IAttribute OB1_Attribute = null, OB2_Attribute = null;
            DeviceBrick deviceBrick = null;
            IAttribute isStandardModeCurrentAttr, isStandardModeNewAttr;

            if (null != this.systemDevice)
            {
                // This local hides the deviceBrick field: the option board names are read from
                // systemDevice's own ParametersManager.
                deviceBrick = this.systemDevice as DeviceBrick;
                isStandardModeCurrentAttr = systemBrick.GetModel("Topology")
                                                            .GetConfiguration("System_Current")
                                                            .GetSubConfiguration("Drive_Current")
                                                            .GetParameter("Drive_Identification")
                                                            .GetAttribute("Drive_IsStandardMode");

                isStandardModeNewAttr = systemBrick.GetModel("Topology")
                                                            .GetConfiguration("System_New")
                                                            .GetSubConfiguration("Drive_New")
                                                            .GetParameter("Drive_Identification")
                                                            .GetAttribute("Drive_IsStandardMode");

                // The same preference as in RemoveOscilloscopeFromStandardMode: current
                // configuration first, then the new one.
                if (isStandardModeCurrentAttr != null && !string.IsNullOrEmpty(isStandardModeCurrentAttr.AsString()))
                {
                    OB1_Attribute = deviceBrick.ParametersManager
                                      .GetModel("Topology")
                                      .GetConfiguration("System_Current")
                                      .GetSubConfiguration("Drive_Current")
                                      .GetSubConfiguration("RsxOB1_Current")
                                      .GetParameter("RsxOB1_Identification")
                                      .GetAttribute("RsxOB1_Name");

                    OB2_Attribute = deviceBrick.ParametersManager
                                      .GetModel("Topology")
                                      .GetConfiguration("System_Current")
                                      .GetSubConfiguration("Drive_Current")
                                      .GetSubConfiguration("RsxOB2_Current")
                                      .GetParameter("RsxOB2_Identification")
                                      .GetAttribute("RsxOB2_Name");
                }
                else if (isStandardModeNewAttr != null && !string.IsNullOrEmpty(isStandardModeNewAttr.AsString()))
                {
                    OB1_Attribute = deviceBrick.ParametersManager
                                     .GetModel("Topology")
                                     .GetConfiguration("System_New")
                                     .GetSubConfiguration("Drive_New")
                                     .GetSubConfiguration("RsxOB1_New")
                                     .GetParameter("RsxOB1_Identification")
                                     .GetAttribute("RsxOB1_Name");

                    OB2_Attribute = deviceBrick.ParametersManager
                                     .GetModel("Topology")
                                     .GetConfiguration("System_New")
                                     .GetSubConfiguration("Drive_New")
                                     .GetSubConfiguration("RsxOB2_New")
                                     .GetParameter("RsxOB2_Identification")
                                     .GetAttribute("RsxOB2_Name");
                }
                // OB1 "None" with OB2 "IO basic" gives false. OB1 "None" with OB2 any other name
                // gives true, and so does a missing attribute on either board.
                if (OB1_Attribute != null && OB2_Attribute != null
                    && optionCardNames.Contains(OB1_Attribute.AsString())
                    && optionCardNames.Contains(OB2_Attribute.AsString()))
                {
                    isUIOptionCardLoadedInTopology = false;
                }
            }
            return isUIOptionCardLoadedInTopology;
        }

        /// <summary>
        /// At the User level this only disables tabs and functions, and at any other level it
        /// enables the same ones. Which of them are touched depends on standard mode and on the
        /// option-card flag.
        /// </summary>
        private void CheckAndUpdateAsPerTheUserLevel(DD.SysDev.Architecture.DeviceBrick deviceBrick,
                                                     IAttribute isDtmInStandardModeAttr,
                                                     bool isUIOptionCardLoadedInTopology)
        {
            // Only "YES", in any letter case, counts as standard mode. Any other text, such as
            // "NO", takes the non-standard branches.
            bool isDtmInStandardMode = isDtmInStandardModeAttr.AsString().Equals("YES", StringComparison.OrdinalIgnoreCase);

            // The branch is chosen by kernel.UserLevel. Every level other than User takes the else
            // branch, which enables the same tabs and functions.
            if (kernel.UserLevel == UserLevel.User)
            {
                if (!isDtmInStandardMode)
                {
                    kernel.ServicesManager
                          .ExecuteInternalService("DeviceView.TabsPanel.EnableTab",
                                                  new object[] { "System", "TopologyTabPage", false });

                    kernel.ServicesManager
                        .ExecuteInternalService("DeviceView.TabsPanel.EnableTab",
                                                 new object[] { "DEV#Drive", "ParametersListTabPage", false });

                    kernel.ServicesManager
                       .ExecuteInternalService("DeviceView.TabsPanel.EnableTab",
                                                 new object[] { "DEV#Drive", "FaultTabPage", false });

                    kernel.ServicesManager
                         .ExecuteInternalService("DeviceView.TabsPanel.EnableTab",
                                                new object[] { "DEV#Drive", "MonitoringTabPage", false });

                    kernel.ServicesManager
                         .ExecuteInternalService("DeviceView.TabsPanel.EnableTab",
                                                new object[] { "System", "ScopeTabPage", false });

                    kernel.ServicesManager
                       .ExecuteInternalService("DeviceView.TabsPanel.EnableTab",
                                              new object[] { "DEV#Drive", "ApplicativeFunctionTab", false });
                }

                // OperateTab is disabled for the User level whatever the mode.
                kernel.ServicesManager
                     .ExecuteInternalService("DeviceView.TabsPanel.EnableTab",
                                             new object[] { "DEV#Drive", "OperateTab", false });

                // In standard mode the parameter list is disabled only when an option card needs
                // it. Otherwise its enabled state is left as it was, and
                // CheckForParameterListTabExistance hides it instead.
                if (isDtmInStandardMode)
                {
                    if (isUIOptionCardLoadedInTopology)
                    {
                        kernel.ServicesManager
                            .ExecuteInternalService("DeviceView.TabsPanel.EnableTab",
                                                    new object[] { "DEV#Drive", "ParametersListTabPage", false });
                    }
                }

                if (!isDtmInStandardMode)
                {
                    // The same seven function ids are passed to EnableFunctions in the else
                    // branch, so the two lists must be kept in step.
                    deviceBrick.FunctionManager
                            .DisableFunctions(new string[]{"ATV71DiagnosticsFunction", "RefreshConfiguration"
                                              ,"ATV71MultiConfiguration", "ATV71Protection"
                                              ,"ATV71FactorySettingsFunction"
                                              ,"PersonalisationServiceId", "Oscilloscope"});
                }
            }
            else
            {
                // Mirror of the User branch with true in place of false.
                if (!isDtmInStandardMode)
                {
                    kernel.ServicesManager
                          .ExecuteInternalService("DeviceView.TabsPanel.EnableTab",
                                                  new object[] { "System", "TopologyTabPage", true });

                    kernel.ServicesManager
                        .ExecuteInternalService("DeviceView.TabsPanel.EnableTab",
                                                 new object[] { "DEV#Drive", "ParametersListTabPage", true });

                    kernel.ServicesManager
                       .ExecuteInternalService("DeviceView.TabsPanel.EnableTab",
                                                 new object[] { "DEV#Drive", "FaultTabPage", true });

                    kernel.ServicesManager
                         .ExecuteInternalService("DeviceView.TabsPanel.EnableTab",
                                                new object[] { "DEV#Drive", "MonitoringTabPage", true });

                    kernel.ServicesManager
                         .ExecuteInternalService("DeviceView.TabsPanel.EnableTab",
                                                new object[] { "System", "ScopeTabPage", true });

                    kernel.ServicesManager
                       .ExecuteInternalService("DeviceView.TabsPanel.EnableTab",
                                              new object[] { "DEV#Drive", "ApplicativeFunctionTab", true });
                }
                kernel.ServicesManager
                     .ExecuteInternalService("DeviceView.TabsPanel.EnableTab",
                                             new object[] { "DEV#Drive", "OperateTab", true });



                if (isDtmInStandardMode)
                {
                    if (isUIOptionCardLoadedInTopology)
                    {
                        kernel.ServicesManager
                            .ExecuteInternalService("DeviceView.TabsPanel.EnableTab",
                                                    new object[] { "DEV#Drive", "ParametersListTabPage", true });
                    }
                }

                if (!isDtmInStandardMode)
                {
                    deviceBrick.FunctionManager
                            .EnableFunctions(new string[]{"ATV71DiagnosticsFunction", "RefreshConfiguration"
                                              ,"ATV71MultiConfiguration", "ATV71Protection"
                                              ,"ATV71FactorySettingsFunction"
                                              ,"PersonalisationServiceId", "Oscilloscope"});
                }
            }
        }


        /// <summary>
        /// With the PS3 flag unset, marks the Oscilloscope function hidden and then shows or hides
        /// ScopeTabPage. The tab is hidden in standard mode or when the tool name starts with
        /// "Unity", and shown otherwise.
        /// </summary>
        private void HideOscilloscope(IAttribute isDtmInStandardModeAttr)
        {
            bool isPS3FDT = false;
            if (envPM != null)
            {
                IAttribute isPS3FDTAttr = (IAttribute)envPM.GetElement(isPS3FDTPath);
                if (isPS3FDTAttr != null)
                {
                    isPS3FDT = isPS3FDTAttr.AsBoolean();
                }
            }

            // A true PS3 flag skips the whole body, leaving both the tab and the function state
            // untouched.
            if (isPS3FDT == false)
            {
                // The null-conditional call gives null when envPM is null, and the Unity test is
                // then simply false.
                IAttribute appliToolName = (IAttribute)envPM
                                            ?.GetElement(@"MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#FdtToolIdentification|ATB#Name");

                string appliToolNameValue = string.Empty;
                if (appliToolName != null)
                {
                    // Here the name must start with "Unity", while BuildLayout accepts "Unity"
                    // anywhere in the name.
                    if (appliToolName.AsString().StartsWith("Unity") == true)
                    {
                        appliToolNameValue = "Unity";
                    }
                }

                // The function's hidden state is set whenever this branch runs. Only the tab's
                // visibility depends on the test below.
                if (null != systemDevice)
                    systemDevice.functionManager
                                 .ChangeFunctionState("SystemFunctions", "Oscilloscope", "Status.hidden", "true");

                if (isDtmInStandardModeAttr.AsString().Equals("YES", StringComparison.OrdinalIgnoreCase)
                    || "Unity".Equals(appliToolNameValue))
                {
                    kernel.ServicesManager
                        .ExecuteInternalService("DeviceView.TabsPanel.ChangeVisibilityOfTab",
                                                 new object[] { "System", "ScopeTabPage", false });

                    systemDevice
                        .functionManager.ChangeFunctionState("SystemFunctions", "Oscilloscope", "Status.hidden", "true");
                }
                else
                {
                    kernel.ServicesManager
                         .ExecuteInternalService("DeviceView.TabsPanel.ChangeVisibilityOfTab",
                                                 new object[] { "System", "ScopeTabPage", true });
                }
            }
        }

        /// <summary>
        /// Acts only in standard mode. There it shows ParametersListTabPage when an option card
        /// needs it and hides it otherwise; in any other mode the tab's visibility is left
        /// unchanged.
        /// </summary>
        private void CheckForParameterListTabExistance(IAttribute isDtmInStandardModeAttr, bool isUIOptionCardLoadedInTopology)
        {
            if (isDtmInStandardModeAttr.AsString().Equals("YES", StringComparison.OrdinalIgnoreCase))
            {
                if (isUIOptionCardLoadedInTopology)
                {
                    kernel.ServicesManager
                              .ExecuteInternalService("DeviceView.TabsPanel.ChangeVisibilityOfTab",
                                                      new object[] { "DEV#Drive", "ParametersListTabPage", true });
                }
                else
                {
                    kernel.ServicesManager
                        .ExecuteInternalService("DeviceView.TabsPanel.ChangeVisibilityOfTab",
                                                 new object[] { "DEV#Drive", "ParametersListTabPage", false });
                }
            }
        }
        #endregion Private methods

        #region Layout management
        /// <summary>
        /// Bit flags, one per grid row, in the same order as eRow. A set of rows is their bitwise
        /// OR.
        /// </summary>
        [Flags]
        public enum eIsRowPresent
        {
            Empty = 0,
            Device = 0x0001,
            ControlBoard = 0x0002,
            PowerBoard = 0x0004,
            OptionBoard1 = 0x0008,
            OptionBoard2 = 0x0010,
            EncoderBoard = 0x0020,
            /// <summary>
            /// All six bits set, which is 0x3F.
            /// </summary>
            Full = Device | ControlBoard | PowerBoard | OptionBoard1 | OptionBoard2 | EncoderBoard,
        }

        /// <summary>
        /// Fixed row indices used by RefreshDataGridView. They match the row positions in
        /// LinkATV71InformationTopologyInterface only while every earlier row is present.
        /// </summary>
        private enum eRow
        {
            Device = 0,
            ControlBoard = 1,
            PowerBoard = 2,
            OptionBoard1 = 3,
            OptionBoard2 = 4,
            EncoderBoard = 5,
            MAX_TABLE_ROW
        }

        /// <summary>
        /// Cell indices that match the order in which InitializeComponent adds the five columns.
        /// </summary>
        private enum eCol
        {
            Card = 0,
            Reference = 1,
            SerialNumber = 2,
            Version = 3,
            VendorName = 4,
            MAX_TABLE_COL
        }

        /// <summary>
        /// The getter caches the three attributes, fetching all three again if any one is null. The
        /// returned value is Full whatever those lookups find.
        /// </summary>
        public eIsRowPresent whichRowsToDisplay
        {
            get
            {
                if (O1CT_Attribute == null || O2CT_Attribute == null || EBHT_Attribute == null)
                {
                    O1CT_Attribute = ElementPath
                                        .GetExistingAttribute(OB1_REFERENCE_SELECTED_ITEM_PATH, kernel);

                    O2CT_Attribute = ElementPath
                                        .GetExistingAttribute(OB2_REFERENCE_SELECTED_ITEM_PATH, kernel);

                    EBHT_Attribute = ElementPath
                                        .GetExistingAttribute(EB_REFERENCE_SELECTED_ITEM_PATH, kernel);
                }

                return eIsRowPresent.Full;
            }
        }

        /// <summary>
        /// Counts the flags set in rowToDisplay among the six row flags. Device|PowerBoard, 0x05,
        /// gives 2, and Full gives 6.
        /// </summary>
        public int numberOfRows(eIsRowPresent rowToDisplay)
        {
            int nbrows = 0;

            // i starts at 1 and doubles each pass: 1, 2, 4, 8, 16, 32. The loop stops at 64, which
            // is Full + 1 = 0x40, so exactly six flags are tested.
            for (eIsRowPresent i = eIsRowPresent.Device; i < eIsRowPresent.Full + 1; i = (eIsRowPresent)((int)i << 1))
            {
                if ((rowToDisplay & i) != eIsRowPresent.Empty)
                    nbrows++;
            }
            return nbrows;
        }
        #endregion
        #region Manage Link Methode
        /// <summary>
        /// The base class stores the kernel first, because LinkPanel registers its link through the
        /// base Linker.
        /// </summary>
        public override void SetKernel(IKernel kernel)
        {
            base.SetKernel(kernel);
            LinkPanel();

        }
        #endregion
        #region Link Methode

        /// <summary>
        /// The grid is refreshed before cells are linked, because RegisterLink takes the cell
        /// objects of the current rows. systemBrick is filled in afterwards if it is still missing.
        /// </summary>
        protected void LinkLayout()
        {
            this.RefreshDataGridView(this.whichRowsToDisplay);

            // The height is fitted to the rows so the grid does not scroll. Six rows of 22 pixels
            // under a 23-pixel header give 155.
            dataGridViewStructure.Height
                = dataGridViewStructure.RowCount * dataGridViewStructure.RowTemplate.Height
                    + dataGridViewStructure.ColumnHeadersHeight;

            LinkATV71InformationTopologyInterface(true);

            if (this.systemBrick == null)
            {
                this.systemBrick = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(TOPOLOGY_PROVIDERPATH);
            }
        }

        /// <summary>
        /// Unregisters every grid cell and the four value labels. The panel-level link from
        /// LinkPanel stays in place.
        /// </summary>
        protected void UnlinkLayout()
        {
            this.LinkATV71InformationTopologyInterface(false);
        }
        #endregion

        #region Unload Methode
        /// <summary>
        /// Unlinks the layout and the panel, drops the cached attributes and detaches the
        /// device-name handler before calling the base Unload.
        /// </summary>
        public override void Unload()
        {
            UnlinkLayout();
            UnlinkPanel();
            O1CT_Attribute = null;
            O2CT_Attribute = null;
            EBHT_Attribute = null;

            // envPM is null when BuildLayout never ran, and the null-conditional call then skips
            // the unsubscribe.
            IAttribute attributeDeviceName = (IAttribute)envPM?.GetElement(deviceNamePath);
            if (attributeDeviceName != null)
            {
                attributeDeviceName.ValueChanged -= new IAttributeValueChangedHandler(deviceNameAttrib_ValueChanged);
            }

            base.Unload();
        }
        #endregion

        /// <summary>
        /// Sets the row count, writes fixed card names into rows 0 to 2 and colours all rows. It
        /// needs at least three rows, because it indexes those three rows directly.
        /// </summary>
        private void RefreshDataGridView(eIsRowPresent rowPresent)
        {
            // Setting RowCount adds or removes rows to reach numberOfRows(rowPresent). For Full
            // that is six.
            this.dataGridViewStructure.RowCount = this.numberOfRows(rowPresent);

            //Initialize each line 
            dataGridViewStructure.Rows[(int)eRow.Device].Cells[(int)eCol.Card].Value
                     = Properties.Resources.TOPO_INFORMATION_DEVICE;
            dataGridViewStructure.Rows[(int)eRow.ControlBoard].Cells[(int)eCol.Card].Value
                    = Properties.Resources.TOPO_INFORMATION_CONTROL_BOARD;
            dataGridViewStructure.Rows[(int)eRow.PowerBoard].Cells[(int)eCol.Card].Value
                    = Properties.Resources.TOPO_INFORMATION_POWER_BOARD;
            //OptionBoard 1 is initialized with linking value
            //OptionBoard 2 is initialized with linking value
            //EncoderBoard is initialized with linking value

            for (int i = 0; i < dataGridViewStructure.Rows.Count; i++)
                for (int j = 0; j < dataGridViewStructure.Columns.Count; j++)
                    if (i % 2 == 0)
                        dataGridViewStructure.Rows[i].Cells[j].Style.BackColor = Color.FromName(COLOR_WHITE);
                    else
                        dataGridViewStructure.Rows[i].Cells[j].Style.BackColor = Color.FromName(COLOR_CORNSILK);
        }

        #region Update Link with interface
        /// <summary>
        /// Rows are filled in flag order, and index advances only for present rows, so row positions
        /// match RefreshDataGridView. Option and encoder boards also link the Card column, which
        /// takes the board name from the model.
        /// </summary>
        private void LinkATV71InformationTopologyInterface(bool linkState)
        {
            // index is the grid row of the next present row. It advances only after a present row,
            // so the rows stay packed in flag order.
            if (linkState == true)
            {
                //Update the DataGridView
                int index = 0; //Always start by Device Name

                eIsRowPresent rows = this.whichRowsToDisplay;
                if ((rows & eIsRowPresent.Device) != eIsRowPresent.Empty)
                {
                    base.Linker.RegisterLink(dataGridViewStructure.Rows[index].Cells[(int)eCol.Reference],
                                             DISPLAYED_REFERENCE_SELECTED_ITEM_PATH);

                    base.Linker.RegisterLink(dataGridViewStructure.Rows[index].Cells[(int)eCol.SerialNumber],
                                             SERIALNUMBER_SELECTED_ITEM_PATH);

                    base.Linker.RegisterLink(dataGridViewStructure.Rows[index].Cells[(int)eCol.Version],
                                             DISPLAYED_FIRMWARE_VERSION_SELECTED_ITEM_PATH);

                    base.Linker.RegisterLink(dataGridViewStructure.Rows[index].Cells[(int)eCol.VendorName],
                                             VENDORNAME_SELECTED_ITEM_PATH);
                    index++;
                }
                if ((rows & eIsRowPresent.ControlBoard) != eIsRowPresent.Empty)
                {
                    base.Linker.RegisterLink(dataGridViewStructure.Rows[index].Cells[(int)eCol.Reference],
                                             CTRL_REFERENCE_SELECTED_ITEM_PATH);

                    base.Linker.RegisterLink(dataGridViewStructure.Rows[index].Cells[(int)eCol.SerialNumber],
                                             CTRL_SERIALNUMBER_SELECTED_ITEM_PATH);

                    base.Linker.RegisterLink(dataGridViewStructure.Rows[index].Cells[(int)eCol.Version],
                                             CTRL_FIRMWARE_VERSION_SELECTED_ITEM_PATH);

                    // The control board and power board rows bind the drive vendor path for their
                    // vendor column, as the device row does.
                    base.Linker.RegisterLink(dataGridViewStructure.Rows[index].Cells[(int)eCol.VendorName],
                                             VENDORNAME_SELECTED_ITEM_PATH);
                    index++;
                }
                if ((rows & eIsRowPresent.PowerBoard) != eIsRowPresent.Empty)
                {
                    base.Linker.RegisterLink(dataGridViewStructure.Rows[index].Cells[(int)eCol.Reference],
                                             PWR_REFERENCE_SELECTED_ITEM_PATH);

                    base.Linker.RegisterLink(dataGridViewStructure.Rows[index].Cells[(int)eCol.SerialNumber],
                                             PWR_SERIALNUMBER_SELECTED_ITEM_PATH);

                    base.Linker.RegisterLink(dataGridViewStructure.Rows[index].Cells[(int)eCol.Version],
                                             PWR_FIRMWARE_VERSION_SELECTED_ITEM_PATH);

                    base.Linker.RegisterLink(dataGridViewStructure.Rows[index].Cells[(int)eCol.VendorName],
                                             VENDORNAME_SELECTED_ITEM_PATH);
                    index++;
                }
                if ((rows & eIsRowPresent.OptionBoard1) != eIsRowPresent.Empty)
                {
                    // Option and encoder board rows bind their Card cell to the board name in the
                    // model, where rows 0 to 2 show fixed resource text.
                    base.Linker.RegisterLink(dataGridViewStructure.Rows[index].Cells[(int)eCol.Card],
                                             OB1_NAME_SELECTED_ITEM_PATH);

                    base.Linker.RegisterLink(dataGridViewStructure.Rows[index].Cells[(int)eCol.Reference],
                                             OB1_REFERENCE_SELECTED_ITEM_PATH);

                    base.Linker.RegisterLink(dataGridViewStructure.Rows[index].Cells[(int)eCol.SerialNumber],
                                             OB1_SERIALNUMBER_SELECTED_ITEM_PATH);

                    base.Linker.RegisterLink(dataGridViewStructure.Rows[index].Cells[(int)eCol.Version],
                                             OB1_FIRMWARE_VERSION_SELECTED_ITEM_PATH);

                    base.Linker.RegisterLink(dataGridViewStructure.Rows[index].Cells[(int)eCol.VendorName],
                                             OB1_VENDORNAME_SELECTED_ITEM_PATH);
                    index++;
                }
                if ((rows & eIsRowPresent.OptionBoard2) != eIsRowPresent.Empty)
                {
                    base.Linker.RegisterLink(dataGridViewStructure.Rows[index].Cells[(int)eCol.Card],
                                             OB2_NAME_SELECTED_ITEM_PATH);

                    base.Linker.RegisterLink(dataGridViewStructure.Rows[index].Cells[(int)eCol.Reference],
                                             OB2_REFERENCE_SELECTED_ITEM_PATH);

                    base.Linker.RegisterLink(dataGridViewStructure.Rows[index].Cells[(int)eCol.SerialNumber],
                                             OB2_SERIALNUMBER_SELECTED_ITEM_PATH);

                    base.Linker.RegisterLink(dataGridViewStructure.Rows[index].Cells[(int)eCol.Version],
                                             OB2_FIRMWARE_VERSION_SELECTED_ITEM_PATH);

                    base.Linker.RegisterLink(dataGridViewStructure.Rows[index].Cells[(int)eCol.VendorName],
                                             OB2_VENDORNAME_SELECTED_ITEM_PATH);
                    index++;
                }
                // The encoder row binds no serial number or version, so those two cells stay
                // empty. index is not advanced because no row follows.
                if ((rows & eIsRowPresent.EncoderBoard) != eIsRowPresent.Empty)
                {
                    base.Linker.RegisterLink(dataGridViewStructure.Rows[index].Cells[(int)eCol.Card],
                                             EB_NAME_SELECTED_ITEM_PATH);

                    base.Linker.RegisterLink(dataGridViewStructure.Rows[index].Cells[(int)eCol.Reference],
                                             EB_REFERENCE_SELECTED_ITEM_PATH);

                    base.Linker.RegisterLink(dataGridViewStructure.Rows[index].Cells[(int)eCol.VendorName],
                                             EB_VENDORNAME_SELECTED_ITEM_PATH);
                }

                //Update External Information
                base.Linker.RegisterLink(this.labelReferenceValue, DISPLAYED_REFERENCE_SELECTED_ITEM_PATH);
                base.Linker.RegisterLink(this.labelSupplyVoltageValue, SUPPLY_SELECTED_ITEM_VOLTAGE_PATH);
                base.Linker.RegisterLink(this.labelNominalPowerValue, NOMINAL_POWER_SELECTED_ITEM_PATH);
                base.Linker.RegisterLink(this.labelHardwareTypeValue, HWTYPE_ITEM_PATH);
            }
            else
            {
                //Update the DataGridView
                for (int i = 0; i < this.dataGridViewStructure.Rows.Count; i++)
                {
                    // Every cell of every row is unregistered, including the Card cells of rows 0
                    // to 2, which were never linked.
                    for (int j = 0; j < dataGridViewStructure.Columns.Count; j++)
                    {
                        base.Linker.UnRegisterLink(this.dataGridViewStructure.Rows[i].Cells[j]);
                    }
                }

                //Update External Information

                base.Linker.UnRegisterLink(this.labelSupplyVoltageValue);
                base.Linker.UnRegisterLink(this.labelNominalPowerValue);
                base.Linker.UnRegisterLink(this.labelReferenceValue);
                base.Linker.UnRegisterLink(this.labelHardwareTypeValue);
            }
        }
        #endregion

        /// <summary>
        /// Called by the framework with the linked object and its new value. Calls with a null
        /// object or a null value are ignored.
        /// </summary>
        public override void NotificationLinkedDataHasChanged(object objectId, object newValue)
        {
            if (objectId != null && newValue != null)
            {
                // The row check skips cells whose row is no longer inside the grid, for example
                // after RowCount has dropped.
                if ((objectId is DataGridViewCell) && (objectId as DataGridViewCell).RowIndex < this.dataGridViewStructure.RowCount)
                    (objectId as DataGridViewCell).Value = newValue.ToString();
                else if (objectId is System.Windows.Forms.Label)
                    (objectId as System.Windows.Forms.Label).Text = newValue.ToString();
                else if (objectId is Boolean)
                {
                    // Any Boolean object id, such as the one registered by LinkPanel, rebuilds all
                    // cell and label links from scratch.
                    UnlinkLayout();
                    LinkLayout();

                }
            }
        }

        #region Link Panel to PackageEditor
        /// <summary>
        /// Used only as the link object for the module-to-load attribute. Notifications for it
        /// arrive as a Boolean, which triggers a relink.
        /// </summary>
        private bool m_LinkToAtv71 = false;

        private void LinkPanel()
        {
            // Linked once per SetKernel, and unlinked in Unload through UnlinkPanel.
            Linker.RegisterLink(m_LinkToAtv71, TOPOLOGY_PROVIDER_PATH + ATV71_DEVICE_MODULE_TO_LOAD);
        }

        private void UnlinkPanel()
        {
            Linker.UnRegisterLink(m_LinkToAtv71);
        }

        #endregion

        #region Test ATV71
        /// <summary>
        /// Read-only accessors that return the current text of each label and grid cell, so the
        /// displayed values can be checked from outside the panel.
        /// </summary>
        public string CharacteristicsLabel
        {
            get
            {
                return labelCharacteristics.Text;
            }
        }

        public string NominalPowerValue
        {
            get
            {
                return labelNominalPowerValue.Text;
            }
        }

        public string NominalPowerLabel
        {
            get
            {
                return labelNominalPower.Text;
            }
        }

        public string SupplyVoltageValue
        {
            get
            {
                return labelSupplyVoltageValue.Text;
            }
        }

        public string SupplyVoltageLabel
        {
            get
            {
                return labelSupplyVoltage.Text;
            }
        }

        public string ReferenceLabel
        {
            get
            {
                return labelReference.Text;
            }
        }

        public string ReferenceValue
        {
            get
            {
                return labelReferenceValue.Text;
            }
        }

        public string HardwareTypeLabel
        {
            get
            {
                return labelHardwareType.Text;
            }
        }

        public string HardwareTypeValue
        {
            get
            {
                return labelHardwareTypeValue.Text;
            }
        }

        public string SoftwareRelease
        {
            get
            {
                return labelSoftwareRelease.Text;
            }
        }

        public string SoftwareReleaseValue
        {
            get
            {
                return labelSoftwareReleaseValue.Text;
            }
        }

        public string ConfigurationLabel
        {
            get
            {
                return labelConfiguration.Text;
            }
        }

        public string DeviceName
        {
            get
            {
                return labelDeviceName.Text;
            }
        }

        public string DeviceNameValue
        {
            get
            {
                return labelDeviceNameValue.Text;
            }
        }

        public string StructureLabel
        {
            get
            {
                return labelStructure.Text;
            }
        }

        /// <summary>
        /// Header texts in grid column order, looked up by column Name, so a renamed column would
        /// break the lookup.
        /// </summary>
        public IList<string> StructureColumnHeaders
        {
            get
            {
                return new List<string>
                {
                    dataGridViewStructure.Columns[COLUMN_CARD_HEADER].HeaderText,
                    dataGridViewStructure.Columns[COLUMN_REFERENCE_HEADER].HeaderText,
                    dataGridViewStructure.Columns[COLUMN_SERIALNUMBER_HEADER].HeaderText,
                    dataGridViewStructure.Columns[COLUMN_VERSION_HEADER].HeaderText,
                    dataGridViewStructure.Columns[COLUMN_VENDORNAME_HEADER].HeaderText
                };
            }
        }

        public int StructureRowsCount
        {
            get
            {
                return dataGridViewStructure.Rows.Count;
            }
        }

        /// <summary>
        /// The five cell texts of a row in column order. An out-of-range row yields five empty
        /// strings.
        /// </summary>
        public IList<string> GetStructureRowCells(int row)
        {
            return   new List<string>
                {
                    GetStructureCellValue(row, COLUMN_CARD_HEADER),
                    GetStructureCellValue(row, COLUMN_REFERENCE_HEADER),
                    GetStructureCellValue(row, COLUMN_SERIALNUMBER_HEADER),
                    GetStructureCellValue(row, COLUMN_VERSION_HEADER),
                    GetStructureCellValue(row, COLUMN_VENDORNAME_HEADER)
                };
        }

        private string GetStructureCellValue(int row, string columnName)
        {
            string retVal = String.Empty;
             // A null cell value also yields an empty string, which covers cells that no link
             // notification has filled yet.
             if (row >= 0 && row < dataGridViewStructure.Rows.Count && dataGridViewStructure.Rows[row].Cells[columnName].Value != null)
            {
                retVal = dataGridViewStructure.Rows[row].Cells[columnName].Value.ToString();
            }
            return retVal;
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Container for designer components, disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label labelCharacteristics;
        private Label labelNominalPowerValue;
        private Label labelNominalPower;
        private Label labelSupplyVoltageValue;
        private Label labelSupplyVoltage;
        private Label labelStructure;
        /// <summary>
        /// Read-only grid with five columns: card, reference, serial number, version and vendor
        /// name. Rows are added through RowCount, not by the user.
        /// </summary>
        private DataGridView dataGridViewStructure;
        private Label labelHardwareType;
        private Label labelHardwareTypeValue;
        private Label labelReferenceValue;
        private Label labelReference;
        private TableLayoutPanel tableLayoutPanel1;
        private DataGridViewTextBoxColumn ColumnCard;
        private DataGridViewTextBoxColumn ColumnReference;
        private DataGridViewTextBoxColumn ColumnSerialNumber;
        private DataGridViewTextBoxColumn ColumnVersion;
        private DataGridViewTextBoxColumn ColumnVendorName;
        private Label labelConfiguration;
        private Label labelSoftwareRelease;
        private Label labelSoftwareReleaseValue;

        private Label labelDeviceInformation;
        private Label labelDeviceName;
        private Label labelDeviceNameValue;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only for an explicit Dispose call. The base class then
            // releases the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources
                         = new System.ComponentModel.ComponentResourceManager(typeof(ATV71InformationTopologyPanel));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            labelCharacteristics = new Label();
            labelNominalPowerValue = new Label();
            labelNominalPower = new Label();
            labelSupplyVoltageValue = new Label();
            labelSupplyVoltage = new Label();
            labelStructure = new Label();
            dataGridViewStructure = new DataGridView();
            ColumnCard = new DataGridViewTextBoxColumn();
            ColumnReference = new DataGridViewTextBoxColumn();
            ColumnSerialNumber = new DataGridViewTextBoxColumn();
            ColumnVersion = new DataGridViewTextBoxColumn();
            ColumnVendorName = new DataGridViewTextBoxColumn();
            labelHardwareType = new Label();
            labelHardwareTypeValue = new Label();
            labelReferenceValue = new Label();
            labelReference = new Label();
            tableLayoutPanel1 = new TableLayoutPanel();
            labelConfiguration = new Label();
            labelSoftwareRelease = new Label();
            labelSoftwareReleaseValue = new Label();
            labelDeviceInformation = new Label();
            labelDeviceName = new Label();
            labelDeviceNameValue = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStructure)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelCharacteristics
            // 
            resources.ApplyResources(this.labelCharacteristics, "labelCharacteristics");
            this.labelCharacteristics.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelCharacteristics.MinimumSize = new System.Drawing.Size(95, 20);
            this.labelCharacteristics.Name = "labelCharacteristics";
            // 
            // labelNominalPowerValue
            // 
            resources.ApplyResources(this.labelNominalPowerValue, "labelNominalPowerValue");
            this.labelNominalPowerValue.ForeColor = System.Drawing.Color.Black;
            this.labelNominalPowerValue.MinimumSize = new System.Drawing.Size(138, 20);
            this.labelNominalPowerValue.Name = "labelNominalPowerValue";
            // 
            // labelNominalPower
            // 
            resources.ApplyResources(this.labelNominalPower, "labelNominalPower");
            this.labelNominalPower.BackColor = System.Drawing.Color.Transparent;
            this.labelNominalPower.ForeColor = System.Drawing.Color.Black;
            this.labelNominalPower.MinimumSize = new System.Drawing.Size(138, 20);
            this.labelNominalPower.Name = "labelNominalPower";
            // 
            // labelSupplyVoltageValue
            // 
            resources.ApplyResources(this.labelSupplyVoltageValue, "labelSupplyVoltageValue");
            this.labelSupplyVoltageValue.ForeColor = System.Drawing.Color.Black;
            this.labelSupplyVoltageValue.MinimumSize = new System.Drawing.Size(138, 20);
            this.labelSupplyVoltageValue.Name = "labelSupplyVoltageValue";
            // 
            // labelSupplyVoltage
            // 
            resources.ApplyResources(this.labelSupplyVoltage, "labelSupplyVoltage");
            this.labelSupplyVoltage.BackColor = System.Drawing.Color.Transparent;
            this.labelSupplyVoltage.ForeColor = System.Drawing.Color.Black;
            this.labelSupplyVoltage.MinimumSize = new System.Drawing.Size(138, 20);
            this.labelSupplyVoltage.Name = "labelSupplyVoltage";
            // 
            // labelStructure
            // 
            resources.ApplyResources(this.labelStructure, "labelStructure");
            this.labelStructure.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelStructure.MinimumSize = new System.Drawing.Size(95, 20);
            this.labelStructure.Name = "labelStructure";
            // 
            // dataGridViewStructure
            // 
            this.dataGridViewStructure.AllowUserToAddRows = false;
            this.dataGridViewStructure.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewStructure.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewStructure.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewStructure.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewStructure.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewStructure.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ButtonFace;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.ButtonFace;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStructure.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewStructure.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            ColumnCard,
            ColumnReference,
            ColumnSerialNumber,
            ColumnVersion,
            ColumnVendorName});
            this.tableLayoutPanel1.SetColumnSpan(this.dataGridViewStructure, 2);
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.GrayText;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.GrayText;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewStructure.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGridViewStructure, "dataGridViewStructure");
            this.dataGridViewStructure.EnableHeadersVisualStyles = false;
            this.dataGridViewStructure.GridColor = System.Drawing.Color.White;
            this.dataGridViewStructure.MultiSelect = false;
            this.dataGridViewStructure.Name = "dataGridViewStructure";
            this.dataGridViewStructure.ReadOnly = true;
            this.dataGridViewStructure.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridViewStructure.RowHeadersVisible = false;
            this.dataGridViewStructure.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.MenuBar;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.MenuBar;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewStructure.RowsDefaultCellStyle = dataGridViewCellStyle3;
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
            // ColumnSerialNumber
            // 
            this.ColumnSerialNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.ColumnSerialNumber, "ColumnSerialNumber");
            this.ColumnSerialNumber.Name = "ColumnSerialNumber";
            this.ColumnSerialNumber.ReadOnly = true;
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
            this.ColumnVendorName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.ColumnVendorName, "ColumnVendorName");
            this.ColumnVendorName.Name = "ColumnVendorName";
            this.ColumnVendorName.ReadOnly = true;
            // 
            // labelHardwareType
            // 
            resources.ApplyResources(this.labelHardwareType, "labelHardwareType");
            this.labelHardwareType.BackColor = System.Drawing.Color.Transparent;
            this.labelHardwareType.ForeColor = System.Drawing.Color.Black;
            this.labelHardwareType.MinimumSize = new System.Drawing.Size(138, 20);
            this.labelHardwareType.Name = "labelHardwareType";
            // 
            // labelHardwareTypeValue
            // 
            resources.ApplyResources(this.labelHardwareTypeValue, "labelHardwareTypeValue");
            this.labelHardwareTypeValue.ForeColor = System.Drawing.Color.Black;
            this.labelHardwareTypeValue.MinimumSize = new System.Drawing.Size(138, 20);
            this.labelHardwareTypeValue.Name = "labelHardwareTypeValue";
            // 
            // labelReferenceValue
            // 
            resources.ApplyResources(this.labelReferenceValue, "labelReferenceValue");
            this.labelReferenceValue.ForeColor = System.Drawing.Color.Black;
            this.labelReferenceValue.MinimumSize = new System.Drawing.Size(138, 20);
            this.labelReferenceValue.Name = "labelReferenceValue";
            // 
            // labelReference
            // 
            resources.ApplyResources(this.labelReference, "labelReference");
            this.labelReference.BackColor = System.Drawing.Color.Transparent;
            this.labelReference.ForeColor = System.Drawing.Color.Black;
            this.labelReference.MinimumSize = new System.Drawing.Size(138, 20);
            this.labelReference.Name = "labelReference";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelStructure, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelHardwareTypeValue, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelNominalPowerValue, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelReferenceValue, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelSupplyVoltageValue, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.dataGridViewStructure, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelReference, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelHardwareType, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelSupplyVoltage, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelNominalPower, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelCharacteristics, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelConfiguration, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelSoftwareRelease, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelSoftwareReleaseValue, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelDeviceInformation, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelDeviceName, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelDeviceNameValue, 2, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelConfiguration
            // 
            resources.ApplyResources(this.labelConfiguration, "labelConfiguration");
            this.labelConfiguration.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelConfiguration.MinimumSize = new System.Drawing.Size(95, 20);
            this.labelConfiguration.Name = "labelConfiguration";
            // 
            // labelSoftwareRelease
            // 
            resources.ApplyResources(this.labelSoftwareRelease, "labelSoftwareRelease");
            this.labelSoftwareRelease.BackColor = System.Drawing.Color.Transparent;
            this.labelSoftwareRelease.ForeColor = System.Drawing.Color.Black;
            this.labelSoftwareRelease.MinimumSize = new System.Drawing.Size(138, 20);
            this.labelSoftwareRelease.Name = "labelSoftwareRelease";
            // 
            // labelSoftwareReleaseValue
            // 
            resources.ApplyResources(this.labelSoftwareReleaseValue, "labelSoftwareReleaseValue");
            this.labelSoftwareReleaseValue.ForeColor = System.Drawing.Color.Black;
            this.labelSoftwareReleaseValue.MinimumSize = new System.Drawing.Size(138, 20);
            this.labelSoftwareReleaseValue.Name = "labelSoftwareReleaseValue";
            // 
            // labelDeviceInformation
            // 
            resources.ApplyResources(this.labelDeviceInformation, "labelDeviceInformation");
            this.labelDeviceInformation.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelDeviceInformation.MinimumSize = new System.Drawing.Size(95, 20);
            this.labelDeviceInformation.Name = "labelDeviceInformation";
            // 
            // labelDeviceName
            // 
            resources.ApplyResources(this.labelDeviceName, "labelDeviceName");
            this.labelDeviceName.BackColor = System.Drawing.Color.Transparent;
            this.labelDeviceName.ForeColor = System.Drawing.Color.Black;
            this.labelDeviceName.MinimumSize = new System.Drawing.Size(138, 20);
            this.labelDeviceName.Name = "labelDeviceName";
            // 
            // labelDeviceNameValue
            // 
            resources.ApplyResources(this.labelDeviceNameValue, "labelDeviceNameValue");
            this.labelDeviceNameValue.ForeColor = System.Drawing.Color.Black;
            this.labelDeviceNameValue.MinimumSize = new System.Drawing.Size(138, 20);
            this.labelDeviceNameValue.Name = "labelDeviceNameValue";
            // 
            // ATV71InformationTopologyPanel
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "ATV71InformationTopologyPanel";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.BackColor;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.BackColor;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.BackColor;
            this.Tag = "HHID=DTMHelp::IDH_MYDEVICE";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStructure)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
