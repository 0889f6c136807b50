/*
 * Checks that EBHT and O1CT never both stay set. Setting one clears the other, and the EBHT value
 * is copied to Drive_EBHT. This happens at load time, on each change, and again whenever the
 * connection status changes.
 */
using Xunit;

namespace ATV32InformationTopologyPanel.Tests
{
    /// <summary>
    /// EBHT and O1CT kept exclusive, and EBHT forwarded to Drive_EBHT.
    /// </summary>
    public class EncoderBoardTests
    {
        private const string Ebht = "PRM#EBHT|ATB#Value";

        private const string O1ct = "PRM#O1CT|ATB#Value";

        private const string DriveEbht = "ATB#Drive_EBHT";

        /// <summary>
        /// Each step sets one parameter and checks that the other was cleared and that Drive_EBHT
        /// follows EBHT, first going to 0 and then back to 1.
        /// </summary>
        [Fact]
        public void EbhtAndO1ctStayExclusive()
        {
            using (Host host = new Host())
            {
                host.Set(Ebht, "int:1");
                Assert.Equal("1", host.Attribute(DriveEbht).AsString());
                host.Set(O1ct, "int:2");
                Assert.Equal("0", host.Attribute(Ebht).AsString());
                Assert.Equal("0", host.Attribute(DriveEbht).AsString());
                host.Set(Ebht, "int:1");
                Assert.Equal("0", host.Attribute(O1ct).AsString());
                Assert.Equal("1", host.Attribute(DriveEbht).AsString());
            }
        }

        [Fact]
        public void AnEbhtOfOneAtLoadClearsO1ct()
        {
            // Both values are nonzero in the loaded model. EBHT wins, so O1CT is cleared while
            // EBHT keeps its 1.
            using (Host host = new Host(new[] { Ebht + "=int:1", O1ct + "=int:3" }))
            {
                Assert.Equal("0", host.Attribute(O1ct).AsString());
                Assert.Equal("1", host.Attribute(Ebht).AsString());
            }
        }

        [Fact]
        public void EachConnectionStatusChangeAppliesEbhtAgain()
        {
            using (Host host = new Host())
            {
                host.Set(Ebht, "int:1");
                // Drive_EBHT is forced out of step with EBHT here, so only the connection change
                // below can bring it back to 1.
                host.Set(DriveEbht, "0");
                host.Set("PRM#ConnexionStatus|ATB#value", "ONLINE");
                Assert.Equal("1", host.Attribute(DriveEbht).AsString());
            }
        }
    }
}
