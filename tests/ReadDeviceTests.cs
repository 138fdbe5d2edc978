/*
 * Reads devices through AHeadEnd.ReadDevice inside Wait, so the awaits resume on the test thread,
 * then checks the head end's private tables, its Modules list, the tree nodes and the events it
 * raises. Read loads several addresses into one AHeadEnd, so each later read acts on what the
 * earlier ones left. The last test saves everything that was read and checks the resulting folder
 * layout.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;
using static EvsaRex.Tests.Helpers;

namespace EvsaRex.Tests
{
    /// <summary>
    /// Jobs 2, 3, 4 and 8: AHeadEnd.ReadDevice against the device stand-ins that tests/run serves
    /// (stubs/devices), and AHeadEnd.SaveFiles.
    /// </summary>
    public class ReadDeviceTests
    {
        /// <summary>
        /// Each address is awaited to the end before the next one starts, and allModules is passed
        /// to every read.
        /// </summary>
        static AHeadEnd Read(bool allModules, params string[] addresses)
        {
            var headEnd = new AHeadEnd();
            foreach (string address in addresses)
            {
                Wait(() => headEnd.ReadDevice(address, allModules));
            }
            return headEnd;
        }

        /// <summary>
        /// A table that no read filled stays null and counts as zero rows.
        /// </summary>
        static int Rows(DataTable table) => table?.Rows.Count ?? 0;

        /// <summary>
        /// Columns: address, expected name, private table field, a column and a value that one row
        /// must hold, then the expected IP and RF output row counts. One address is given as a URL.
        /// The U124 row expects the U125 table.
        /// </summary>
        [Theory]
        [InlineData("127.0.0.11", "U144", "_dtU14Xinputs", "Status", "not locked", 3, 0)]
        [InlineData("127.0.0.12", "U164", "_dtU16Xoutputs", "Status A", "error", 0, 0)]
        [InlineData("127.0.0.13", "U159", "_dtU159services", "RunningStatus", "not running", 0, 2)]
        [InlineData("127.0.0.14", "U158", "_dtU158outputs", "Alias", "ZDF HD (ZDF)", 0, 3)]
        [InlineData("127.0.0.15", "U125", "_dtU125outputs", "Alias", "Bayern 1", 0, 3)]
        [InlineData("127.0.0.20", "U124", "_dtU125outputs", "Alias", "Bayern 1", 0, 3)]
        [InlineData("http://127.0.0.16/", "U118", "_dtU11Xoutputs", "Modulation", "PAL B/G", 0, 3)]
        [InlineData("127.0.0.17", "U194", "_dtU194inputs", "Enabled", "off", 3, 0)]
        [InlineData("127.0.0.18", "U174", "_dtU174outputs", "Standard", "DVB-T", 0, 3)]
        [InlineData("127.0.0.19", "QAMBOX", "_dtQboxChannels", "Status", "not locked", 0, 0)]
        public void ReadDeviceFillsItsFamilysTables(string address, string name, string table, string column, string value, int ipRows, int rfRows)
        {
            var headEnd = new AHeadEnd();
            LoadDeviceEventArgs finished = null;
            // The event fires during the read, so its arguments are checked only after Wait
            // returns.
            headEnd.LoadDeviceFinished += (s, e) => finished = e;

            Wait(() => headEnd.ReadDevice(address));

            // Error serves as the failure message.
            Assert.True(finished.MB.IsValid, finished.MB.Error);
            Assert.Equal(name, headEnd.Modules.Single().Name);
            var rows = Field<DataTable>(headEnd, table).Rows.Cast<DataRow>().ToList();
            Assert.True(rows.Count >= 2);
            Assert.Contains(rows, r => r[column].ToString() == value);
            Assert.Equal(ipRows, Rows(headEnd._dtOutputsIP));
            Assert.Equal(rfRows, Rows(headEnd._dtOutputsRF));
            var node = headEnd.Modules[0].AsTreeNode();
            // A module's tree node holds, in order, its main IP, its HWID, its SW and an "Active
            // Alarms" node that must have children.
            Assert.Equal(new[] { headEnd.Modules[0].MainIP, headEnd.Modules[0].HWID, headEnd.Modules[0].SW, "Active Alarms" },
                node.Nodes.Cast<System.Windows.Forms.TreeNode>().Select(n => n.Text));
            Assert.NotEmpty(node.Nodes[3].Nodes);
        }

        [Fact]
        public void ReadControllerTakesItsModulesFromItsFiles()
        {
            // The controller's modules replace the U164 read first: the U16X inputs are null
            // afterwards. The fourth module's main IP comes from the controller's files.
            var headEnd = Read(false, "127.0.0.12", "127.0.0.10");

            Assert.Equal("U100-C", headEnd.LastAddedDevice.Name);
            Assert.Equal(new[] { "U144", "U158", "U125", "U174" }, headEnd.Modules.Select(m => m.Name));
            Assert.Equal("127.0.0.28", headEnd.Modules[3].MainIP);
            Assert.Equal(3, Rows(headEnd._dtU14Xinputs));
            Assert.Equal(3, Rows(headEnd._dtU174outputs));
            Assert.Null(headEnd._dtU16Xinputs);
        }

        [Fact]
        public void ReadControllerAndAllModulesReadsEachLiveAndLogsTheOneThatFails()
        {
            var headEnd = new AHeadEnd();
            var log = new List<string>();
            headEnd.WriteLogMessage += (s, m) => log.Add(m);

            Wait(() => headEnd.ReadDevice("127.0.0.10", true));

            Assert.Equal(new[] { "U144", "U158", "U125" }, headEnd.Modules.Select(m => m.Name));
            // Modules is the controller's live list itself, not a copy.
            Assert.Same(headEnd.Controller.ModuleBasesLive, headEnd.Modules);
            Assert.Contains(log, m => m.StartsWith("Finished with errors.") && m.Contains("http://127.0.0.28/module.xml"));
            // U158 and U125 each add three RF output rows, 3 + 3 = 6.
            Assert.Equal(6, Rows(headEnd._dtOutputsRF));
        }

        [Fact]
        public void ReadingAnAddressWhereNoDeviceAnswersAddsNothing()
        {
            var headEnd = new AHeadEnd();
            LoadDeviceEventArgs finished = null;
            headEnd.LoadDeviceFinished += (s, e) => finished = e;

            // No device answers here: MB is invalid, Error names the module.xml URL, and Modules
            // stays null.
            Wait(() => headEnd.ReadDevice("127.0.0.250"));

            Assert.False(finished.MB.IsValid);
            Assert.Contains("http://127.0.0.250/module.xml", finished.MB.Error);
            Assert.Null(headEnd.Modules);
        }

        /// <summary>
        /// Device folders are named slot, type, IP and HWID. One plain device is saved directly in
        /// the folder, while two devices, or a controller read with its modules, go under
        /// HeadEndFiles. A QAMBOX saves an HTML print page.
        /// </summary>
        [Theory]
        [InlineData(false, "B1_S3_U144_127.0.0.11_0017720A0B11/settings.xml", "127.0.0.11")]
        [InlineData(false, "HeadEndFiles/QAMBOX_127.0.0.19_0017720A0B19/qam_box_printinfo.html", "127.0.0.19", "127.0.0.11")]
        [InlineData(false, "HeadEndFiles/B1_S3_U144_127.0.0.11_0017720A0B11/status.xml", "127.0.0.19", "127.0.0.11")]
        [InlineData(true, "HeadEndFiles/B1_S1_U100-C_127.0.0.10_0017720A0B10/module_status.xml", "127.0.0.10")]
        [InlineData(true, "HeadEndFiles/B1_S7_U125_127.0.0.15_0017720A0B15/settings.xml", "127.0.0.10")]
        public void SaveFilesWritesEachDevicesFiles(bool allModules, string file, params string[] addresses)
        {
            var headEnd = Read(allModules, addresses);
            string folder = NewFolder();

            Assert.True(headEnd.SaveFiles(folder));

            Assert.True(File.Exists(Path.Combine(folder, file)), file);
            // LastSavePath points inside the folder just given.
            Assert.StartsWith(folder, headEnd.LastSavePath);
        }
    }
}
