/*
 * Checks how the panel shows the device name and writes it to the eight PAN parameters on the
 * drive. The name is packed two characters per PAN value, first character in the high byte, so
 * eight values hold at most sixteen characters. Writes are counted through handlers on each PAN
 * value, and a change reported from a worker thread is waited for while the message queue is
 * pumped. The name can also come from the DTM tag when ControlParameters is set, or be shown with
 * no PAN values at all.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace ATV32InformationTopologyPanel.Tests
{
    /// <summary>
    /// The device name, shown and written to PAN0..PAN7.
    /// </summary>
    public class DeviceNameTests
    {
        /// <summary>
        /// The same "AB" is set three times, and each pass must give exactly one write per PAN. Any
        /// skipped write or extra write on a later pass would fail the count.
        /// </summary>
        [Fact]
        public void EachChangeOfTheNameIsShownAndWrittenOncePerPanParameter()
        {
            using (Host host = new Host())
            {
                Assert.Equal("Pump station 1", host.Panel.DeviceNameValue);
                for (int change = 0; change < 3; change++)
                {
                    // A fresh counter array is taken on each pass, so the assertion only sees the
                    // writes caused by this pass's Set.
                    int[] writes = host.CountPanWrites();
                    host.Set("ATB#DeviceName", "AB");
                    Assert.Equal("AB", host.Panel.DeviceNameValue);
                    // Even PAN1 to PAN7 must be written once, with zeros, so a short name still
                    // clears the rest of the name on the drive.
                    Assert.Equal(Enumerable.Repeat(1, 8), writes);
                }
                // 16706 is 0x4142: 'A' (0x41) in the high byte and 'B' (0x42) in the low byte of
                // PAN0. The other seven values are 0.
                Assert.Equal(new object[] { 16706, 0, 0, 0, 0, 0, 0, 0 }, Enumerable.Range(0, 8).Select(i => host.Attribute("PRM#PAN" + i + "|ATB#Value").AsObject()));
            }
        }

        [Fact]
        public void ALongNameKeepsItsFirstSixteenCharactersOnTheDrive()
        {
            // The panel shows all twenty characters, but PAN7 holds characters 15 and 16, 'O' and
            // 'P' (0x4F50). "QRST" never reaches the drive.
            using (Host host = new Host(new[] { "ATB#DeviceName=ABCDEFGHIJKLMNOPQRST" }))
            {
                Assert.Equal("ABCDEFGHIJKLMNOPQRST", host.Panel.DeviceNameValue);
                Assert.Equal(0x4F50, host.Attribute("PRM#PAN7|ATB#Value").AsObject());
            }
        }

        [Fact]
        public void ANameChangeReportedOffTheUiThreadWritesTheNewName()
        {
            using (Host host = new Host())
            {
                // The change is raised on a thread-pool thread. The loop pumps the UI message
                // queue until it ends, so work posted to the UI thread can run while the test
                // waits; a plain Wait would not pump.
                Task change = Task.Run(() => host.Attribute("ATB#DeviceName").ChangeFromString(null, "AB"));
                while (!change.IsCompleted)
                {
                    Application.DoEvents();
                }
                Assert.Equal("AB", host.Panel.DeviceNameValue);
                Assert.Equal(16706, host.Attribute("PRM#PAN0|ATB#Value").AsObject());
            }
        }

        [Fact]
        public void WithoutTheDriveParametersTheNameIsShownAndOnlineIsTaken()
        {
            // The edit drops every model line whose path ends with "ATB#Value", which removes all
            // PAN values. The ordinal match leaves "PRM#ConnexionStatus|ATB#value", with its
            // lower-case v, in the model for the Set below.
            using (Host host = new Host(new[] { "ATB#Value" }))
            {
                Assert.Equal("Pump station 1", host.Panel.DeviceNameValue);
                // There is no assertion here: the test passes as long as going online without the
                // PAN parameters raises no exception.
                host.Set("PRM#ConnexionStatus|ATB#value", "ONLINE");
            }
        }

        [Fact]
        public void TheDtmTagIsShownWhenControlParametersIsSet()
        {
            // With ControlParameters set, the DTM tag is shown in place of the model's device
            // name, and changes of the tag are followed.
            using (Host host = new Host(new[] { "ATB#ControlParameters=Remote" }))
            {
                Assert.Equal("PUMP-01", host.Panel.DeviceNameValue);
                host.Set("ATB#DtmTag", "PUMP-02");
                Assert.Equal("PUMP-02", host.Panel.DeviceNameValue);
            }
        }
    }
}
