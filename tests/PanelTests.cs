/*
 * xUnit tests that check the panel against expected values. Each test builds a fresh kernel from
 * atv71.txt in the working directory, appends its own override lines, and starts a panel through
 * the example's Load and Start. Set then changes attributes after start, so the panel's linked
 * labels, grid cells and PAN parameters can be checked as they update. The helpers read tab and
 * function results back from the kernel. They return null where nothing was ever set, so a test
 * can tell "never touched" apart from "set to false".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using ArchitectureLayer.Architecture;
using ATV71InformationTopologyPanel.Example;
using DD.SysDev.Architecture;
using KernelInterfaces.Architecture;
using Xunit;

using Panel = ATV71InformationTopologyPanel.ATV71InformationTopologyPanel;

namespace ATV71InformationTopologyPanel.Tests
{
    /// <summary>
    /// Drives the panel as the host does (example's Load and Start) over example/atv71.txt,
    /// with a few lines overriding it.
    /// </summary>
    public class PanelTests
    {
        /// <summary>
        /// Constants ending in '=' are prefixes for override lines, with the value appended. The
        /// others are full attribute paths for Set.
        /// </summary>
        private const string Topology = Program.TopologyBrickId + "|MDL#Topology|";
        /// <summary>
        /// This ends at "ATB#Drive_", so appending a suffix such as "DisplayedReference" gives a
        /// full attribute path.
        /// </summary>
        private const string Identification = Topology + "CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_";
        private const string CurrentDrive = Topology + "CFG#System_Current|CFG#Drive_Current|";
        private const string StandardModeCurrent = CurrentDrive + "PRM#Drive_Identification|ATB#Drive_IsStandardMode=";
        private const string StandardModeNew = Topology + "CFG#System_New|CFG#Drive_New|PRM#Drive_Identification|ATB#Drive_IsStandardMode=";
        private const string OptionBoard2Name = CurrentDrive + "CFG#RsxOB2_Current|PRM#RsxOB2_Identification|ATB#RsxOB2_Name=";
        private const string Environment = "ATV71#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel|MDL#Environment|CFG#";
        private const string DeviceName = Environment + "ProjectInformation|ATB#DeviceName";
        private const string ToolName = Environment + "States|CFG#ApplicativeStates|PRM#FdtToolIdentification|ATB#Name=";
        private const string IsPS3Fdt = Environment + "States|CFG#ApplicativeStates|ATB#IsPS3Fdt=";

        private static readonly string[] Functions = { "ATV71DiagnosticsFunction", "RefreshConfiguration",
            "ATV71MultiConfiguration", "ATV71Protection", "ATV71FactorySettingsFunction", "PersonalisationServiceId", "Oscilloscope" };
        /// <summary>
        /// The entries use the "group/tab" key format that ServicesManager builds from its first
        /// two service arguments.
        /// </summary>
        private static readonly string[] UserTabs = { "System/TopologyTabPage", "DEV#Drive/ParametersListTabPage", "DEV#Drive/FaultTabPage",
            "DEV#Drive/MonitoringTabPage", "System/ScopeTabPage", "DEV#Drive/ApplicativeFunctionTab", "DEV#Drive/OperateTab" };

        /// <summary>
        /// Each Start replaces this kernel. In tests that start more than once, the helpers look
        /// only at the last kernel.
        /// </summary>
        private Kernel kernel;

        private Panel Start(UserLevel userLevel, params string[] lines)
        {
            // Concat puts the override lines after the file's lines, so their values replace the
            // file's for the same path.
            kernel = Program.Load(File.ReadAllLines("atv71.txt").Concat(lines), userLevel);
            return Program.Start(kernel);
        }

        private Panel Start(params string[] lines)
        {
            return Start(UserLevel.User, lines);
        }

        /// <summary>
        /// After Start, an existing attribute changes through ChangeFromString. That raises
        /// ValueChanged only when the text differs, so setting the same value notifies nobody.
        /// </summary>
        private void Set(string fullPath, string value)
        {
            kernel.ElementsProvider.SetValue(fullPath, value);
        }

        private string Pan(int index)
        {
            // This throws NullReferenceException if the PAN attribute is missing, so it is only
            // usable when the PAN is present.
            return ElementPath.GetExistingAttribute(Program.DriveBrickId + "|MDL#DeviceParameters|CFG#RAM|PRM#PAN" + index + "|ATB#Value", kernel).AsString();
        }

        private bool? Tab(Dictionary<string, bool> states, string tab)
        {
            bool state;
            // A tab whose service was never called gives null rather than false.
            return states.TryGetValue(tab, out state) ? state : (bool?)null;
        }

        private bool? Visible(string tab)
        {
            return Tab(kernel.ServicesManager.TabVisible, tab);
        }

        private FunctionsManager.Architecture.FunctionManager DriveFunctions
        {
            get { return kernel.ElementsProvider.GetElement<DeviceBrick>(Program.DriveDeviceId).FunctionManager; }
        }

        private string OscilloscopeHidden()
        {
            string state;
            // This key is only present if the panel called ChangeFunctionState for the
            // Oscilloscope status. Otherwise the method returns null.
            kernel.ElementsProvider.GetElement<DeviceBrick>(Program.SystemDeviceId).functionManager.States
                .TryGetValue("SystemFunctions/Oscilloscope/Status.hidden", out state);
            return state;
        }

        [Fact]
        public void IdentityLabelsAndBoardTableShowTheLinkedValues()
        {
            Panel panel = Start();

            Assert.Equal("ATV71HU22N4", panel.ReferenceValue);
            Assert.Equal("Standard", panel.HardwareTypeValue);
            Assert.Equal("380/480 V 3-phase", panel.SupplyVoltageValue);
            Assert.Equal("2.2 kW / 3 HP", panel.NominalPowerValue);
            Assert.Equal(6, panel.StructureRowsCount);
            Assert.Equal(new[] { "Drive", "ATV71HU22N4", "8B0912345678", "V6.1 IE 71", "Example Drives Ltd" }, panel.GetStructureRowCells(0));
            Assert.Equal(new[] { "Control board", "VX4A71101", "7C0812345001", "V6.1 IE 41", "Example Drives Ltd" }, panel.GetStructureRowCells(1));
            Assert.Equal(new[] { "Power board", "VX5A1HD22N4", "6D0812345002", "V1.4 IE 05", "Example Drives Ltd" }, panel.GetStructureRowCells(2));
            Assert.Equal(new[] { "IO extended", "VW3A3202", "5E0812345003", "V1.2 IE 03", "Example Drives Ltd" }, panel.GetStructureRowCells(3));
            Assert.Equal(new[] { "Modbus TCP", "VW3A3310", "4F0812345004", "V2.0 IE 01", "Example Drives Ltd" }, panel.GetStructureRowCells(4));
            // The encoder row is expected to have empty serial-number and version cells.
            Assert.Equal(new[] { "Encoder interface", "VW3A3401", "", "", "Example Drives Ltd" }, panel.GetStructureRowCells(5));

            DataGridView grid = (DataGridView)panel.Controls.Find("dataGridViewStructure", true)[0];
            // Expected colours for column 4 alternate by row: rows 0, 2 and 4 are White, rows 1, 3
            // and 5 are Cornsilk.
            for (int row = 0; row < 6; row++)
                Assert.Equal(row % 2 == 0 ? Color.White : Color.Cornsilk, grid.Rows[row].Cells[4].Style.BackColor);

            // These changes come after start, so they reach the panel only through its linked
            // attributes. Both the label and grid cell 1 of row 0 must follow.
            Set(Identification + "DisplayedReference", "ATV71HU30N4");
            Set(Identification + "Power", "3 kW / 4 HP");
            Assert.Equal("ATV71HU30N4", panel.ReferenceValue);
            Assert.Equal("ATV71HU30N4", panel.GetStructureRowCells(0)[1]);
            Assert.Equal("3 kW / 4 HP", panel.NominalPowerValue);
        }

        [Fact]
        public void SoftwareReleaseShowsThePanelAssemblyVersion()
        {
            Assert.Equal(typeof(Panel).Assembly.GetName().Version.ToString(), Start().SoftwareReleaseValue);
        }

        [Fact]
        public void DeviceNameIsShownAndPackedIntoThePanParameters()
        {
            Panel panel = Start();
            Assert.Equal("PUMP_STATION_01", panel.DeviceNameValue);
            // The expected PAN values hold two ASCII codes each, the first in the high byte. "PU"
            // gives 0x50 and 0x55, so 0x5055 = 20565. PAN7 covers characters 14 and 15 of the
            // 15-character name: '1' and nothing, so 0x3100 = 12544.
            Assert.Equal("20565", Pan(0));
            Assert.Equal("12544", Pan(7));

            Set(DeviceName, "AB");
            Assert.Equal("AB", panel.DeviceNameValue);
            // "AB" gives 0x4142 = 16706, and the PANs past the name are expected to be 0.
            Assert.Equal(new[] { "16706", "0", "0", "0", "0", "0", "0", "0" }, Enumerable.Range(0, 8).Select(Pan));

            Set(DeviceName, "PUMP_STATION_0123");
            Assert.Equal("PUMP_STATION_0123", panel.DeviceNameValue);
            // Only 16 characters fit in eight PANs. Characters 14 and 15 are '1' and '2', so
            // 0x3132 = 12594, and the final '3' is dropped.
            Assert.Equal("12594", Pan(7));

            // Reading Handle creates the window handle first. The change then comes from another
            // thread, and the assertions run only after DoEvents has processed pending messages.
            // "CD" is 0x4344 = 17220.
            Assert.NotEqual(IntPtr.Zero, panel.Handle);
            Thread notifier = new Thread(() => Set(DeviceName, "CD"));
            notifier.Start();
            notifier.Join();
            Application.DoEvents();
            Assert.Equal("CD", panel.DeviceNameValue);
            Assert.Equal("17220", Pan(0));
        }

        [Fact]
        public void OscilloscopeIsHiddenUnderUnityAndLeftAloneUnderPS3Fdt()
        {
            // Each Start below builds a new kernel, so each case begins only from the file plus
            // its own overrides.
            Start(ToolName + "Unity Pro XL");
            Assert.False(Visible("System/ScopeTabPage"));
            Assert.Equal("true", OscilloscopeHidden());

            Start(StandardModeCurrent + "YES");
            Assert.False(Visible("System/ScopeTabPage"));

            Start();
            Assert.True(Visible("System/ScopeTabPage"));

            // With IsPS3Fdt true, the test expects the scope tab service and the oscilloscope
            // state to be left untouched, even in standard mode.
            Start(IsPS3Fdt + "true", StandardModeCurrent + "YES");
            Assert.Null(Visible("System/ScopeTabPage"));
            Assert.Null(OscilloscopeHidden());
        }

        [Fact]
        public void StandardModeShowsTheParameterListOnlyForANonBasicOptionBoard()
        {
            Start(StandardModeCurrent + "YES");
            Assert.True(Visible("DEV#Drive/ParametersListTabPage"));

            // Lower-case "yes" is expected to count as standard mode here. The parameter list is
            // hidden because option board 2 is named "None".
            Start(StandardModeCurrent + "yes", OptionBoard2Name + "None");
            Assert.False(Visible("DEV#Drive/ParametersListTabPage"));

            // A current value of "NO" is expected to win over the new configuration's "YES",
            // leaving the tab untouched.
            Start(StandardModeCurrent + "NO", StandardModeNew + "YES");
            Assert.Null(Visible("DEV#Drive/ParametersListTabPage"));

            // These lines end in '=', so the current value is empty. The test then expects the new
            // configuration's "YES" to be used.
            Start(StandardModeCurrent, StandardModeNew + "YES");
            Assert.True(Visible("DEV#Drive/ParametersListTabPage"));

            // With both values empty, the panel is expected to call no tab or function service at
            // all.
            Start(StandardModeCurrent, StandardModeNew);
            Assert.Empty(kernel.ServicesManager.TabVisible);
            Assert.Empty(kernel.ServicesManager.TabEnabled);
            Assert.Empty(DriveFunctions.Enabled);
            Assert.Null(OscilloscopeHidden());
        }

        [Fact]
        public void UserLevelSwitchesTabsAndFunctions()
        {
            Start(UserLevel.User);
            Assert.Equal(UserTabs.Select(tab => (bool?)false), UserTabs.Select(tab => Tab(kernel.ServicesManager.TabEnabled, tab)));
            // Indexing Enabled throws KeyNotFoundException if a function was never enabled or
            // disabled, so every listed function must have been set.
            Assert.Equal(Functions.Select(function => false), Functions.Select(function => DriveFunctions.Enabled[function]));

            Start(UserLevel.Expert);
            Assert.Equal(UserTabs.Select(tab => (bool?)true), UserTabs.Select(tab => Tab(kernel.ServicesManager.TabEnabled, tab)));
            Assert.Equal(Functions.Select(function => true), Functions.Select(function => DriveFunctions.Enabled[function]));

            // In standard mode, only the OperateTab and ParametersListTabPage tabs are expected to
            // get EnableTab calls, and the drive functions are left untouched.
            Start(UserLevel.User, StandardModeCurrent + "YES");
            Assert.Equal(new[] { "DEV#Drive/OperateTab", "DEV#Drive/ParametersListTabPage" }, kernel.ServicesManager.TabEnabled.Keys.OrderBy(tab => tab));
            Assert.Empty(DriveFunctions.Enabled);
        }

        [Fact]
        public void ModuleReloadRelinksTheGridAndLabels()
        {
            Panel panel = Start();
            // The module reload comes before the two changes, so the test expects the grid and
            // labels to be linked again and to follow the new values.
            Set(CurrentDrive + "ATB#DeviceModuleToLoad", "ATV71_V62");
            Set(Identification + "Product Serial Number", "8B0999999999");
            Set(Identification + "HardwareType", "Heavy duty");

            Assert.Equal("8B0999999999", panel.GetStructureRowCells(0)[2]);
            Assert.Equal("Heavy duty", panel.HardwareTypeValue);
        }

        [Fact]
        public void UnloadRemovesTheLinksAndTheDeviceNameHandler()
        {
            Panel panel = Start();
            Set(DeviceName, "AB");
            // After Unload, none of the later changes may reach the panel. The labels, grid and
            // PAN0 keep the values from before, and 16706 is still "AB".
            panel.Unload();

            Set(Identification + "DisplayedReference", "ATV71HU30N4");
            Set(CurrentDrive + "ATB#DeviceModuleToLoad", "ATV71_V62");
            Set(DeviceName, "CD");
            Assert.Equal("ATV71HU22N4", panel.ReferenceValue);
            Assert.Equal("ATV71HU22N4", panel.GetStructureRowCells(0)[1]);
            Assert.Equal("AB", panel.DeviceNameValue);
            Assert.Equal("16706", Pan(0));
        }

        [Fact]
        public void InspectionCountsRowsAndAnswersEmptyOutOfRange()
        {
            Panel panel = Start();
            Assert.Equal(Panel.eIsRowPresent.Full, panel.whichRowsToDisplay);
            Assert.Equal(0, panel.numberOfRows(Panel.eIsRowPresent.Empty));
            Assert.Equal(6, panel.numberOfRows(Panel.eIsRowPresent.Full));
            // The row flags combine with '|', and the count for Device plus EncoderBoard is
            // expected to be 2.
            Assert.Equal(2, panel.numberOfRows(Panel.eIsRowPresent.Device | Panel.eIsRowPresent.EncoderBoard));
            // Indexes outside 0 to 5, on either side, are expected to return five empty strings
            // rather than throw.
            Assert.Equal(new[] { "", "", "", "", "" }, panel.GetStructureRowCells(6));
            Assert.Equal(new[] { "", "", "", "", "" }, panel.GetStructureRowCells(-1));
            Assert.Equal(new[] { "Card", "Reference", "Serial number", "Version", "Vendor name" }, panel.StructureColumnHeaders);
            Assert.Equal("Characteristics", panel.CharacteristicsLabel);
            Assert.Equal("Device name", panel.DeviceName);
        }
    }
}
