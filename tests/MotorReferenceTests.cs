/*
 * Checks the motor reference cell, row 4, column 1 of the structure table, and the ReferenceName
 * attribute. Both are looked up from the MPTS value, the drive reference and the firmware in the
 * motor reference mapping file. A missing mapping file asks the system device for an error dialog.
 * A missing schema is only logged. A zipped data folder is extracted and its file deleted at
 * Unload. In each failure case the cell shows "None".
 */
using System.IO;
using System.IO.Compression;
using Xunit;

namespace ATV32InformationTopologyPanel.Tests
{
    /// <summary>
    /// The motor reference matched from MPTS in the mapping file.
    /// </summary>
    public class MotorReferenceTests
    {
        private const string Mpts = "PRM#MPTS|ATB#value";

        /// <summary>
        /// The lookup reads the drive reference from this Drive_Temp path, not from the current
        /// configuration shown in row 0.
        /// </summary>
        private const string TempReference = "CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Reference";

        private const string TempFirmware = "ATB#Drive_Firmware Version";

        /// <summary>
        /// A match needs the reference, the firmware and MPTS to agree. MPTS 12 or firmware
        /// V9.9IE99 finds no entry and gives "None". Firmware V2.7IEXX with MPTS 2 gives the B
        /// motor.
        /// </summary>
        [Theory]
        [InlineData("DRV-075-N4", "V3.1IE20", 1, "MTR-075-A")]
        [InlineData("DRV-150-N4", "V3.2IE21", 1, "MTR-150-A")]
        [InlineData("DRV-075-N4", "V3.1IE20", 12, "None")]
        [InlineData("DRV-075-N4", "V9.9IE99", 1, "None")]
        [InlineData("DRV-075-N4", "V2.7IEXX", 2, "MTR-075-B")]
        public void TheMptsValueIsMatchedForTheDriveReferenceAndFirmware(string reference, string firmware, int mpts, string motorReference)
        {
            using (Host host = new Host(new[] { TempReference + "=" + reference, TempFirmware + "=" + firmware }))
            {
                host.Set(Mpts, "int:" + mpts);
                Assert.Equal(motorReference, host.Panel.GetStructureRowCells(4)[1]);
                Assert.Equal(motorReference, host.Attribute("ATB#ReferenceName").AsString());
            }
        }

        [Fact]
        public void AMissingMappingFileAsksForTheErrorDialog()
        {
            // The folder holds only the schema, so the mapping XML is missing.
            using (Host host = new Host(dataFolder: Host.DataFolder("MotorReferenceMapping.xsd")))
            {
                Assert.Contains("DisplayComplexDialogBoxNoBorder(ErrorMessageDisplayPanel, Error1017)", host.SystemFunctions.Calls);
                Assert.Equal("None", host.Panel.GetStructureRowCells(4)[1]);
            }
        }

        [Fact]
        public void AMissingSchemaIsLogged()
        {
            string folder = Host.DataFolder("MotorReferenceMapping.xml");
            using (Host host = new Host(dataFolder: folder))
            {
                // The expected log text must match the panel's message character for character,
                // including the path joined with a forward slash.
                string schema = Path.Combine(folder, "MotorReferenceMapping/MotorReferenceMapping.xsd");
                Assert.Contains("NotifyError(LOG_ONLY, The motor reference mapping schema " + schema + " is missing.)", host.Kernel.ServicesManager.Calls);
                Assert.Equal("None", host.Panel.GetStructureRowCells(4)[1]);
            }
        }

        [Fact]
        public void AZippedDataFolderIsExtractedAndTheFileDeletedAtUnload()
        {
            // The copied folder holds only the schema, while the zip made from the full Data
            // folder is placed beside it under the same name plus ".zip", and that zip is what the
            // host is given.
            string folder = Host.DataFolder("MotorReferenceMapping.xsd");
            ZipFile.CreateFromDirectory("Data", folder + ".zip");
            string extracted = Path.Combine(Path.GetTempPath(), "IsolatedStorage", "MotorReferenceMapping.xml");
            using (Host host = new Host(dataFolder: folder + ".zip"))
            {
                Assert.Equal("MTR-075-B", host.Panel.GetStructureRowCells(4)[1]);
                Assert.True(File.Exists(extracted));
                host.Panel.Unload();
                Assert.False(File.Exists(extracted));
            }
        }
    }
}
