using System.Linq;
using Xunit;

namespace ATV32InformationTopologyPanel.Tests
{
    /// <summary>
    /// Job 10: Unload releases the links and the device name handler.
    /// </summary>
    public class UnloadTests
    {
        [Theory]
        [InlineData("", "Pump station 1")]
        [InlineData("Remote", "PUMP-01")]
        public void NoModelChangeReachesThePanelAfterUnload(string controlParameters, string deviceName)
        {
            using (Host host = new Host(new[] { "ATB#ControlParameters=" + controlParameters }))
            {
                host.Panel.Unload();
                int[] writes = host.CountPanWrites();
                host.Set("ATB#Drive_Option Board.Serial Number", "SN-NEW");
                host.Set("ATB#Drive_Option Board.Version", "V9.9");
                host.Set("ATB#Drive_Vendor name", "Other vendor");
                host.Set("ATB#Drive_Nominal Power", "9");
                host.Set("ATB#DeviceName", "New name");
                host.Set("ATB#DtmTag", "NEW-TAG");
                Assert.Equal(new[] { "CANopen", "OPT-CAN-01", "SN-OB-0310", "V1.1", "Example Options" }, host.Panel.GetStructureRowCells(3));
                Assert.Equal("Example Drives", host.Panel.GetStructureRowCells(0)[4]);
                Assert.Equal("0.75 kW", host.Panel.NominalPowerValue);
                Assert.Equal(deviceName, host.Panel.DeviceNameValue);
                Assert.Equal(Enumerable.Repeat(0, 8), writes);
            }
        }
    }
}
