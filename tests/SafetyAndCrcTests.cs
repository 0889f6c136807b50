/*
 * Checks the safety state and the CRC1 value. The state comes from SFTY, which gives SAFE for 1
 * and STD for 0. Any other SFTY value leaves the state taken from the safety icon path. CRC1 comes
 * from SCRC in upper-case hex, and its caption is hidden when SCRC is absent.
 */
using System.Windows.Forms;
using Xunit;

namespace ATV32InformationTopologyPanel.Tests
{
    /// <summary>
    /// The safety state and CRC1.
    /// </summary>
    public class SafetyAndCrcTests
    {
        private const string Sfty = "PRM#SFTY|ATB#Value";

        private const string IconPath = "ATB#icon.Path";

        /// <summary>
        /// "previous" marks a SFTY value with no meaning of its own, so the state set by the last
        /// icon path stays.
        /// </summary>
        [Theory]
        [InlineData("int:1", "SAFE")]
        [InlineData("int:0", "STD")]
        [InlineData("int:5", "previous")]
        public void TheSafetyStateFollowsSfty(string value, string shown)
        {
            using (Host host = new Host(new[] { Sfty + "=" + value }))
            {
                // For SFTY 5 the state at load depends only on the model's icon, so it is not
                // checked.
                if (shown != "previous")
                {
                    Assert.Equal(shown, host.Panel.SafetyStateValue);
                }

                // Setting SFTY again after each icon change shows whether SFTY overrides the icon.
                // For 5 the result follows the icon: other.png gives STD and safe.png gives SAFE.
                host.Set(IconPath, @"Icons\other.png");
                host.Set(Sfty, value);
                Assert.Equal(shown == "previous" ? "STD" : shown, host.Panel.SafetyStateValue);
                host.Set(IconPath, @"Icons\safe.png");
                host.Set(Sfty, value);
                Assert.Equal(shown == "previous" ? "SAFE" : shown, host.Panel.SafetyStateValue);
            }
        }

        [Fact]
        public void TheSafetyIconPathSetsTheStateAndCrc1IsShownInUpperCase()
        {
            using (Host host = new Host())
            {
                Label crc = (Label)host.Panel.Controls["lblCRC1Value"];
                Assert.Equal("A1B2", crc.Text);
                // 48879 is 0xBEEF, so it is shown as "BEEF" in upper case.
                host.Set("PRM#SCRC|ATB#Value", "int:48879");
                Assert.Equal("BEEF", crc.Text);
                host.Set(IconPath, @"Icons\safe.png");
                Assert.Equal("SAFE", host.Panel.SafetyStateValue);
                host.Set(IconPath, @"Icons\std.png");
                Assert.Equal("STD", host.Panel.SafetyStateValue);
            }
        }

        [Fact]
        public void WithoutACrc1AttributeItsCaptionIsHidden()
        {
            // Dropping SCRC hides only the CRC1 caption; the safety state caption stays visible.
            using (Host host = new Host(new[] { "PRM#SCRC|ATB#Value" }))
            {
                Assert.False(host.Panel.Controls["lblCRC1"].Visible);
                Assert.True(host.Panel.Controls["lblSafetyState"].Visible);
            }
        }
    }
}
