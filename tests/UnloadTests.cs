/*
 * Checks that after Unload no model change reaches the panel or the drive. It covers the label and
 * table texts, the PAN values, the safety state and CRC1, EBHT forwarding and O1CT exclusivity,
 * and the online change to the topology edit dialog. It also checks that a panel with no layout
 * built can be unloaded.
 */
using System.Linq;
using Xunit;
using Panel = ATV32InformationTopologyPanel.ATV32InformationTopologyPanel;

namespace ATV32InformationTopologyPanel.Tests
{
    /// <summary>
    /// Unload releases the links and the handlers.
    /// </summary>
    public class UnloadTests
    {
        /// <summary>
        /// Both name sources are covered, the model's device name and the DTM tag with
        /// ControlParameters set.
        /// </summary>
        [Theory]
        [InlineData("", "Pump station 1")]
        [InlineData("Remote", "PUMP-01")]
        public void NoModelChangeReachesThePanelAfterUnload(string controlParameters, string deviceName)
        {
            using (Host host = new Host(new[] { "ATB#ControlParameters=" + controlParameters }))
            {
                host.Panel.Unload();
                // The counters are subscribed after Unload, so any write they see could only come
                // from a handler the panel left behind.
                int[] writes = host.CountPanWrites();
                host.Set("ATB#Drive_Option Board.Serial Number", "SN-NEW");
                host.Set("ATB#Drive_Option Board.Version", "V9.9");
                host.Set("ATB#Drive_Vendor name", "Other vendor");
                host.Set("ATB#Drive_Nominal Power", "9");
                host.Set("ATB#DeviceName", "New name");
                host.Set("ATB#DtmTag", "NEW-TAG");
                host.Set("PRM#SFTY|ATB#Value", "int:1");
                host.Set("ATB#icon.Path", @"Icons\safe.png");
                host.Set("PRM#SCRC|ATB#Value", "int:48879");
                host.Set("PRM#EBHT|ATB#Value", "int:1");
                host.Set("PRM#O1CT|ATB#Value", "int:1");
                host.Set("PRM#ConnexionStatus|ATB#value", "ONLINE");
                // Every value still shows what was loaded before Unload.
                Assert.Equal(new[] { "CANopen", "OPT-CAN-01", "SN-OB-0310", "V1.1", "Example Options" }, host.Panel.GetStructureRowCells(3));
                Assert.Equal("Example Drives", host.Panel.GetStructureRowCells(0)[4]);
                Assert.Equal("0.75 kW", host.Panel.NominalPowerValue);
                Assert.Equal(deviceName, host.Panel.DeviceNameValue);
                Assert.Equal(Enumerable.Repeat(0, 8), writes);
                Assert.Equal("STD", host.Panel.SafetyStateValue);
                Assert.Equal("A1B2", host.Panel.Controls["lblCRC1Value"].Text);
                // Drive_EBHT stays 0 although EBHT was set to 1, so nothing forwards it. EBHT
                // stays 1 after O1CT was set, so exclusivity is no longer enforced either.
                Assert.Equal("0", host.Attribute("ATB#Drive_EBHT").AsString());
                Assert.Equal("1", host.Attribute("PRM#EBHT|ATB#Value").AsString());
                Assert.DoesNotContain(host.SystemFunctions.Calls, call => call.Contains("EditTopologyDialog"));
            }
        }

        [Fact]
        public void APanelClosedBeforeItsLayoutIsBuiltUnloads()
        {
            using (Host host = new Host())
            {
                // Only SetKernel is called, with no BuildLayout, and Unload must still raise no
                // exception. Record.Exception returns null when none is thrown.
                Panel panel = new Panel();
                panel.SetKernel(host.Kernel);
                Assert.Null(Record.Exception(() => panel.Unload()));
            }
        }
    }
}
