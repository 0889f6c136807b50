/*
 * Checks the tab and function calls the panel makes to the host for the drive mode, the user
 * level, the option board, the FDT tool and the connection status. The services manager and the
 * two function managers record each call as text, so the tests compare those texts.
 */
using System.Linq;
using KernelInterfaces.Architecture;
using Xunit;

namespace ATV32InformationTopologyPanel.Tests
{
    /// <summary>
    /// The host's tabs and functions adapted to the drive mode and user level.
    /// </summary>
    public class TabsAndFunctionsTests
    {
        private const string CurrentMode = "System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_IsStandardMode";

        private const string NewMode = "Drive_New|PRM#Drive_Identification|ATB#Drive_IsStandardMode";

        private const string CurrentOptionBoard = "System_Current|CFG#Drive_Current|CFG#ATV32OB_Current|PRM#ATV32OB_Identification|ATB#ATV32OB_Name";

        /// <summary>
        /// These are the tabs a non-standard drive enables or disables together by user level, in
        /// addition to OperateTab.
        /// </summary>
        private static readonly string[] Tabs = { "System, TopologyTabPage", "DEV#Drive, ParametersListTabPage", "DEV#Drive, FaultTabPage",
            "DEV#Drive, MonitoringTabPage", "System, ScopeTabPage", "DEV#Drive, SafetyTab", "DEV#Drive, ATVLogic" };

        /// <summary>
        /// A non-empty current mode wins over the new mode, and the new mode decides only when the
        /// current mode is empty. YES hides the scope and hides the oscilloscope function, while NO
        /// or "no" shows both.
        /// </summary>
        [Theory]
        [InlineData("YES", "", "False", "true")]
        [InlineData("NO", "YES", "True", "false")]
        [InlineData("", "YES", "False", "true")]
        [InlineData("", "no", "True", "false")]
        public void TheScopeFollowsTheDriveMode(string currentMode, string newMode, string shown, string hidden)
        {
            using (Host host = new Host(new[] { CurrentMode + "=" + currentMode, NewMode + "=" + newMode }))
            {
                // Only one ShowTab call may be made for the scope.
                Assert.Equal(new[] { "DeviceView.TabsPanel.ShowTab(System, ScopeTabPage, " + shown + ")" }, host.Kernel.ServicesManager.Calls.Where(call => call.Contains("ShowTab")));
                Assert.Equal(new[] { "ChangeFunctionState(SystemFunctions, Oscilloscope, Status.hidden, " + hidden + ")" }, host.SystemFunctions.Calls);
            }
        }

        [Fact]
        public void NoTabChangesWhenBothModesAreEmpty()
        {
            // With both modes empty the panel makes no tab calls and no drive function calls at
            // all.
            using (Host host = new Host(new[] { CurrentMode + "=", NewMode + "=" }))
            {
                Assert.Empty(host.Kernel.ServicesManager.Calls);
                Assert.Empty(host.DriveFunctions.Calls);
            }
        }

        [Theory]
        [InlineData(UserLevel.USER_LEVEL_HMI_BASIC, "False", "DisableFunctions(Oscilloscope,")]
        [InlineData(UserLevel.USER_LEVEL_HMI_EXPERT, "True", "EnableFunctions(Oscilloscope,")]
        public void ANonStandardDriveHasItsTabsAndFunctionsSetByTheUserLevel(UserLevel level, string enabled, string functions)
        {
            // The default model gives a non-standard drive, so every tab in the list plus
            // OperateTab is enabled for expert and disabled for basic.
            using (Host host = new Host(level: level))
            {
                foreach (string tab in Tabs.Concat(new[] { "DEV#Drive, OperateTab" }))
                {
                    Assert.Contains("DeviceView.TabsPanel.EnableTab(" + tab + ", " + enabled + ")", host.Kernel.ServicesManager.Calls);
                }
                // The oscilloscope function is switched by exactly one drive function call, which
                // is Disable for basic and Enable for expert.
                Assert.StartsWith(functions, host.DriveFunctions.Calls.Single());
            }
        }

        [Theory]
        [InlineData(UserLevel.USER_LEVEL_HMI_BASIC, "Modbus TCP - EtherNet IP", "False", 1)]
        [InlineData(UserLevel.USER_LEVEL_HMI_EXPERT, "Modbus TCP - EtherNet IP", "True", 1)]
        [InlineData(UserLevel.USER_LEVEL_HMI_BASIC, "CANopen", "False", 0)]
        public void AStandardDriveHasOnlyTheOperateAndOptionBoardTabsSetByTheUserLevel(UserLevel level, string optionBoard, string enabled, int optionBoardTabs)
        {
            // A standard drive enables only OperateTab, plus the option board's parameter tab when
            // the board is Modbus TCP - EtherNet IP. CANopen adds no tab.
            using (Host host = new Host(new[] { CurrentMode + "=YES", CurrentOptionBoard + "=" + optionBoard }, level))
            {
                string[] calls = host.Kernel.ServicesManager.Calls.Where(call => call.Contains("EnableTab")).ToArray();
                Assert.Equal(1 + optionBoardTabs, calls.Length);
                Assert.Contains("DeviceView.TabsPanel.EnableTab(DEV#Drive, OperateTab, " + enabled + ")", calls);
                Assert.Equal(optionBoardTabs, calls.Count(call => call == "DeviceView.TabsPanel.EnableTab(DEV#Drive$DEV#ATV32OB, ParametersListTabPage, " + enabled + ")"));
                Assert.Empty(host.DriveFunctions.Calls);
            }
        }

        [Fact]
        public void AUnityToolHidesTheScope()
        {
            using (Host host = new Host(new[] { "PRM#FdtToolIdentification|ATB#Name=Unity tool", CurrentMode + "=YES" }))
            {
                // The count of two shows that the tool check hides the scope in addition to the
                // standard-mode hide, not instead of it.
                Assert.Equal(2, host.Kernel.ServicesManager.Calls.Count(call => call == "DeviceView.TabsPanel.ShowTab(System, ScopeTabPage, False)"));
            }
        }

        [Fact]
        public void GoingOnlineDisablesTheTopologyEditDialog()
        {
            const string disabled = "ChangeFunctionState(SystemFunctions, EditTopologyDialog, Status.enabled, false)";
            using (Host host = new Host())
            {
                // CONNECTING does not disable the topology edit dialog; only ONLINE does.
                host.Set("PRM#ConnexionStatus|ATB#value", "CONNECTING");
                Assert.DoesNotContain(disabled, host.SystemFunctions.Calls);
                host.Set("PRM#ConnexionStatus|ATB#value", "ONLINE");
                Assert.Contains(disabled, host.SystemFunctions.Calls);
            }
        }
    }
}
