using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ATV32InformationTopologyPanel.Tests
{
    /// <summary>
    /// Job 1: the structure table filled through the linker.
    /// </summary>
    public class StructureTableTests
    {
        [Fact]
        public void FillsTheRowsFromTheLinkedAttributes()
        {
            using (Host host = new Host())
            {
                Assert.Equal(new[] { "Device", "DRV-075-N4", "SN-0001-2345", "V3.1IE20", "Example Drives" }, host.Panel.GetStructureRowCells(0));
                Assert.Equal(new[] { "Control board", "", "SN-CB-0042", "V1.4", "" }, host.Panel.GetStructureRowCells(1));
                Assert.Equal(new[] { "Power board", "", "SN-PB-0077", "V2.0", "" }, host.Panel.GetStructureRowCells(2));
                Assert.Equal(new[] { "CANopen", "OPT-CAN-01", "SN-OB-0310", "V1.1", "Example Options" }, host.Panel.GetStructureRowCells(3));
                Assert.Equal("Motor reference", host.Panel.GetStructureRowCells(4)[0]);
            }
        }
    }
}
