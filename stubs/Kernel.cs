// Stand-in for the host framework: the kernel that the host hands to the panel, loaded from a
// device model file, with the host's data folder (plain or zipped) and the user level.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using ParametersManager.Architecture;
using ParametersManager.Services;

namespace KernelInterfaces.Architecture
{
    /// <summary>
    /// Expertise level of the connected user.
    /// </summary>
    public enum UserLevel
    {
        USER_LEVEL_HMI_BASIC,
        USER_LEVEL_HMI_EXPERT
    }

    /// <summary>
    /// What the host gives to its panels.
    /// </summary>
    public interface IKernel
    {
        /// <summary>
        /// Gets the domain, the first part of every element identifier.
        /// </summary>
        string DomainId { get; }

        /// <summary>
        /// Gets the elements of the project.
        /// </summary>
        ElementsProvider ElementsProvider { get; }

        /// <summary>
        /// Gets the host's services.
        /// </summary>
        ServicesManager ServicesManager { get; }

        /// <summary>
        /// Gets the host's data files.
        /// </summary>
        FilesManager FilesManager { get; }

        /// <summary>
        /// Gets the level of the connected user.
        /// </summary>
        UserLevel UserLevel { get; }

        /// <summary>
        /// Gets the absolute path of a file of the data folder (the host's one when dataFolder is null).
        /// </summary>
        string GetFullAbsoluteDataPath(string dataFolder, string relativePath);
    }

    /// <summary>
    /// The host's data folder. When it is a .zip archive, its files are read from the folder of
    /// the same name beside it, and extracted from the archive on demand.
    /// </summary>
    public class FilesManager
    {
        private readonly string archive;

        private readonly string storageFolder = Path.Combine(Path.GetTempPath(), "IsolatedStorage");

        /// <summary>
        /// Creates the files manager of the data folder or archive.
        /// </summary>
        public FilesManager(string dataFolder)
        {
            DataFolderZipped = string.Equals(Path.GetExtension(dataFolder), ".zip", StringComparison.OrdinalIgnoreCase);
            archive = DataFolderZipped ? dataFolder : null;
            DataFolder = DataFolderZipped ? Path.ChangeExtension(dataFolder, null) : dataFolder;
        }

        /// <summary>
        /// Gets whether the data folder is a zipped archive.
        /// </summary>
        public bool DataFolderZipped { get; }

        /// <summary>
        /// Gets the folder that data paths are given in.
        /// </summary>
        public string DataFolder { get; }

        /// <summary>
        /// Extracts the archive's entry of a data path into the isolated storage.
        /// </summary>
        /// <returns>The extracted file's path, and the name that DeleteIsolatedStorageFile takes.</returns>
        public string[] ExtractFileToIsoLatedStorage(string path)
        {
            string entryName = path.Substring(DataFolder.Length).TrimStart('/', '\\').Replace('\\', '/');
            string name = Path.GetFileName(entryName);
            using (ZipArchive zip = ZipFile.OpenRead(archive))
            {
                ZipArchiveEntry entry = zip.Entries.FirstOrDefault(e => e.FullName.Replace('\\', '/') == entryName);
                if (entry != null)
                {
                    Directory.CreateDirectory(storageFolder);
                    entry.ExtractToFile(Path.Combine(storageFolder, name), true);
                }
            }
            return new[] { Path.Combine(storageFolder, name), name };
        }

        /// <summary>
        /// Deletes a file of the isolated storage.
        /// </summary>
        public void DeleteIsolatedStorageFile(string name)
        {
            File.Delete(Path.Combine(storageFolder, name));
        }
    }

    /// <summary>
    /// The kernel of a project loaded from a device model file: the three parameters managers,
    /// the drive device brick over the drive's manager (when the file has one) and its parent,
    /// the system device brick.
    /// </summary>
    public class Kernel : IKernel
    {
        /// <summary>
        /// Loads the model file, with the data folder (or .zip archive) and the user level.
        /// </summary>
        public Kernel(string modelFile, string dataFolder, UserLevel userLevel)
        {
            FilesManager = new FilesManager(dataFolder);
            UserLevel = userLevel;
            ModelFile.Load(ElementsProvider, modelFile);
            DeviceBrick system = new DeviceBrick(ElementsProvider.GetElement<ParametersManagerBrick>(
                DomainId + "#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel"), null);
            ParametersManagerBrick drive = ElementsProvider.GetElement<ParametersManagerBrick>(DomainId + "#DEV#Drive#DeviceModule.CD.ParameterModel");
            if (drive != null)
            {
                ElementsProvider.AddElement(DomainId + "#DEV#Drive#DeviceModule.DD.Device", new DeviceBrick(drive, system));
            }
        }

        /// <inheritdoc/>
        public string DomainId
        {
            get { return "ATV32"; }
        }

        /// <inheritdoc/>
        public ElementsProvider ElementsProvider { get; } = new ElementsProvider();

        /// <inheritdoc/>
        public ServicesManager ServicesManager { get; } = new ServicesManager();

        /// <inheritdoc/>
        public FilesManager FilesManager { get; }

        /// <inheritdoc/>
        public UserLevel UserLevel { get; }

        /// <inheritdoc/>
        public string GetFullAbsoluteDataPath(string dataFolder, string relativePath)
        {
            return Path.Combine(dataFolder ?? FilesManager.DataFolder, relativePath);
        }
    }
}
