/*
 * Drives Form2's import handlers through reflection while AnswerDialogs answers the modal dialogs
 * they open, then reads the outcome from the log box, tree view and grids through Field. The
 * dialogs must be queued before Click runs, because the handler blocks inside its first modal
 * dialog until the timer answers it. The last tests call ModuleBase.FilesAssigned directly on XML
 * loaded from stubs/devices.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using static EvsaRex.Tests.Helpers;

namespace EvsaRex.Tests
{
    /// <summary>
    /// Jobs 5, 6 and 7: the Import files menu, its file dialogs answered as a user would, and the
    /// pairing rules of ModuleBase that importing rests on.
    /// </summary>
    public class ImportTests
    {
        /// <summary>
        /// Folder prefixes under stubs/devices, joined to a file name before passing through Stub
        /// or Load.
        /// </summary>
        const string U144 = "127.0.0.11_U144/";
        const string U100C = "127.0.0.10_U100-C/";
        const string QAMBOX = "127.0.0.19_QAMBOX/";

        /// <summary>
        /// The newest log line, which the tests treat as the result of the last import.
        /// </summary>
        static string LastLogLine(Form2 form) => Field<TextBox>(form, "textBoxLog").Lines.Last();

        /// <summary>
        /// Only the top-level node texts are compared, one per device.
        /// </summary>
        static string[] TreeNodes(Form2 form) =>
            Field<TreeView>(form, "treeViewOverview").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();

        /// <summary>
        /// A null entry in files becomes a null answer, which cancels that dialog. The third case
        /// writes new string[] { null }, because a lone null given to a params array binds as a
        /// null array rather than as one null element.
        /// </summary>
        [Theory]
        [InlineData("Added U144.", "settings.xml", "status.xml")]
        [InlineData("Error: Wrong file.", "status.xml")]
        [InlineData("Cancelled. No settings.xml loaded.", new string[] { null })]
        [InlineData("Cancelled. No status.xml loaded.", "settings.xml", null)]
        public void ImportModuleFiles(string logLine, params string[] files)
        {
            using (Form2 form = ShowForm2(NewFolder()))
            {
                // Queued before the click, since the handler does not return while its dialog is
                // open.
                AnswerDialogs(files.Select(f => f == null ? null : Stub(U144 + f)).ToArray());
                Click(form, "buttonAddNonController_Click");

                Assert.Equal(logLine, LastLogLine(form));
                // Only the successful import adds a node and fills the grid, here with three input
                // rows from the U144 settings.
                Assert.Equal(logLine == "Added U144." ? new[] { "U144" } : new string[0], TreeNodes(form));
                Assert.Equal(logLine == "Added U144." ? 3 : 0, Field<DataGridView>(form, "dgvU14xInputs").Rows.Count);
            }
        }

        /// <summary>
        /// The first dialog after the second click is the question whose caption is checked below.
        /// "Yes" goes on to two file dialogs, while "No" is answered alone and leaves the U144
        /// import as the last result.
        /// </summary>
        [Theory]
        [InlineData("Yes", new[] { "U144", "U158", "U125", "U174" })]
        [InlineData("No", new[] { "U144" })]
        public void ImportControllerFilesAsksBeforeItOverwrites(string answer, string[] modules)
        {
            using (Form2 form = ShowForm2(NewFolder()))
            {
                AnswerDialogs(Stub(U144 + "settings.xml"), Stub(U144 + "status.xml"));
                Click(form, "buttonAddNonController_Click");

                // The captions list fills as the timer answers, so it is read only after Click.
                var captions = answer == "Yes"
                    ? AnswerDialogs(answer, Stub(U100C + "module_settings.xml"), Stub(U100C + "module_status.xml"))
                    : AnswerDialogs(answer);
                Click(form, "buttonAddController_Click");

                Assert.Equal("Import U100-C files:", captions[0]);
                Assert.Equal(modules, TreeNodes(form));
                Assert.Equal(answer == "Yes" ? "Added U100-C." : "Added U144.", LastLogLine(form));
            }
        }

        /// <summary>
        /// A null status cancels the second dialog; the QAMBOX is still added, but its second
        /// channel's Status reads "n.a." instead of "not locked".
        /// </summary>
        [Theory]
        [InlineData("status.xml", "not locked")]
        [InlineData(null, "n.a.")]
        public void ImportQamboxBoxConfiguration(string status, string secondChannel)
        {
            using (Form2 form = ShowForm2(NewFolder()))
            {
                AnswerDialogs(Stub(QAMBOX + "box_configuration.xml"), status == null ? null : Stub(QAMBOX + status));
                Click(form, "uploadBoxConfigurationXmlFromQAMBOXToolStripMenuItem_Click");

                Assert.Equal("Added QAMBOX.", LastLogLine(form));
                var channels = Field<DataGridView>(form, "dgvQBoxInputs");
                Assert.Equal(3, channels.Rows.Count);
                Assert.Equal(secondChannel, channels.Rows[1].Cells["Status"].Value);
                Assert.Equal(3, Field<DataGridView>(form, "dgvQBoxLcn").Rows.Count);
                Assert.Equal(2, Field<DataGridView>(form, "dgvQBoxFM").Rows.Count);
            }
        }

        /// <summary>
        /// No form is involved: LoadXml opens the dialog itself, and ?. turns a null result into a
        /// failed Equal.
        /// </summary>
        [Fact]
        public void LoadXmlWithoutARootNameTakesAnyOfTheFiles()
        {
            AnswerDialogs(Stub(U100C + "module_status.xml"));
            Assert.Equal("module_status", AFileLoader.LoadXml(null)?.Name.LocalName);
        }

        /// <summary>
        /// Files of one device pair in either order. A file of another device, the same file twice,
        /// or a file that is not one of the pair is refused. A QAMBOX box_configuration pairs with
        /// or without a status.
        /// </summary>
        [Theory]
        [InlineData(true, U144 + "settings.xml", U144 + "status.xml")]
        [InlineData(true, U144 + "status.xml", U144 + "settings.xml")]
        [InlineData(false, U144 + "settings.xml", "127.0.0.14_U158/status.xml")]
        [InlineData(false, U144 + "settings.xml", U144 + "settings.xml")]
        [InlineData(false, U144 + "module.xml", U144 + "status.xml")]
        [InlineData(true, U100C + "module_settings.xml", U100C + "module_status.xml")]
        [InlineData(true, U100C + "module_status.xml", U100C + "module_settings.xml")]
        [InlineData(false, U100C + "module_settings.xml", U144 + "status.xml")]
        [InlineData(true, QAMBOX + "box_configuration.xml", null)]
        [InlineData(true, QAMBOX + "box_configuration.xml", QAMBOX + "status.xml")]
        public void FilesAssignedPairsFilesOfOneDevice(bool paired, string first, string second)
        {
            Assert.Equal(paired, new ModuleBase().FilesAssigned(Load(first), Load(second)));
        }

        [Fact]
        public void FilesAssignedRefusesControllerFilesOfTwoControllersAndBoxConfigurationWithoutSettings()
        {
            XElement moduleStatus = Load(U100C + "module_status.xml");
            // Moving the last module to another main IP makes the status describe a different
            // controller, so the pair is refused.
            moduleStatus.Elements("module").Last().SetAttributeValue("mainip", "127.0.0.29");
            Assert.False(new ModuleBase().FilesAssigned(Load(U100C + "module_settings.xml"), moduleStatus));

            var box = new ModuleBase();
            // An empty box_configuration is refused and leaves "XML invalid." in Error.
            Assert.False(box.FilesAssigned(new XElement("box_configuration"), null));
            Assert.Equal("XML invalid.", box.Error);
        }
    }
}
