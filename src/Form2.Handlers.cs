/*
 * Handles the form's event work: opening the save folder in Explorer, switching the log box
 * between a vertical scrollbar and none as its text or size changes, and colouring grid rows by
 * the text in known status columns. Every grid's DataBindingComplete handler casts its sender and
 * passes it to one shared colouring routine, so all grids follow the same rules for whichever of
 * those columns they have. Other handlers load a QAM box configuration through a lazily created
 * AHeadEnd, fetch a module XML file asynchronously, and search the control tree by type name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Net.Http;
using Rebuild;

namespace EvsaRex
{
    public partial class Form2 : Form
    {
        private void labelDownloads_Click(object sender, EventArgs e)
        {
            // Falls back to the application's base directory and writes that back into the field,
            // so later clicks reuse it without checking again.
            _saveFolderPath = _saveFolderPath ?? AppDomain.CurrentDomain.BaseDirectory;

            // The existence check decides between opening Explorer with the folder path as its
            // argument and showing an error that names the path.
            if (Directory.Exists(_saveFolderPath))
            {
                Process.Start(new ProcessStartInfo() { Arguments = _saveFolderPath, FileName = @"explorer.exe" });
            }
            else
            {
                MessageBox.Show($@"{_saveFolderPath} Directory does not exist!", @"EvsaRex", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Chooses only between a vertical scrollbar and none; a horizontal bar is never set, so
        /// text wider than the box still gets only the vertical bar.
        /// </summary>
        private void HandleLogScrollbars()
        {
            // Preferred size is the size the text box would take to fit its content, and it is
            // compared below with the size the box actually has.
            var width = textBoxLog.PreferredSize.Width;
            var height = textBoxLog.PreferredSize.Height;
            var wide = textBoxLog.Size.Width;
            var high = textBoxLog.Size.Height;
            // A bar appears when the text is wider than the box and its area exceeds 95% of the
            // box's area, or when it is taller than 95% of the box's height. Example, box 200x100:
            // preferred 300x40 gives 12000 against 19000 and 40 against 95, so None; preferred
            // 300x70 gives 21000 > 19000, so Vertical; preferred 150x96 gives 96 > 95, so
            // Vertical.
            textBoxLog.ScrollBars = (width > wide && width * height > wide * high * 0.95) || height >  high * 0.95
                                    ? ScrollBars.Vertical : ScrollBars.None;
        }

        /// <summary>
        /// Both text and size changes move one side of the comparison, so both events call the same
        /// check.
        /// </summary>
        private void textBoxLog_TextChanged(object sender, EventArgs e)
        {
            HandleLogScrollbars();
        }

        private void textBoxLog_SizeChanged(object sender, EventArgs e)
        {
            HandleLogScrollbars();
        }

        /// <summary>
        /// Applies each rule block in turn for whichever columns the grid has, and colours only
        /// rows that match; other rows keep their current style. Blocks run in a fixed order and
        /// each assignment overwrites the last, so the last matching rule wins.
        /// </summary>
        private void DgvColoringStatus(DataGridView dgv)
        {
            if (dgv.Columns.Contains("Status A") && dgv.Columns.Contains("Status B"))
            {
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    // Comparisons are exact, case-sensitive string matches, so "Off" or "off "
                    // would not grey a row.
                    if (row.Cells["Status A"].Value.ToString() == "off" && row.Cells["Status B"].Value.ToString() == "off")
                    {
                        row.DefaultCellStyle.BackColor = Color.Gainsboro;
                        row.DefaultCellStyle.ForeColor = Color.DimGray;
                    }

                    // Checked after the off test, so a row with A off and B error ends up red
                    // rather than grey.
                    if (row.Cells["Status A"].Value.ToString() == "error" || row.Cells["Status B"].Value.ToString() == "error")
                    {
                        row.DefaultCellStyle.BackColor = Color.MistyRose;
                        row.DefaultCellStyle.ForeColor = Color.DarkRed;
                    }
                }
            }

            // Runs after the status blocks, so a row turned red by Status A or B is greyed again
            // if both Enabled columns are off.
            if (dgv.Columns.Contains("Enabled A") && dgv.Columns.Contains("Enabled B"))
            {
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    if (row.Cells["Enabled A"].Value.ToString() == "off" && row.Cells["Enabled B"].Value.ToString() == "off")
                    {
                        row.DefaultCellStyle.BackColor = Color.Gainsboro;
                        row.DefaultCellStyle.ForeColor = Color.DimGray;
                    }
                }
            }

            if (dgv.Columns.Contains("Status"))
            {
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    if (row.Cells["Status"].Value.ToString() == "off")
                    {
                        row.DefaultCellStyle.BackColor = Color.Gainsboro;
                        row.DefaultCellStyle.ForeColor = Color.DimGray;
                    }

                    // "not locked" in a single Status column is treated the same as "error".
                    if (row.Cells["Status"].Value.ToString() == "error" || row.Cells["Status"].Value.ToString() == "not locked")
                    {
                        row.DefaultCellStyle.BackColor = Color.MistyRose;
                        row.DefaultCellStyle.ForeColor = Color.DarkRed;
                    }
                }
            }

            // A grid that has both a single Enabled column and a Status column can be greyed here
            // after being turned red above.
            if (dgv.Columns.Contains("Enabled"))
            {
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    if (row.Cells["Enabled"].Value.ToString() == "off")
                    {
                        row.DefaultCellStyle.BackColor = Color.Gainsboro;
                        row.DefaultCellStyle.ForeColor = Color.DimGray;
                    }
                }
            }

            if (dgv.Columns.Contains("Enabled RF"))
            {
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    if (row.Cells["Enabled RF"].Value.ToString() == "off")
                    {
                        row.DefaultCellStyle.BackColor = Color.Gainsboro;
                        row.DefaultCellStyle.ForeColor = Color.DimGray;
                    }
                }
            }

            if (dgv.Columns.Contains("State"))
            {
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    if (row.Cells["State"].Value.ToString() == "off")
                    {
                        row.DefaultCellStyle.BackColor = Color.Gainsboro;
                        row.DefaultCellStyle.ForeColor = Color.DimGray;
                    }

                    // A "cold" State gets its own light blue scheme, separate from the grey used
                    // for off and the red used for errors.
                    if (row.Cells["State"].Value.ToString() == "cold")
                    {
                        row.DefaultCellStyle.BackColor = Color.AliceBlue;
                        row.DefaultCellStyle.ForeColor = Color.Blue;
                    }
                }
            }

            if (dgv.Columns.Contains("RunningStatus"))
            {
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    // Uses WhiteSmoke rather than Gainsboro, a lighter grey than the off rows.
                    if (row.Cells["RunningStatus"].Value.ToString() == "not running" || row.Cells["RunningStatus"].Value.ToString() == "undefined")
                    {
                        row.DefaultCellStyle.BackColor = Color.WhiteSmoke;
                        row.DefaultCellStyle.ForeColor = Color.DimGray;
                    }
                }
            }

            if (dgv.Columns.Contains("ServiceType"))
            {
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    // Rows whose ServiceType is one of these three values are dimmed the same way
                    // as services that are not running.
                    if (
                        row.Cells["ServiceType"].Value.ToString() == "user defined"
                        ||
                        row.Cells["ServiceType"].Value.ToString() == "data broadcast"
                        ||
                        row.Cells["ServiceType"].Value.ToString() == "reserved"
                        )
                    {
                        row.DefaultCellStyle.BackColor = Color.WhiteSmoke;
                        row.DefaultCellStyle.ForeColor = Color.DimGray;
                    }
                }
            }

        }

        /// <summary>
        /// Each grid's handler does the same thing: it casts the sender, so it works for whichever
        /// grid raised the event, and colours it once binding has created the rows.
        /// </summary>
        private void dgvU14xOutputs_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            DgvColoringStatus(dgv);

        }

        private void dgvU14xInputs_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            DgvColoringStatus(dgv);

        }

        private void dgvU16xInputs_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            DgvColoringStatus(dgv);


        }

        private void dgvU16xOutputs_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            DgvColoringStatus(dgv);


        }

        private void dgvU159inputs_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            DgvColoringStatus(dgv);

        }

        private void dgvU159outputs_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            DgvColoringStatus(dgv);

        }

        private void dgvU159services_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            DgvColoringStatus(dgv);

        }

        private void dgvU125Inputs_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            DgvColoringStatus(dgv);

        }

        private void dgvU125Outputs_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            DgvColoringStatus(dgv);

        }

        private void dgvU158inputs_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            DgvColoringStatus(dgv);

        }

        private void dgvU158outputs_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            DgvColoringStatus(dgv);


        }

        private void dgvU11XInputs_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            DgvColoringStatus(dgv);

        }

        private void dgvU11XOutputs_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            DgvColoringStatus(dgv);

        }

        private void dgvQBoxLcn_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            DgvColoringStatus(dgv);

        }

        private void dgvQBoxFM_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            DgvColoringStatus(dgv);

        }

        private void dgvQBoxInputs_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            DgvColoringStatus(dgv);

        }

        private void dgvU194inputs_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            DgvColoringStatus(dgv);

        }

        private void dgvU194outputs_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            DgvColoringStatus(dgv);

        }

        private void dgvU174inputs_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            DgvColoringStatus(dgv);

        }

        private void dgvU174outputs_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            DgvColoringStatus(dgv);

        }

        private void dgvOutputsRF_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            DgvColoringStatus(dgv);

        }

        private void dgvOutputsIP_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            DgvColoringStatus(dgv);

        }

        private void uploadBoxConfigurationXmlFromQAMBOXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Creates the AHeadEnd on the first click only, then reuses that instance for every
            // later load.
            _aheadend = _aheadend ?? new AHeadEnd();
            _aheadend.LoadQamBox();

        }

        /// <summary>
        /// Walks the control tree depth-first and returns every control whose runtime type's short
        /// name equals the given string. A container with no children gives an empty list.
        /// </summary>
        private IEnumerable<Control> GetAllControlsOfType(Control container, string controltype)

        {
            var controlList = new List<Control>();

            foreach (Control c in container.Controls)
            {
                // Descendants are added before their parent, so nested matches come earlier in the
                // list than the control that holds them.
                controlList.AddRange(GetAllControlsOfType(c, controltype));
                // Matches the exact class name without its namespace, so a control of a type
                // derived from the named one is not included.
                if (c.GetType().Name == controltype)
                    controlList.Add(c);
            }

            return controlList;
        }

        private async void buttonTest_Click(object sender, EventArgs e)
        {
            FileLoader2 loader = new FileLoader2();

            // Awaited so that the status read below reflects the finished fetch, and the UI thread
            // stays responsive in the meantime.
            await loader.GetXmlAsync("192.168.1.70", "module.xml");

            switch (loader.LoadStatus)
            {
                case LoadStatus2.Unknown:
                    break;
                case LoadStatus2.Failed:
                    break;
                case LoadStatus2.Cancelled:
                    break;
                case LoadStatus2.Loaded:
                    break;
                default:
                    break;
            }

            Console.WriteLine("loader");
        }

        /// <summary>
        /// Disposes the designer's components only when called with disposing true, then always
        /// passes the call on to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
