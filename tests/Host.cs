using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DD.SysDev.Architecture;
using KernelInterfaces.Architecture;
using MTC.FunctionsManager.Functions;
using ParametersManager.Architecture;
using ParametersManager.Services;
using ParametersManager.Valorizations.Attributes;
using Panel = ATV32InformationTopologyPanel.ATV32InformationTopologyPanel;

namespace ATV32InformationTopologyPanel.Tests
{
    /// <summary>
    /// Does the host's part for a test: the sample model with the test's edits, SetKernel,
    /// BuildLayout, the panel shown in a Form, model changes, and Unload.
    /// </summary>
    internal sealed class Host : IDisposable
    {
        private readonly string[] model;

        private readonly Form form = new Form();

        /// <summary>
        /// Starts the panel over the sample model. Each edit is "path end=value" for the lines
        /// whose path ends so, or "path end" alone to drop them.
        /// </summary>
        public Host(string[] edits = null, UserLevel level = UserLevel.USER_LEVEL_HMI_EXPERT, string dataFolder = "Data")
        {
            model = File.ReadAllLines("ATV32.model").Select(line => Edit(line, edits ?? new string[0])).Where(line => line != null).ToArray();
            string modelFile = Path.GetTempFileName();
            File.WriteAllLines(modelFile, model);
            Kernel = new Kernel(modelFile, dataFolder, level);
            Panel.SetKernel(Kernel);
            Panel.BuildLayout(null);
            form.Controls.Add(Panel);
            form.Show();
            Application.DoEvents();
        }

        public Kernel Kernel { get; }

        public Panel Panel { get; } = new Panel();

        public DataGridView Grid => Panel.Controls.OfType<DataGridView>().Single();

        /// <summary>
        /// Gets the calls made to the drive's function manager.
        /// </summary>
        public FunctionManager DriveFunctions => Kernel.ElementsProvider.GetElement<DeviceBrick>(Panel.ATV32DeviceBrickId).FunctionManager;

        /// <summary>
        /// Gets the calls made to the system device's function manager.
        /// </summary>
        public FunctionManager SystemFunctions => ((DeviceBrick)Kernel.ElementsProvider.GetElement<DeviceBrick>(Panel.ATV32DeviceBrickId).ParentDevice).FunctionManager;

        /// <summary>
        /// Changes the attribute whose path ends so, as the drive or the host would.
        /// </summary>
        public void Set(string pathEnd, string value)
        {
            ModelFile.Apply(Kernel.ElementsProvider, this, FullPath(pathEnd) + "=" + value);
            Application.DoEvents();
        }

        /// <summary>
        /// Gets the attribute whose path ends so.
        /// </summary>
        public IAttribute Attribute(string pathEnd)
        {
            string path = FullPath(pathEnd);
            int separator = path.IndexOf('|');
            return Kernel.ElementsProvider.GetElement<ParametersManagerBrick>(path.Substring(0, separator)).GetAttribute(path.Substring(separator + 1));
        }

        /// <summary>
        /// Counts the changes of each PAN parameter.
        /// </summary>
        public int[] CountPanWrites()
        {
            int[] writes = new int[8];
            for (int i = 0; i < writes.Length; i++)
            {
                int pan = i;
                Attribute("PRM#PAN" + i + "|ATB#Value").ValueChanged += (sender, attribute) => writes[pan]++;
            }
            return writes;
        }

        /// <summary>
        /// Copies the data folder into a new folder, with only the files named.
        /// </summary>
        public static string DataFolder(params string[] files)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(folder, "MotorReferenceMapping"));
            foreach (string file in files)
            {
                File.Copy(Path.Combine("Data", "MotorReferenceMapping", file), Path.Combine(folder, "MotorReferenceMapping", file));
            }
            return folder;
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private string FullPath(string pathEnd)
        {
            return model.Select(line => line.Substring(0, line.IndexOf('='))).First(path => path.EndsWith(pathEnd, StringComparison.Ordinal));
        }

        private static string Edit(string line, string[] edits)
        {
            string path = line.Substring(0, line.IndexOf('='));
            foreach (string edit in edits)
            {
                string[] parts = edit.Split(new[] { '=' }, 2);
                if (path.EndsWith(parts[0], StringComparison.Ordinal))
                {
                    return parts.Length == 1 ? null : path + "=" + parts[1];
                }
            }
            return line;
        }
    }
}
