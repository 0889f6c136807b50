/*
 * Checks the structure table rows: device, control board, power board and option board come from
 * the linked model attributes. Names and references not in the supported lists get a "
 * <NOT_SUPPORTED>" suffix and, in some cases, red text. The option board check is run again on
 * every change of the board name.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ATV32InformationTopologyPanel.Tests
{
    /// <summary>
    /// The structure table filled through the linker.
    /// </summary>
    public class StructureTableTests
    {
        private const string OptionBoardName = "CFG#ATV32OB_Current|PRM#ATV32OB_Identification|ATB#ATV32OB_Name";

        [Fact]
        public void FillsTheRowsFromTheLinkedAttributes()
        {
            using (Host host = new Host())
            {
                // The control and power board rows leave Reference and Vendor empty.
                Assert.Equal(new[] { "Device", "DRV-075-N4", "SN-0001-2345", "V3.1IE20", "Example Drives" }, host.Panel.GetStructureRowCells(0));
                Assert.Equal(new[] { "Control board", "", "SN-CB-0042", "V1.4", "" }, host.Panel.GetStructureRowCells(1));
                Assert.Equal(new[] { "Power board", "", "SN-PB-0077", "V2.0", "" }, host.Panel.GetStructureRowCells(2));
                Assert.Equal(new[] { "CANopen", "OPT-CAN-01", "SN-OB-0310", "V1.1", "Example Options" }, host.Panel.GetStructureRowCells(3));
                Assert.Equal("Motor reference", host.Panel.GetStructureRowCells(4)[0]);
            }
        }

        [Fact]
        public void AnUnsupportedDriveReferenceIsShownNotSupportedInRed()
        {
            using (Host host = new Host(new[] { "Drive_Current|PRM#Drive_Identification|ATB#Drive_Reference=DRV-999" }))
            {
                Assert.Equal("DRV-999 <NOT_SUPPORTED>", host.Panel.GetStructureRowCells(0)[1]);
                // Only the Reference cell is coloured red for an unsupported drive.
                Assert.Equal(Color.Red, host.Grid.Rows[0].Cells[1].Style.ForeColor);
            }
        }

        /// <summary>
        /// "None" means no board: the row shows a plain "Option board", is not red, and its
        /// reference is "None". An empty name is marked but not red, with reference UNKNOWN. An
        /// unknown name is marked and red, and its reference is shown as given.
        /// </summary>
        [Theory]
        [InlineData("None", "", "Option board", "None", false)]
        [InlineData("", "", "<NOT_SUPPORTED>", "UNKNOWN", false)]
        [InlineData("Other board", "OPT-X", "Other board <NOT_SUPPORTED>", "OPT-X", true)]
        public void TheOptionBoardNameIsCheckedAgainstTheSupportedBoards(string name, string reference, string shownName, string shownReference, bool red)
        {
            using (Host host = new Host(new[] { OptionBoardName + "=" + name, "ATB#ATV32OB_Reference=" + reference }))
            {
                Assert.Equal(new[] { shownName, shownReference }, host.Panel.GetStructureRowCells(3).Take(2));
                Assert.Equal(red, host.Grid.Rows[3].Cells[0].Style.ForeColor == Color.Red);
                // The option board check must not touch the device row's vendor text or colour.
                Assert.Equal("Example Drives", host.Panel.GetStructureRowCells(0)[4]);
                Assert.NotEqual(Color.Red, host.Grid.Rows[0].Cells[4].Style.ForeColor);
            }
        }

        [Fact]
        public void TheSupportedBoardsAreCheckedOnEachChangeOfTheName()
        {
            using (Host host = new Host())
            {
                host.Set(OptionBoardName, "Other board");
                Assert.Equal("Other board <NOT_SUPPORTED>", host.Panel.GetStructureRowCells(3)[0]);
                // A supported name given after an unsupported one clears both the suffix and the
                // red colour.
                host.Set(OptionBoardName, "Modbus TCP - EtherNet IP");
                Assert.Equal("Modbus TCP - EtherNet IP", host.Panel.GetStructureRowCells(3)[0]);
                Assert.NotEqual(Color.Red, host.Grid.Rows[3].Cells[0].Style.ForeColor);
            }
        }
    }
}
