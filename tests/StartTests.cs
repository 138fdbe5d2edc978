/*
 * Checks that showing Form2 reads evsarexconfig.xml from the current directory and reports the
 * outcome in the log, the IP box, the save folder label and the other startup controls. Each case
 * writes or omits a config file in a fresh working folder, makes that folder the current
 * directory, shows the form, then inspects its private controls through the Field helper.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static EvsaRex.Tests.Helpers;

namespace EvsaRex.Tests
{
    /// <summary>Job 1: Form2_Load reads ./evsarexconfig.xml and fills the IP box, the status strip and the log.</summary>
    public class StartTests
    {
        /// <summary>
        /// Five cases cover a good file, an unparsable IP, a save folder that does not exist,
        /// truncated XML and no file at all. A null ipBox means the IP box is not checked.
        /// </summary>
        [Theory]
        [InlineData("valid", "127.0.0.10", "\r\nLoaded config file: ./evsarexconfig.xml")]
        [InlineData("ip invalid", "", "\r\nPredefined device management IP invalid.")]
        [InlineData("folder invalid", "127.0.0.10", "\r\nPredefined save folder path invalid. Changed to default.")]
        [InlineData("broken", "", "\r\nFailed.")]
        [InlineData("missing", null, "\r\nLoading config file ./evsarexconfig.xml failed. Default configuration used.")]
        public void Form2LoadShowsTheConfigFile(string config, string ipBox, string logLine)
        {
            string work = NewFolder();
            string saveFolder = NewFolder();
            string ip = config == "ip invalid" ? "no address" : "127.0.0.10";
            // The "gone" subfolder of a freshly made folder is never created, so the configured
            // path does not exist.
            string folder = config == "folder invalid" ? Path.Combine(saveFolder, "gone") : saveFolder;
            string xml = $"<evsarex_config><save_folder_path>{folder}</save_folder_path><start_ip>{ip}</start_ip></evsarex_config>";
            // The truncated text replaces the whole document, so parsing fails instead of only one
            // value being bad.
            if (config == "broken") xml = "<evsarex_config><start_ip>";
            if (config != "missing") File.WriteAllText(Path.Combine(work, "evsarexconfig.xml"), xml);
            // The form looks for the config by a relative path, so the current directory must be
            // set before the form is built.
            Directory.SetCurrentDirectory(work);

            using (var form = new Form2())
            {
                form.Show();

                string log = Field<TextBox>(form, "textBoxLog").Text;
                Assert.StartsWith("Welcome!", log);
                Assert.Contains(logLine, log);
                if (ipBox != null) Assert.Equal(ipBox, Field<ToolStripTextBox>(form, "textBoxIPString").Text);
                // Only the valid and ip invalid cases keep the configured folder. The other three
                // expect the application base directory as the fallback.
                string shownFolder = config == "valid" || config == "ip invalid" ? saveFolder : AppDomain.CurrentDomain.BaseDirectory;
                Assert.Equal(shownFolder, Field<ToolStripStatusLabel>(form, "labelDownloads").Text);
                Assert.Equal("Version: " + Field<Label>(form, "labelVersion").Text, Field<ToolStripStatusLabel>(form, "toolStripStatusLabelVersion").Text);
                Assert.Equal(Readme.Welcome(), Field<TextBox>(form, "textBoxAbout").Text);
                Assert.Equal(1, Field<CustomTabControl>(form, "customTabControlMain").SelectedIndex);
                Assert.Equal(10, Field<CustomTabControl>(form, "customTabControlMain").TabPages.Count);
            }
        }
    }
}
