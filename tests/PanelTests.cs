/*
 * Checks the panel's texts and layout: characteristic values with units, the assembly version as
 * software release, and the grid sized to fit its content. Also checks the read-back getters
 * against what is shown.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ATV32InformationTopologyPanel.Tests
{
    /// <summary>
    /// Characteristics, software release, grid sizing and read-back.
    /// </summary>
    public class PanelTests
    {
        [Fact]
        public void ShowsTheCharacteristicsWithTheirUnits()
        {
            using (Host host = new Host())
            {
                Assert.Equal("380-500 V", host.Panel.SupplyVoltageValue);
                Assert.Equal("0.75 kW", host.Panel.NominalPowerValue);
                Assert.Equal("2.3 A", host.Panel.NominalCurrentValue);
                // A characteristic changed after loading is shown again with its unit, so the
                // value is followed and not only read once.
                host.Set("ATB#Drive_Max Transient Current", "4.1");
                Assert.Equal("4.1 A", host.Panel.MaxTransientCurrentValue);
            }
        }

        [Fact]
        public void ShowsTheAssemblyVersionAsSoftwareRelease()
        {
            using (Host host = new Host())
            {
                // The software release is this panel assembly's version, not anything read from
                // the drive.
                Assert.Equal(typeof(ATV32InformationTopologyPanel).Assembly.GetName().Version.ToString(), host.Panel.SoftwareReleaseValue);
            }
        }

        [Fact]
        public void TheGridFitsItsRowsAndColumnsAndThePanelWidensWithIt()
        {
            using (Host host = new Host())
            {
                // A longer vendor name forces the columns to be fitted again after the change.
                host.Set("Drive_Current|PRM#Drive_Identification|ATB#Drive_Vendor name", "A much longer vendor name than before");
                DataGridView grid = host.Grid;
                int columns = grid.Columns.Cast<DataGridViewColumn>().Sum(column => column.Width);
                // The grid height is the header plus every row and its width is the sum of the
                // columns, so no part is cut off or scrolled.
                Assert.Equal(grid.ColumnHeadersHeight + grid.Rows.Cast<DataGridViewRow>().Sum(row => row.Height), grid.Height);
                Assert.Equal(columns, grid.Width);
                // The panel widens with the grid, ending exactly at the grid's right edge.
                Assert.Equal(grid.Left + columns, host.Panel.Width);
                // Column 4 is the Vendor column, and it must be at least as wide as the new name
                // drawn in the row font.
                Assert.True(grid.Columns[4].Width >= TextRenderer.MeasureText("A much longer vendor name than before", grid.RowsDefaultCellStyle.Font).Width);
            }
        }

        [Fact]
        public void TheGettersGiveWhatThePanelShows()
        {
            using (Host host = new Host())
            {
                ATV32InformationTopologyPanel panel = host.Panel;
                Assert.Equal(new[] { "Device name", "Structure", "Characteristics", "Supply voltage", "Nominal power", "Nominal current", "Max transient current", "Configurations", "Software release", "Safety state" },
                    new[] { panel.DeviceName, panel.StructureLabel, panel.CharacteristicsLabel, panel.SupplyVoltageLabel, panel.NominalPowerLabel, panel.NominalCurrentLabel, panel.MaxTransientCurrentLabel, panel.ConfigurationsLabel, panel.SoftwareReleaseLabel, panel.SafetyStateLabel });
                Assert.Equal(new[] { "Card", "Reference", "Serial number", "Version", "Vendor" }, panel.StructureColumnHeaders);
                // There are five rows: device, control board, power board, option board and motor
                // reference.
                Assert.Equal(5, panel.StructureRowsCount);
                Assert.Equal(new[] { "Motor reference", "MTR-075-B", "", "", "" }, panel.GetStructureRowCells(4));
                // Asking for row 5, one past the last row, gives five empty strings instead of
                // throwing.
                Assert.Equal(new[] { "", "", "", "", "" }, panel.GetStructureRowCells(5));
            }
        }
    }
}
