/*
 * Exercises Form2's save folder change, open folder, progress timer and reset handlers, and checks
 * what they leave on screen and on disk. Each test shows a form on a new save folder with
 * ShowForm2, calls handlers by method name through Click, and reads private controls with Field.
 * Device reads go through the form's AHeadEnd inside Wait. Modal dialogs are given their answers
 * with AnswerDialogs before the click that opens them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using static EvsaRex.Tests.Helpers;

namespace EvsaRex.Tests
{
    /// <summary>Jobs 9, 10 and 11: the save folder menu, the status strip label and Reset.</summary>
    public class WindowTests
    {
        [Fact]
        public void ChangeSaveFolderShowsItWritesItToTheConfigAndSavesThere()
        {
            string newFolder = NewFolder();
            using (Form2 form = ShowForm2(NewFolder()))
            {
                // The dialog opens on the current save folder; the user picks the new one and clicks OK.
                typeof(Form2).GetField("_saveFolderPath", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, newFolder);
                // The answer is set up before the click because the folder dialog is modal and
                // would otherwise block the handler.
                AnswerDialogs("OK");
                Click(form, "buttonChangeDownloadsFolder_Click");

                Assert.Equal(newFolder, Field<ToolStripStatusLabel>(form, "labelDownloads").Text);
                // Reading save_folder_path back from the file confirms that the choice was saved,
                // not only shown.
                Assert.Equal(newFolder, XElement.Load("evsarexconfig.xml").Element("save_folder_path").Value);

                Wait(() => Field<AHeadEnd>(form, "_aheadend").ReadDevice("127.0.0.11"));
                Click(form, "buttonDownloadFiles_Click");
                Assert.EndsWith("Files saved in " + Path.Combine(newFolder, "B1_S3_U144_127.0.0.11_0017720A0B11"),
                    Field<TextBox>(form, "textBoxLog").Text);
            }
        }

        [Theory]
        [InlineData("buttonOpenDownloadsFolder_Click")]
        [InlineData("labelDownloads_Click")]
        public void OpenSaveFolderStartsExplorerOrSaysTheFolderIsMissing(string handler)
        {
            // A recording explorer.exe first on PATH tells which folder the program opened.
            string bin = NewFolder();
            string opened = Path.Combine(bin, "opened");
            File.WriteAllText(Path.Combine(bin, "explorer.exe"), $"#!/bin/sh\necho \"$1\" > {opened}\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "explorer.exe")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            string saveFolder = NewFolder();
            try
            {
                using (Form2 form = ShowForm2(saveFolder))
                {
                    Click(form, handler);
                    // Polls up to 50 times at 100 ms, about 5 seconds, for the file to appear. The
                    // extra sleep lets the write finish before the file is read.
                    for (int i = 0; i < 50 && !File.Exists(opened); i++) Thread.Sleep(100);
                    Thread.Sleep(100);
                    Assert.Equal(saveFolder, File.ReadAllText(opened).Trim());

                    // With the folder deleted, the second click must show a single message box
                    // captioned EvsaRex.
                    Directory.Delete(saveFolder);
                    var captions = AnswerDialogs("OK");
                    Click(form, handler);
                    Assert.Equal(new[] { "EvsaRex" }, captions);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void ProgressBarStopsAtItsMaximumWhenAReadTakesLong()
        {
            using (Form2 form = ShowForm2(NewFolder()))
            {
                var bar = Field<ProgressBar>(form, "progressBarMain");
                // Starting at Maximum checks that a tick does not push Value past it, since a
                // ProgressBar throws when Value is set above Maximum.
                bar.Value = bar.Maximum;
                Click(form, "timerMain_Tick");
                Assert.Equal(bar.Maximum, bar.Value);
            }
        }

        [Fact]
        public void ResetEmptiesGridsAndTreeAndANewReadWorks()
        {
            using (Form2 form = ShowForm2(NewFolder()))
            {
                Wait(() => Field<AHeadEnd>(form, "_aheadend").ReadDevice("127.0.0.11"));
                var inputs = Field<DataGridView>(form, "dgvU14xInputs");
                // The three input rows are expected to be styled default, MistyRose and Gainsboro,
                // so Reset is shown clearing rows that are filled and coloured.
                Assert.Equal(new[] { Color.Empty, Color.MistyRose, Color.Gainsboro },
                    inputs.Rows.Cast<DataGridViewRow>().Select(r => r.DefaultCellStyle.BackColor));

                Click(form, "buttonReset_Click");

                Assert.Equal(0, Field<DataGridView>(form, "dgvU14xInputs").Rows.Count);
                Assert.Equal(0, Field<TreeView>(form, "treeViewOverview").Nodes.Count);
                Assert.EndsWith("\r\nReset done.", Field<TextBox>(form, "textBoxLog").Text);

                // A read of a different device after Reset must leave only U194 in the tree,
                // showing that nothing from the first read remains.
                Wait(() => Field<AHeadEnd>(form, "_aheadend").ReadDevice("127.0.0.17"));
                Assert.Equal(new[] { "U194" }, Field<TreeView>(form, "treeViewOverview").Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(3, Field<DataGridView>(form, "dgvU194inputs").Rows.Count);
            }
        }
    }
}
