/*
 * Main window of the tool. On load it reads evsarexconfig.xml for a save folder and a start IP,
 * sizes itself for the screen DPI, and creates an AHeadEnd whose start, finish and log events it
 * handles. The read buttons await AHeadEnd.ReadDevice with the typed IP while a timer advances the
 * progress bar. When AHeadEnd reports a finished load, the handler shows the device info, writes
 * the log, rebinds every grid to AHeadEnd's data tables and rebuilds the module tree. The
 * BindingSources are recreated on each rebinding, so the grids always show the tables of whichever
 * AHeadEnd instance is current at that moment. Reset swaps in a fresh AHeadEnd and rebinds to its
 * empty tables, and the download menu saves files to, picks or opens the save folder, writing a
 * changed folder back to the config file.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Xml.Linq;
using EvsaRex.Properties;



namespace EvsaRex
{
    public partial class Form2 : Form
    {

        /// <summary>
        /// Horizontal DPI divided by 96, so 1.0 at 96 dpi and 1.5 at 144 dpi; it is set in
        /// Form2_Load and used by DpiScale and by the choice of large icons.
        /// </summary>
        double _dpiFactor;

        /// <summary>
        /// Holds the read modules and the data tables the grids show; buttonReset_Click replaces
        /// it, and the form's event handlers are attached only in Form2_Load and buttonReset_Click.
        /// </summary>
        AHeadEnd _aheadend;

        /// <summary>
        /// One BindingSource per grid. InitBindingSources recreates all of them on every call and
        /// points them at the tables of the current _aheadend.
        /// </summary>
        BindingSource _bsU14xInputs;
        BindingSource _bsU14xOutputs;

        BindingSource _bsU16xInputs;
        BindingSource _bsU16xOutputs;

        BindingSource _bsU159Inputs;
        BindingSource _bsU159Outputs;

        BindingSource _bsU158Inputs;
        BindingSource _bsU158Outputs;
        BindingSource _bsU159Services;

        BindingSource _bsU125Inputs;
        BindingSource _bsU125Outputs;

        BindingSource _bsU11XInputs;
        BindingSource _bsU11XOutputs;

        BindingSource _bsQBoxChannels;
        BindingSource _bsQBoxFMChannels;
        BindingSource _bsQBoxLcnServices;

        BindingSource _bsU194Inputs;
        BindingSource _bsU194Outputs;

        BindingSource _bsU174Inputs;
        BindingSource _bsU174Outputs;

        BindingSource _bsOutputsRF;

        BindingSource _bsOutputsIP;


        /// <summary>
        /// Folder passed to AHeadEnd.SaveFiles. It defaults to the application base directory and
        /// can be replaced from the config file or the folder dialog.
        /// </summary>
        String _saveFolderPath;

        /// <summary>
        /// Only Form2_Load reads this document; buttonChangeDownloadsFolder_Click loads the file
        /// again before writing to it.
        /// </summary>
        XDocument _configFile;
        string _configFilePath;

        // Controls:
        IContainer components;
        StatusStrip statusStripMain;
        ToolStripStatusLabel toolStripStatusLabel1;
        CustomTabControl customTabControlMain;
        TabPage tabPage1;
        TabPage tabPage2;
        CustomToolStrip customToolStripMain;
        ToolStripLabel labelMgmtIP;
        ToolStripTextBox textBoxIPString;
        ToolStripButton buttonReset;
        TableLayoutPanel tableLayoutPanelMain;
        GroupBox groupBoxDeviceInfo;
        GroupBox groupBoxLog;
        ToolStripStatusLabel labelDownloads;
        TableLayoutPanel tableLayoutPanel2;
        TextBox textBoxDeviceInfo;
        TextBox textBoxLog;
        Timer timerMain;
        ProgressBar progressBarMain;
        ToolStripDropDownButton AddDevice;
        ToolStripMenuItem buttonAddNonController;
        ToolStripMenuItem buttonAddController;
        TabPage tabPage7;
        CustomToolStrip customToolStrip1;
        TabPage tabPage8;
        CustomTabControlHeader customTabControlHeader2;
        TabPage tabPage9;
        DataGridView dgvU159inputs;
        TabPage tabPage10;
        DataGridView dgvU159outputs;
        CustomToolStrip customToolStrip2;
        TabPage tabPage11;
        DataGridView dgvU159services;
        ToolStripSplitButton buttonReadDevice;
        ToolStripMenuItem buttonProcessController;
        ToolStripLabel toolStripLabel1;
        ToolStripLabel toolStripLabel2;
        TabPage tabPage4;
        TabPage tabPage5;
        TabPage tabPage12;
        CustomTabControlHeader customTabControlHeader3;
        TabPage tabPage15;
        DataGridView dgvU125Inputs;
        TabPage tabPage16;
        DataGridView dgvU125Outputs;
        CustomToolStrip customToolStrip3;
        ToolStripLabel toolStripLabel3;
        CustomTabControlHeader customTabControlHeader1;
        TabPage tabPage3;
        DataGridView dgvU14xInputs;
        TabPage tabPage6;
        DataGridView dgvU14xOutputs;
        TabPage tabPage13;
        DataGridView dgvU16xInputs;
        TabPage tabPage14;
        DataGridView dgvU16xOutputs;
        GroupBox groupBox2;
        GroupBox groupBox1;
        Label labelVersion;
        TextBox textBoxAbout;
        GroupBox groupBox3;
        TreeView treeViewOverview;
        TabPage tabPage17;
        TabPage tabPage18;
        DataGridView dgvU158inputs;
        DataGridView dgvU158outputs;
        TabPage tabPage19;
        ToolStripDropDownButton buttonDownload2;
        ToolStripMenuItem buttonDownloadFiles;
        ToolStripMenuItem buttonChangeDownloadsFolder;
        ToolStripMenuItem buttonOpenDownloadsFolder;
        ToolStripSeparator toolStripSeparator1;
        TabPage tabPage20;
        TabPage tabPage21;
        CustomTabControlHeader customTabControlHeader4;
        TabPage tabPage22;
        DataGridView dgvU11XInputs;
        TabPage tabPage23;
        DataGridView dgvU11XOutputs;
        CustomToolStrip customToolStrip4;
        ToolStripLabel toolStripLabel4;
        CustomTabControlHeader customTabControlHeader5;
        TabPage tabPage24;
        DataGridView dgvQBoxInputs;
        CustomToolStrip customToolStrip5;
        ToolStripLabel toolStripLabel5;
        ToolStripSeparator toolStripSeparator2;
        ToolStripMenuItem uploadBoxConfigurationXmlFromQAMBOXToolStripMenuItem;
        TabPage tabPage25;
        DataGridView dgvQBoxLcn;
        CustomToolStrip customToolStrip6;
        ToolStripLabel toolStripLabel6;
        CustomTabControlHeader customTabControlHeader6;
        TabPage tabPage26;
        DataGridView dgvU194inputs;
        TabPage tabPage27;
        DataGridView dgvU194outputs;
        TabPage tabPage28;
        DataGridView dgvQBoxFM;
        TabPage tabPage29;
        CustomTabControlHeader customTabControlHeader7;
        TabPage tabPage30;
        DataGridView dgvU174inputs;
        TabPage tabPage31;
        DataGridView dgvU174outputs;
        CustomToolStrip customToolStrip7;
        ToolStripLabel toolStripLabel7;
        TabPage tabPage32;
        CustomToolStrip customToolStrip9;
        ToolStripLabel toolStripLabel9;
        CustomTabControlHeader customTabControlHeader8;
        TabPage tabPage34;
        DataGridView dgvOutputsIP;
        TabPage tabPage35;
        DataGridView dgvOutputsRF;
        ToolStripStatusLabel toolStripStatusLabelVersion;
        TabPage tabPage33;
        Button buttonTest;

        public Form2()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Order matters here: the config values and DPI factor are worked out before the controls
        /// that use them, and _aheadend must exist before InitBindingSources reads its tables.
        /// </summary>
        public void Form2_Load(object sender, EventArgs e)
        {
            textBoxLog.Text = "Welcome!" + $"\r\n{ DateTime.Now }";

            // The path is resolved against the process's current working directory, not against
            // the executable's folder.
            _configFilePath = Path.GetFullPath("evsarexconfig.xml");
            XElement rootElement = null;
            

            _saveFolderPath = AppDomain.CurrentDomain.BaseDirectory;
            string ip = null;

            // A missing file gives the default IP 192.168.1.70. An existing file without a
            // start_ip element leaves the IP box empty instead.
            if (File.Exists(_configFilePath))
            {
                try
                {
                    _configFile = XDocument.Load(_configFilePath);

                    //XMLConfig.xml:
                    //<evsarex_config>
                    //  <save_folder_path>Downloads\</save_folder_path>
                    //  <start_ip>192.168.1.70</start_ip>
                    //</evsarex_config>

                    if (_configFile.Root.Name.LocalName == "evsarex_config")
                    {
                        textBoxLog.AppendText("\r\nLoaded config file: ./evsarexconfig.xml");

                        rootElement = _configFile.Root;

                        // A relative value such as Downloads\ is made absolute below; an absent
                        // element yields null here.
                        _saveFolderPath = rootElement.Element("save_folder_path")?.Value;

                        try
                        {
                            // With a null path, IsPathRooted returns false and GetFullPath throws,
                            // so the catch below restores the base directory.
                            _saveFolderPath = Path.IsPathRooted(_saveFolderPath) ? _saveFolderPath : Path.GetFullPath(_saveFolderPath);

                        }
                        catch
                        {
                            _saveFolderPath = AppDomain.CurrentDomain.BaseDirectory;

                            textBoxLog.AppendText("\r\nPredefined save folder path invalid. Changed to default.");
                        }

                        // This check also catches paths that resolved but point to a folder that
                        // does not exist.
                        if (_saveFolderPath == null || !Directory.Exists(_saveFolderPath))
                        {
                            _saveFolderPath = AppDomain.CurrentDomain.BaseDirectory;
                            textBoxLog.AppendText("\r\nPredefined save folder path invalid. Changed to default.");
                        }

                        ip = rootElement.Element("start_ip")?.Value;

                        if (ip != null) //If config is valid:
                        {

                            // The element is read a second time and passed to ExtractIP; a null
                            // result counts as invalid, and the null then leaves the IP box empty.
                            ip = CommonFunctions.ExtractIP(rootElement.Element("start_ip")?.Value);

                            if (ip == null)
                            {
                                textBoxLog.AppendText("\r\nPredefined device management IP invalid.");
                            }
                        }
                    }
                    else
                    {
                        textBoxLog.AppendText("\r\nFailed.");
                    }
                }
                catch (Exception exception)
                {
                    // Any load or parse failure leaves _saveFolderPath at the base directory and
                    // ip at null.
                    Console.Beep();
                    Console.WriteLine(exception.Message);
                    textBoxLog.AppendText("\r\nFailed.");
                }
            }
            else
            {
                textBoxLog.AppendText("\r\nLoading config file ./evsarexconfig.xml failed. Default configuration used.");
                ip = "192.168.1.70";
            }


            // Example: 120 dpi gives 1.25, so the 1200 x 720 window below becomes 1500 x 900.
            using (Graphics graphics = CreateGraphics()) _dpiFactor = graphics.DpiX / 96d;
     
            //Remove Test tabs from tabControlMain leaving at 'Main' and 'Log' tabs:

            customTabControlMain.SelectedIndex = 1;

            // Each call removes whatever tab is last at that moment, so the three calls strip the
            // last three pages in design order; moving tabs in the designer changes which pages
            // go.
            customTabControlMain.TabPages.RemoveAt(customTabControlMain.TabPages.Count - 1);
            customTabControlMain.TabPages.RemoveAt(customTabControlMain.TabPages.Count - 1);
            customTabControlMain.TabPages.RemoveAt(customTabControlMain.TabPages.Count - 1);
            
            labelDownloads.Text = _saveFolderPath;

            textBoxIPString.Text = ip;

            textBoxDeviceInfo.ForeColor = Color.DimGray;

            Size = new Size(DpiScale(1200), DpiScale(720));

            // At 150 % scaling or more, the 64 px images replace the designer's icons so they
            // don't look blurred when enlarged.
            if (_dpiFactor >= 1.5)
            {
                buttonReadDevice.Image = Resources.restart_64px;
                buttonProcessController.Image = Resources.process_64px;
                buttonDownloadFiles.Image = Resources.download_64px;
                buttonChangeDownloadsFolder.Image = Resources.folder_settings_64px;
                buttonOpenDownloadsFolder.Image = Resources.downloads_folder_64px;

                AddDevice.Image = Resources.import_64px;
                buttonAddNonController.Image = Resources.stacked_organizational_chart_highlighted_first_node_64px;
                buttonAddController.Image = Resources.stacked_organizational_chart_highlighted_parent_node_64px;

                buttonReset.Image = Resources.Close_64px;
            }

            _aheadend = new AHeadEnd();

            // These handlers are how the form learns that a read has started, has finished or has
            // a log line.
            _aheadend.LoadDeviceFinished += Aheadend_LoadDeviceFinished;
            _aheadend.LoadDeviceStarted += Aheadend_LoadDeviceStarted;
            _aheadend.WriteLogMessage += Aheadend_WriteLogMessage;

            //Display version: 
            labelVersion.Text = Application.ProductVersion;
            toolStripStatusLabelVersion.Text = "Version: " + Application.ProductVersion;

            //Show welcome message in 'About' textbox:
            textBoxAbout.Text = Readme.Welcome();

            //Binding of tables:

            InitBindingSources();


            //Tree view over all included devices:
            treeViewOverview.Indent = DpiScale(20);
            treeViewOverview.ItemHeight = DpiScale(20);


        }

        //Returns a scaled value adjusting for DPI.
        int DpiScale(int number)
        {
            return (int)Math.Ceiling(number * _dpiFactor);
        }

        /// <summary>
        /// Binds every grid to the tables of the current _aheadend. It must run again whenever
        /// _aheadend is replaced; otherwise the grids keep showing the old instance's tables.
        /// </summary>
        private void InitBindingSources()
        {

            // New BindingSource objects each time, so nothing from an earlier binding is carried
            // over.
            _bsU14xInputs = new BindingSource();
            _bsU14xOutputs = new BindingSource();


            _bsU16xInputs = new BindingSource();
            _bsU16xOutputs = new BindingSource();

            _bsU159Inputs = new BindingSource();
            _bsU159Outputs = new BindingSource();

            _bsU158Inputs = new BindingSource();
            _bsU158Outputs = new BindingSource();
            _bsU159Services = new BindingSource();


            _bsU125Inputs = new BindingSource();
            _bsU125Outputs = new BindingSource();

            _bsU11XInputs = new BindingSource();
            _bsU11XOutputs = new BindingSource();

            _bsQBoxChannels = new BindingSource();
            _bsQBoxFMChannels = new BindingSource();
            _bsQBoxLcnServices = new BindingSource();

            _bsU194Inputs = new BindingSource();
            _bsU194Outputs = new BindingSource();

            _bsU174Inputs = new BindingSource();
            _bsU174Outputs = new BindingSource();

            _bsOutputsRF = new BindingSource();

            _bsOutputsIP = new BindingSource();


            //Glue datatables to bindingsources:
            _bsU14xInputs.DataSource = _aheadend._dtU14Xinputs;
            _bsU14xOutputs.DataSource = _aheadend._dtU14Xoutputs;

            _bsU16xInputs.DataSource = _aheadend._dtU16Xinputs;
            _bsU16xOutputs.DataSource = _aheadend._dtU16Xoutputs;

            _bsU159Inputs.DataSource = _aheadend._dtU159inputs;
            _bsU159Outputs.DataSource = _aheadend._dtU159outputs;

            _bsU158Inputs.DataSource = _aheadend._dtU158inputs;
            _bsU158Outputs.DataSource = _aheadend._dtU158outputs;

            _bsU159Services.DataSource = _aheadend._dtU159services;

            _bsU125Inputs.DataSource = _aheadend._dtU125inputs;
            _bsU125Outputs.DataSource = _aheadend._dtU125outputs;

            _bsU11XInputs.DataSource = _aheadend._dtU11Xinputs;
            _bsU11XOutputs.DataSource = _aheadend._dtU11Xoutputs;

            _bsQBoxChannels.DataSource = _aheadend._dtQboxChannels;
            _bsQBoxFMChannels.DataSource = _aheadend._dtQboxFMChannels;
            _bsQBoxLcnServices.DataSource = _aheadend._dtQboxLcnServices;

            _bsU194Inputs.DataSource = _aheadend._dtU194inputs;
            _bsU194Outputs.DataSource = _aheadend._dtU194outputs;


            _bsU174Inputs.DataSource = _aheadend._dtU174inputs;
            _bsU174Outputs.DataSource = _aheadend._dtU174outputs;

            _bsOutputsRF.DataSource = _aheadend._dtOutputsRF;

            _bsOutputsIP.DataSource = _aheadend._dtOutputsIP;

            // Clear datagridviews:
            dgvU14xInputs.DataSource = null;
            dgvU14xOutputs.DataSource = null;

            dgvU16xInputs.DataSource = null;
            dgvU16xOutputs.DataSource = null;

            dgvU159inputs.DataSource = null;
            dgvU159outputs.DataSource = null;

            dgvU158inputs.DataSource = null;
            dgvU158outputs.DataSource = null;
            dgvU159services.DataSource = null;


            dgvU125Inputs.DataSource = null;
            dgvU125Outputs.DataSource = null;

            dgvU11XInputs.DataSource = null;
            dgvU11XOutputs.DataSource = null;

            dgvQBoxInputs.DataSource = null;
            dgvQBoxFM.DataSource = null;
            dgvQBoxLcn.DataSource = null;

            dgvU194inputs.DataSource = null;
            dgvU194outputs.DataSource = null;

            dgvU174inputs.DataSource = null;
            dgvU174outputs.DataSource = null;

            dgvOutputsRF.DataSource = null;
            dgvOutputsIP.DataSource = null;

            //Connect datagridviews to updated binding sources:
            dgvU14xInputs.DataSource = _bsU14xInputs;
            dgvU14xOutputs.DataSource = _bsU14xOutputs;

            dgvU16xInputs.DataSource = _bsU16xInputs;
            dgvU16xOutputs.DataSource = _bsU16xOutputs;

            dgvU159inputs.DataSource = _bsU159Inputs;
            dgvU159outputs.DataSource = _bsU159Outputs;
            dgvU159services.DataSource = _bsU159Services;

            dgvU158inputs.DataSource = _bsU158Inputs;
            dgvU158outputs.DataSource = _bsU158Outputs;



            dgvU125Inputs.DataSource = _bsU125Inputs;
            dgvU125Outputs.DataSource = _bsU125Outputs;

            dgvU11XInputs.DataSource = _bsU11XInputs;
            dgvU11XOutputs.DataSource = _bsU11XOutputs;

            dgvQBoxInputs.DataSource = _bsQBoxChannels;
            dgvQBoxFM.DataSource = _bsQBoxFMChannels;
            dgvQBoxLcn.DataSource = _bsQBoxLcnServices;

            dgvU194inputs.DataSource = _bsU194Inputs;
            dgvU194outputs.DataSource = _bsU194Outputs;

            dgvU174inputs.DataSource = _bsU174Inputs;
            dgvU174outputs.DataSource = _bsU174Outputs;

            dgvOutputsRF.DataSource = _bsOutputsRF;

            dgvOutputsIP.DataSource = _bsOutputsIP;

            // Format datagridviews columns to fit with DateTimeColumn:
            dgvU14xInputs.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvU14xOutputs.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            dgvU16xInputs.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvU16xOutputs.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            dgvU159inputs.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvU159outputs.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvU159services.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            dgvU158inputs.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvU158outputs.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            dgvU125Inputs.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvU125Outputs.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            dgvU11XInputs.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvU11XOutputs.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            dgvQBoxInputs.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvQBoxFM.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvQBoxLcn.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            dgvU194inputs.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvU194outputs.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            dgvU174inputs.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvU174outputs.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            dgvOutputsRF.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvOutputsIP.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;


        }

        /// <summary>
        /// A valid module shows its info in black and is logged by DisplayName, or by Name when
        /// DisplayName is null. An invalid one shows its info in gray and logs the module's own
        /// error, falling back to AHeadEnd's error, and colours the progress bar with state 2, the
        /// state every failure path here uses.
        /// </summary>
        public void Aheadend_LoadDeviceFinished(object sender, LoadDeviceEventArgs e)
        {
            if (e.MB.IsValid)
            {
                textBoxDeviceInfo.Text = e.MB.DeviceInfoString(false);
                
                textBoxDeviceInfo.ForeColor = Color.Black;

                textBoxLog.AppendText("\r\nAdded " + (e.MB.DisplayName ?? e.MB.Name) + ".");
            }
            else
            {
                textBoxDeviceInfo.Text = e.MB.DeviceInfoString(true);
                
                textBoxDeviceInfo.ForeColor = Color.Gray;

                if (e.MB.Error == null)
                {
                    if (_aheadend.Error != null)
                    {
                        textBoxLog.AppendText("\r\nFinished with errors. " + _aheadend.Error);
                    }
                    else
                    {
                        textBoxLog.AppendText("\r\n" + _aheadend.Error);
                    }
                }
                else
                {
                    textBoxLog.AppendText("\r\n" + e.MB.Error);
                }
                
                ModifyProgressBarColor.SetState(progressBarMain, 2);
            }

          
            //Somehow data from the last run seem to persist to the last tab ('RF Outputs')
            //even after resetting all dataTables in AHeadEnd' MakeDataTables()). 
            //This revalidation is work-around always clearing all tables.

            InitBindingSources();

            //Clear and fill TreeViewOverview again:

            treeViewOverview.Nodes.Clear();
            // One top-level node per module, built by the module itself; a null Modules list
            // simply leaves the tree empty.
            _aheadend.Modules?.ForEach(m => treeViewOverview.Nodes.Add(m?.AsTreeNode()));

            System.Console.WriteLine("Aheadend_LoadDeviceFinished. Modules included: " + _aheadend.ModulesIncluded.ToString());
        }

        /// <summary>
        /// Resets the bar to zero in state 1, the running state that the read and reset paths also
        /// set.
        /// </summary>
        public void Aheadend_LoadDeviceStarted(object sender, string s)
        {
            progressBarMain.Value = 0;
            ModifyProgressBarColor.SetState(progressBarMain, 1);

            textBoxLog.AppendText("\r\n" + s);
        }

        public void Aheadend_WriteLogMessage(object sender, string s)
        {
            textBoxLog.AppendText("\r\n" + s);
        }

        /// <summary>
        /// The button is disabled while the read is awaited so a second click cannot start an
        /// overlapping read on the same AHeadEnd.
        /// </summary>
        private async void buttonReadDevice_ButtonClick(object sender, EventArgs e)
        {
            buttonReadDevice.Enabled = false;


            //Start progress bar:
            timerMain.Enabled = true;
            timerMain.Start();
            progressBarMain.Value = 1;
            ModifyProgressBarColor.SetState(progressBarMain, 1);

            //Try read data:
            try
            {
                _aheadend = _aheadend ?? new AHeadEnd();
                
                // The false flag is the only difference from buttonProcessController_Click, which
                // passes true to read all devices.
                await _aheadend.ReadDevice(textBoxIPString.Text, false);
                
                progressBarMain.Value = progressBarMain.Maximum;

                if (_aheadend == null) return;

                // After a single-device read the info text ends up gray; the controller read sets
                // it to black instead.
                textBoxDeviceInfo.ForeColor = Color.Gray;
            }
            catch (Exception exception)
            {
                // Exceptions from ReadDevice end up here: the message is logged, the bar shows the
                // error state and the info box shows an empty module's info string.
                textBoxLog.AppendText("\r\n" + exception.Message);
                
                ModifyProgressBarColor.SetState(progressBarMain, 2);

                textBoxDeviceInfo.ForeColor = Color.Gray;
                textBoxDeviceInfo.Text = new ModuleBase().DeviceInfoString(true);
            }

            //Stop progress bar:
            timerMain.Stop();
            timerMain.Enabled = false;
            buttonReadDevice.Enabled = true;
        }

        private async void buttonProcessController_Click(object sender, EventArgs e)
        {
            buttonReadDevice.Enabled = false;

            //Start progress bar:
            timerMain.Enabled = true;
            timerMain.Start();
            progressBarMain.Value = 1;
            ModifyProgressBarColor.SetState(progressBarMain, 1);

            //Try Read data all devices:
            try
            {
                _aheadend = _aheadend ?? new AHeadEnd();
                
                await _aheadend.ReadDevice(textBoxIPString.Text, true);
                
                progressBarMain.Value = progressBarMain.Maximum;

                if (_aheadend == null) return;

                textBoxDeviceInfo.ForeColor = Color.Black;
            }
            catch (Exception exception)
            {
                textBoxLog.AppendText("\r\n" + exception.Message);
               
                ModifyProgressBarColor.SetState(progressBarMain, 2);

                textBoxDeviceInfo.ForeColor = Color.Gray;
                textBoxDeviceInfo.Text = new ModuleBase().DeviceInfoString(true);
            }

            //Stop progress bar:
            timerMain.Stop();
            timerMain.Enabled = false;
            buttonReadDevice.Enabled = true;
        }

        /// <summary>
        /// Each tick adds one to the bar's value, up to its maximum.
        /// </summary>
        private void timerMain_Tick(object sender, EventArgs e)
        {
            if (progressBarMain.Value < progressBarMain.Maximum) progressBarMain.Value += 1;
        }

        /// <summary>
        /// Discards all read data by building a fresh AHeadEnd, then wires its events again and
        /// rebinds the grids to its empty tables.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            progressBarMain.Value = progressBarMain.Minimum;

            ModifyProgressBarColor.SetState(progressBarMain, 1);
            timerMain.Stop();
            timerMain.Enabled = false;

            _aheadend = new AHeadEnd();

            _aheadend.LoadDeviceFinished += Aheadend_LoadDeviceFinished;
            _aheadend.LoadDeviceStarted += Aheadend_LoadDeviceStarted;
            _aheadend.WriteLogMessage += Aheadend_WriteLogMessage;

            textBoxDeviceInfo.ForeColor = Color.DimGray;
            textBoxDeviceInfo.Text = new ModuleBase().DeviceInfoString(true);
            buttonReadDevice.Enabled = true;

            // Needed because the grids are still bound to the tables of the discarded instance.
            InitBindingSources();

            treeViewOverview.Nodes.Clear();

            textBoxLog.AppendText("\r\nReset done.");
        }

        private void buttonAddNonController_Click(object sender, EventArgs e)
        {
            // An AHeadEnd is created only if none exists yet; the call's result reaches the form
            // through the events wired in Form2_Load.
            _aheadend = _aheadend ?? new AHeadEnd();
            _aheadend.LoadNonController();
        }

        private void buttonAddController_Click(object sender, EventArgs e)
        {
            _aheadend = _aheadend ?? new AHeadEnd();
            _aheadend.LoadController();
        }

        private void statusStripMain_Paint(object sender, PaintEventArgs e)
        {
            // ClipRectangle is the area being repainted, and the line is drawn along its top edge.
            Rectangle rectangle = e.ClipRectangle;

            // The one-pixel line in the scroll bar colour separates the status strip from the
            // content above it.
            using (Pen penBorder = new Pen(SystemColors.ScrollBar, 1))
            {
                e.Graphics.DrawLine(penBorder, rectangle.Left, rectangle.Top, rectangle.Right, rectangle.Top);
            }
        }

        private void buttonDownloadFiles_Click(object sender, EventArgs e)
        {
            // Does nothing until modules have been read.
            if (_aheadend?.Modules == null) return;

            // SaveFiles reports success by its return value; the folder it actually used is read
            // back from LastSavePath, and the reason for a failure from Error.
            if (_aheadend.SaveFiles(_saveFolderPath))
            {
                textBoxLog.AppendText("\r\nFiles saved in " + _aheadend.LastSavePath);
            }
            else
            {
                textBoxLog.AppendText("\r\n" + _aheadend.Error);
            }
        }

        private void buttonChangeDownloadsFolder_Click(object sender, EventArgs e)
        {

            using (FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog())
            {
                // Set FolderBrowserDialog options: 
                folderBrowserDialog1.Description = "Setup downloads folder to save files:";
                folderBrowserDialog1.ShowNewFolderButton = true;

                if (_saveFolderPath == null)
                {
                    folderBrowserDialog1.SelectedPath = AppDomain.CurrentDomain.BaseDirectory;
                }
                else
                {
                    folderBrowserDialog1.SelectedPath = _saveFolderPath;
                }

                // Whatever path the dialog holds when it closes is taken as the new save folder.
                folderBrowserDialog1.ShowDialog();

                _saveFolderPath = folderBrowserDialog1.SelectedPath;

                // A subfolder named AFL is created and removed again to prove the chosen folder is
                // writable.
                string path = Path.Combine(_saveFolderPath, "AFL");

                try
                {
                    //Test write access:
                    Directory.CreateDirectory(path);
                    Directory.Delete(path);

                    //Access granted. Update config file:
                    labelDownloads.Text = _saveFolderPath;

                    // The config file is updated only when it exists and has the expected root.
                    // Any error here, such as a missing save_folder_path element, is swallowed, so
                    // the new folder still applies for this session.
                    if (File.Exists(_configFilePath))
                    {
                        try
                        {
                            XDocument writeDoc = XDocument.Load(_configFilePath);

                            if (writeDoc.Root.Name.LocalName == "evsarex_config")
                            {
                                writeDoc.Root.Element("save_folder_path").Value = _saveFolderPath;
                                writeDoc.Save(_configFilePath);
                            }
                        }
                        catch
                        {

                        }

                    }
                }
                catch
                {
                    // Remove drops the last four characters, the \AFL suffix, so C:\Data\AFL is
                    // shown as C:\Data.
                    MessageBox.Show(path.Remove(path.Length - 4), "Access denied:", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                }
            }
        }

        private void buttonOpenDownloadsFolder_Click(object sender, EventArgs e)
        {
            // Falls back to the base directory when no folder was ever set.
            _saveFolderPath = _saveFolderPath ?? AppDomain.CurrentDomain.BaseDirectory;

            if (System.IO.Directory.Exists(_saveFolderPath))
            {
                // The folder is passed to explorer.exe as its argument so a window opens on it.
                Process.Start(new ProcessStartInfo
                {
                    Arguments = _saveFolderPath,
                    FileName = "explorer.exe"
                });

                return;
            }
            else
            {
                MessageBox.Show($"{_saveFolderPath} Directory does not exist!", "EvsaRex", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
        }
    }
}
