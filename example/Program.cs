/*
 * Runs the panel outside its host. Load turns each "path=value" line into an attribute of a new
 * kernel, then wraps the topology and drive parameter bricks in device bricks. Start hands that
 * kernel to a new panel and builds its layout, and Main chains the two from the command line. The
 * kernel is the only state they share: Main reads the tab, function and PAN results back from it
 * after Start returns. All values must be loaded before the device bricks are added, and the
 * kernel must be set before the layout is built.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using ArchitectureLayer.Architecture;
using DD.SysDev.Architecture;
using KernelInterfaces.Architecture;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;

namespace ATV71InformationTopologyPanel.Example
{
    /// <summary>
    /// Does the host's part: loads "full path=value" lines into the stand-in kernel, registers the
    /// device bricks, creates the panel, prints the tab, function and PAN states it set, and shows it.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Each brick id is the text before the first '|' of a full path. Load creates a parameter
        /// brick only when some input line starts with its id. If no line does, the device brick
        /// below wraps null.
        /// </summary>
        public const string TopologyBrickId = "ATV71#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel";
        public const string SystemDeviceId = "ATV71#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice";
        public const string DriveBrickId = "ATV71#DEV#Drive#DeviceModule.CD.ParameterModel";
        public const string DriveDeviceId = "ATV71#DEV#Drive#DeviceModule.DD.Device";

        /// <summary>
        /// Returns a new kernel for domain "ATV71" that holds one string attribute per distinct
        /// path. When a path appears more than once, the later line wins, so appended lines
        /// override earlier ones.
        /// </summary>
        public static Kernel Load(IEnumerable<string> lines, UserLevel userLevel)
        {
            Kernel kernel = new Kernel("ATV71", userLevel);
            foreach (string line in lines)
            {
                // The first '=' splits the line, so a value may itself contain '='. For example,
                // "B|A=1=2" sets path "B|A" to "1=2". Lines with no '=', or with '=' first (an
                // empty key), are skipped.
                int equals = line.IndexOf('=');
                if (equals > 0)
                    kernel.ElementsProvider.SetValue(line.Substring(0, equals).Trim(), line.Substring(equals + 1).Trim());
            }
            // This runs after every value is set, because GetElement on a bare brick id only finds
            // bricks that SetValue has already created.
            ElementsProvider elements = kernel.ElementsProvider;
            elements.Add(SystemDeviceId, new SystemDeviceBrick(elements.GetElement<ParametersManagerBrick>(TopologyBrickId)));
            elements.Add(DriveDeviceId, new DeviceBrick(elements.GetElement<ParametersManagerBrick>(DriveBrickId)));
            return kernel;
        }

        /// <summary>
        /// SetKernel comes first so that BuildLayout runs with the kernel in place. The empty
        /// string is the layout context.
        /// </summary>
        public static ATV71InformationTopologyPanel Start(IKernel kernel)
        {
            ATV71InformationTopologyPanel panel = new ATV71InformationTopologyPanel();
            panel.SetKernel(kernel);
            panel.BuildLayout(string.Empty);
            return panel;
        }

        [STAThread]
        public static void Main(string[] args)
        {
            // args[0] is the values file and args[1] a UserLevel name ("User" or "Expert").
            // Enum.Parse is case-sensitive here and throws on any other name.
            Kernel kernel = Load(File.ReadAllLines(args[0]), (UserLevel)Enum.Parse(typeof(UserLevel), args[1]));
            ATV71InformationTopologyPanel panel = Start(kernel);

            // Keys are "group/tab", holding the last value passed to each tab service.
            foreach (KeyValuePair<string, bool> tab in kernel.ServicesManager.TabVisible)
                Console.WriteLine("tab {0} visible: {1}", tab.Key, tab.Value);
            foreach (KeyValuePair<string, bool> tab in kernel.ServicesManager.TabEnabled)
                Console.WriteLine("tab {0} enabled: {1}", tab.Key, tab.Value);
            // The field and the FunctionManager property return the same object. State keys are
            // "group/function/state".
            foreach (KeyValuePair<string, string> state in kernel.ElementsProvider.GetElement<DeviceBrick>(SystemDeviceId).functionManager.States)
                Console.WriteLine("function {0}: {1}", state.Key, state.Value);
            foreach (KeyValuePair<string, bool> function in kernel.ElementsProvider.GetElement<DeviceBrick>(DriveDeviceId).FunctionManager.Enabled)
                Console.WriteLine("function {0} enabled: {1}", function.Key, function.Value);
            // PAN0 to PAN7 are read from the drive's RAM configuration. An absent attribute prints
            // "(none)" instead of failing.
            for (int i = 0; i < 8; i++)
            {
                IAttribute pan = ElementPath.GetExistingAttribute(DriveBrickId + "|MDL#DeviceParameters|CFG#RAM|PRM#PAN" + i + "|ATB#Value", kernel);
                Console.WriteLine("PAN{0} = {1}", i, pan == null ? "(none)" : pan.AsString());
            }

            Form form = new Form();
            form.Text = "ATV71 information";
            // The size is copied before docking, so the form opens at the panel's size and the
            // panel then fills the form.
            form.ClientSize = panel.Size;
            panel.Dock = DockStyle.Fill;
            form.Controls.Add(panel);
            // Unload runs when the window closes. Application.Run blocks until then.
            form.FormClosed += delegate { panel.Unload(); };
            Application.Run(form);
        }
    }
}
