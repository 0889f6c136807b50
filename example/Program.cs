using System;
using System.Threading;
using System.Windows.Forms;
using KernelInterfaces.Architecture;
using ParametersManager.Services;

namespace ATV32InformationTopologyPanel.Example
{
    /// <summary>
    /// Example host program: does the host's part for the panel, with the host framework
    /// stand-in of stubs/.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// ATV32InformationTopologyPanel.Example.exe &lt;model file&gt; &lt;data folder&gt; [user level]
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: ATV32InformationTopologyPanel.Example.exe <model file> <data folder> [user level]");
                return 2;
            }
            UserLevel level = args.Length > 2 ? (UserLevel)Enum.Parse(typeof(UserLevel), args[2]) : UserLevel.USER_LEVEL_HMI_EXPERT;
            Kernel kernel = new Kernel(args[0], args[1], level);
            ATV32InformationTopologyPanel panel = new ATV32InformationTopologyPanel();
            panel.SetKernel(kernel);
            panel.BuildLayout(null);
            Form window = new Form { Text = "ATV32 information topology", AutoSize = true };
            window.Controls.Add(panel);
            window.FormClosed += (sender, e) => panel.Unload();
            window.Shown += (sender, e) => new Thread(() => ReadChanges(window, kernel, panel)) { IsBackground = true }.Start();
            Application.Run(window);
            return 0;
        }

        /// <summary>
        /// Applies each line of standard input to the model on the UI thread, as the drive and the
        /// host report changes; at its end, prints what the panel shows and closes the window.
        /// </summary>
        private static void ReadChanges(Form window, Kernel kernel, ATV32InformationTopologyPanel panel)
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string change = line;
                window.Invoke(new MethodInvoker(() => ModelFile.Apply(kernel.ElementsProvider, window, change)));
            }
            window.Invoke(new MethodInvoker(() =>
            {
                Console.WriteLine(panel.DeviceName + ": " + panel.DeviceNameValue);
                Console.WriteLine(panel.SafetyStateLabel + ": " + panel.SafetyStateValue);
                Console.WriteLine(panel.SoftwareReleaseLabel + ": " + panel.SoftwareReleaseValue);
                Console.WriteLine(panel.SupplyVoltageLabel + ": " + panel.SupplyVoltageValue);
                Console.WriteLine(panel.NominalPowerLabel + ": " + panel.NominalPowerValue);
                Console.WriteLine(panel.NominalCurrentLabel + ": " + panel.NominalCurrentValue);
                Console.WriteLine(panel.MaxTransientCurrentLabel + ": " + panel.MaxTransientCurrentValue);
                Console.WriteLine(string.Join(" | ", panel.StructureColumnHeaders));
                for (int row = 0; row < panel.StructureRowsCount; row++)
                {
                    Console.WriteLine(string.Join(" | ", panel.GetStructureRowCells(row)));
                }
                window.Close();
            }));
        }
    }
}
