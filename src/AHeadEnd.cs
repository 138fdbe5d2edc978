/*
 * Collects the devices of one headend and turns their inputs, outputs and services into DataTables
 * for display. A headend is either a U100-C controller with the modules it reports, or a set of
 * stand-alone modules. ReadDevice, LoadQamBox, LoadNonController and LoadController build a
 * ModuleBase, then keep it in the module list or wrap it in an AController, and finish through
 * OnLoadDeviceFinished. That call rebuilds the tables from the module list through MakeDataTables
 * before it raises LoadDeviceFinished. The load, clear and save methods all read and overwrite the
 * same shared state: the public DataTable fields, the module list, the last device and the last
 * error. SaveFiles writes the loaded files into a folder, and AsTreeView renders the modules as a
 * tree.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace EvsaRex
{
    public class AHeadEnd
    {
        /// <summary>
        /// Set only when a U100-C is loaded, through ReadDevice or LoadController. While it is set,
        /// SaveFiles uses controller mode and later controller loads ask before overwriting.
        /// </summary>
        private AController _controller;
        /// <summary>
        /// Modules of the headend; null until the first device is added. After a controller load it
        /// refers to the controller's own list (ModuleBasesLive or ModuleBasesStatic), so later Add
        /// calls go into that same list object.
        /// </summary>
        private List<ModuleBase> _modules;
        /// <summary>
        /// Message of the last failed load. Reset to null at the start of each load and read
        /// through Error.
        /// </summary>
        private string _error;
        /// <summary>
        /// Device of the most recent accepted load. SaveFiles falls back to it when there is
        /// neither a controller nor a module list.
        /// </summary>
        private ModuleBase _lastdevice;
        /// <summary>
        /// Path reported by the last SaveFiles call, exposed as LastSavePath.
        /// </summary>
        private string _lastSavePath;

        /// <summary>
        /// Public tables filled by MakeDataTables, one group per module family. Each stays null
        /// until a module of that family is loaded, and ClearHeadEnd sets all of them back to null.
        /// </summary>
        public DataTable _dtU159inputs, _dtU159outputs, _dtU159services;
        public DataTable _dtU158inputs, _dtU158outputs;
        public DataTable _dtU14Xinputs, _dtU14Xoutputs;
        public DataTable _dtU16Xinputs, _dtU16Xoutputs;
        public DataTable _dtU125inputs, _dtU125outputs;
        public DataTable _dtU11Xinputs, _dtU11Xoutputs;
        /// <summary>
        /// QAMBOX tables for channels, FM channels and LCN services. The LCN table is keyed, so
        /// each service appears once.
        /// </summary>
        public DataTable _dtQboxChannels, _dtQboxFMChannels, _dtQboxLcnServices;
        public DataTable _dtU194inputs, _dtU194outputs;
        public DataTable _dtU174inputs, _dtU174outputs;


        /// <summary>
        /// Tables built from any module that exposes an RFOutput or IPOutput list, across all
        /// families, with a Position column naming base and slot.
        /// </summary>
        public DataTable _dtOutputsRF, _dtOutputsIP;


        /// <summary>
        /// Raised at the end of each load that runs to completion, whether or not the device was
        /// valid, after the tables have been rebuilt.
        /// </summary>
        public event EventHandler<LoadDeviceEventArgs> LoadDeviceFinished;

        /// <summary>
        /// Rebuilds the tables first through DeviceLoaded, then notifies subscribers. Swapping the
        /// two calls would let handlers read tables from the previous load.
        /// </summary>
        protected virtual void OnLoadDeviceFinished(LoadDeviceEventArgs e)
        {
            DeviceLoaded(this, e);
            LoadDeviceFinished?.Invoke(this, e);
        }

        /// <summary>
        /// Raised at the start of a load with a log line naming the source, such as the trimmed
        /// destination in ReadDevice.
        /// </summary>
        public event EventHandler<string> LoadDeviceStarted;

        protected virtual void OnLoadDeviceStarted(string logstring)
        {
            LoadDeviceStarted?.Invoke(this, logstring);
        }

        /// <summary>
        /// Carries progress and error text, such as the notices raised during controller processing
        /// in ReadDevice and AddControllerAsync.
        /// </summary>
        public event EventHandler<string> WriteLogMessage;

        protected virtual void OnLogMessage(string logmessage)
        {
            WriteLogMessage?.Invoke(this, logmessage);
        }

        /// <summary>
        /// Rebuilds the display tables from Modules. Each block filters modules by one family
        /// property, creates the table with fixed columns and adds one row per entry, usually
        /// ending with the module's DisplayName and MainIP. A block runs only when at least one
        /// module matches, so tables of absent families are not touched here; ClearHeadEnd is what
        /// resets them. Rows are added by position, so each value array must list its values in
        /// exactly the column order declared above it.
        /// </summary>
        private void MakeDataTables()
        {
            // The null-conditional chain yields null when Modules is null. Null entries in the
            // list are skipped by m?.U14X.
            List<ModuleBase> u14xmodules = Modules?.Where(m => m?.U14X != null)?.ToList();
            // Running row number shared by all modules of a family; the pre-increment makes it
            // start at 1. Example: two U14X modules with 3 and 2 inputs give Num 1 to 5, and the
            // second module's rows are 4 and 5.
            int i = 0;
            if (u14xmodules != null && u14xmodules.Count() > 0)
            {
                _dtU14Xinputs = new DataTable();
                // Num is typed int, so the table converts the string written into it back to an
                // integer, and it sorts as a number.
                _dtU14Xinputs.Columns.Add("Num", typeof(int));
                _dtU14Xinputs.Columns.Add("DVB-RX");
                _dtU14Xinputs.Columns.Add("Status");
                _dtU14Xinputs.Columns.Add("TP Alias");
                _dtU14Xinputs.Columns.Add("Frequency");
                _dtU14Xinputs.Columns.Add("Pol");
                _dtU14Xinputs.Columns.Add("SR");
                _dtU14Xinputs.Columns.Add("TSID");
                _dtU14Xinputs.Columns.Add("ONID");
                _dtU14Xinputs.Columns.Add("DVB");
                _dtU14Xinputs.Columns.Add("Satellite");
                _dtU14Xinputs.Columns.Add("Device");
                _dtU14Xinputs.Columns.Add("MainIP");

                _dtU14Xoutputs = new DataTable();
                _dtU14Xoutputs.Columns.Add("Num", typeof(int));
                _dtU14Xoutputs.Columns.Add("IPTX");
                _dtU14Xoutputs.Columns.Add("Name");
                _dtU14Xoutputs.Columns.Add("StreamType");
                _dtU14Xoutputs.Columns.Add("Protocol");
                _dtU14Xoutputs.Columns.Add("Multicast A");
                _dtU14Xoutputs.Columns.Add("Port A");
                _dtU14Xoutputs.Columns.Add("Status A");
                _dtU14Xoutputs.Columns.Add("Multicast B");
                _dtU14Xoutputs.Columns.Add("Port B");
                _dtU14Xoutputs.Columns.Add("Status B");
                _dtU14Xoutputs.Columns.Add("TSID");
                _dtU14Xoutputs.Columns.Add("ONID");
                _dtU14Xoutputs.Columns.Add("SID");
                _dtU14Xoutputs.Columns.Add("Source");
                _dtU14Xoutputs.Columns.Add("Device");
                _dtU14Xoutputs.Columns.Add("MainIP");
                // Inputs of all modules are added first and outputs in a second pass, which is why
                // the counter is reset in between.
                u14xmodules.ForEach(mb => {
                    mb.U14X.Inputs.ForEach(input => {
                        // Frequency uses the invariant culture, so the decimal separator is a dot
                        // on any system locale. For example, 11.75 is written as "11.75", never
                        // "11,75".
                        string[] temp = new string[] { (++i).ToString(), input._num.ToString(),
                                input._status, input._alias,
                                input._frequency.ToString( CultureInfo.InvariantCulture ), input._pol,
                                input._symbolrate.ToString(), input._tsid.ToString(), input._onid.ToString(),
                                input._dvb, input._sat,
                                mb.DisplayName, mb.MainIP };
                        _dtU14Xinputs.Rows.Add(temp);
                    });
                });

                // Outputs are numbered from 1 again, independent of how many inputs were counted.
                i = 0;
                u14xmodules.ForEach(mb => {
                    mb.U14X.Outputs.ForEach(output => {
                        // The 17 values match the 17 output columns. In order: running number,
                        // output number, name, stream type, Mode under the Protocol header, the A
                        // and B destination, port and status, then TSID, ONID, SID, Source, Device
                        // and MainIP.
                        string[] temp =
                        {
                                (++i).ToString(), output.Num.ToString(), output.Name,
                                output.StreamType, output.Mode,
                                output.DestinationA, output.PortA, output.StatusA, output.DestinationB, output.PortB, output.StatusB, output.TSID.ToString(), output.ONID.ToString(), output.SID.ToString(),
                                output.Source, mb.DisplayName, mb.MainIP
                            };
                        _dtU14Xoutputs.Rows.Add(temp);
                    });
                });
            }

            // Same two-pass pattern as the U14X block, with a seven-column input table.
            List<ModuleBase> u16xmodules = Modules?.Where(m => m?.U16X != null)?.ToList();
            i = 0;
            if (u16xmodules != null && u16xmodules.Count() > 0)
            {
                _dtU16Xinputs = new DataTable();
                _dtU16Xinputs.Columns.Add("Num", typeof(int));
                _dtU16Xinputs.Columns.Add("Input");
                _dtU16Xinputs.Columns.Add("DVB");
                _dtU16Xinputs.Columns.Add("Status");
                _dtU16Xinputs.Columns.Add("Frequency");
                _dtU16Xinputs.Columns.Add("Device");
                _dtU16Xinputs.Columns.Add("MainIP");

                _dtU16Xoutputs = new DataTable();
                _dtU16Xoutputs.Columns.Add("Num", typeof(int));
                _dtU16Xoutputs.Columns.Add("IPTX");
                _dtU16Xoutputs.Columns.Add("Name");
                _dtU16Xoutputs.Columns.Add("StreamType");
                _dtU16Xoutputs.Columns.Add("Protocol");
                _dtU16Xoutputs.Columns.Add("Multicast A");
                _dtU16Xoutputs.Columns.Add("Port A");
                _dtU16Xoutputs.Columns.Add("Status A");
                _dtU16Xoutputs.Columns.Add("Multicast B");
                _dtU16Xoutputs.Columns.Add("Port B");
                _dtU16Xoutputs.Columns.Add("Status B");
                _dtU16Xoutputs.Columns.Add("TSID");
                _dtU16Xoutputs.Columns.Add("ONID");
                _dtU16Xoutputs.Columns.Add("SID");
                _dtU16Xoutputs.Columns.Add("Source");
                _dtU16Xoutputs.Columns.Add("Device");
                _dtU16Xoutputs.Columns.Add("MainIP");
                u16xmodules.ForEach(mb =>
                {
                    mb.U16X.Inputs.ForEach(input =>
                    {
                        // DVB comes before Status here, matching the U16X input header rather than
                        // the U14X order.
                        string[] temp = new string[] { (++i).ToString(), input._num.ToString(),
                                input._dvb,
                                input._status, input._frequency.ToString(CultureInfo.InvariantCulture),
                                mb.DisplayName, mb.MainIP };
                        _dtU16Xinputs.Rows.Add(temp);
                    });
                });

                i = 0;
                u16xmodules.ForEach(mb =>
                {
                    mb.U16X.Outputs.ForEach(output =>
                    {
                        string[] temp =
                        {
                                (++i).ToString(), output.Num.ToString(), output.Name,
                                output.StreamType, output.Mode,
                                output.DestinationA, output.PortA, output.StatusA, output.DestinationB, output.PortB, output.StatusB, output.TSID.ToString(), output.ONID.ToString(), output.SID.ToString(),
                                output.Source, mb.DisplayName, mb.MainIP
                            };
                        _dtU16Xoutputs.Rows.Add(temp);
                    });
                });
            }

            // U159 modules give three tables: IP inputs, RF channels and output services.
            List<ModuleBase> u159modules = Modules?.Where(m => m?.U159 != null)?.ToList();
            i = 0;
            if (u159modules != null && u159modules.Count() > 0)
            {
                _dtU159inputs = new DataTable();
                _dtU159inputs.Columns.Add("Num", typeof(int));
                _dtU159inputs.Columns.Add("State");
                _dtU159inputs.Columns.Add("Multicast");
                _dtU159inputs.Columns.Add("Port");
                _dtU159inputs.Columns.Add("Data");
                _dtU159inputs.Columns.Add("RTP");
                _dtU159inputs.Columns.Add("MPTS");
                _dtU159inputs.Columns.Add("Alias");
                _dtU159inputs.Columns.Add("Device");
                _dtU159inputs.Columns.Add("MainIP");
                // The null-conditional calls skip a module whose Inputs list is null without
                // adding rows or moving the counter.
                u159modules?.ForEach(mb => {
                    mb.U159?.Inputs?.ForEach(input => {
                        // _state is written through ToString, so the State column holds its text
                        // form.
                        string[] temp = new string[] { (++i).ToString(), input._state.ToString(), input._destination,
                                input._port, input._dataport, input._rtp, input._mpts,
                                input._alias, mb.DisplayName, mb.MainIP };
                        _dtU159inputs.Rows.Add(temp);
                    });
                });

                _dtU159outputs = new DataTable();
                _dtU159outputs.Columns.Add("Num", typeof(int));
                _dtU159outputs.Columns.Add("Frequency");
                _dtU159outputs.Columns.Add("RF on");
                _dtU159outputs.Columns.Add("Enabled");
                _dtU159outputs.Columns.Add("Status");
                _dtU159outputs.Columns.Add("Symbolrate");
                _dtU159outputs.Columns.Add("Usage [%]");
                _dtU159outputs.Columns.Add("Device");
                _dtU159outputs.Columns.Add("MainIP");
                i = 0;
                u159modules?.ForEach(mb => {
                    mb.U159?.RFChannels?.ForEach(output => {
                        // Frequency uses the invariant culture. RFGlobal fills the "RF on" column
                        // and RFon fills "Enabled", because the position decides the column.
                        string[] temp = new string[]
                        {
                                (++i).ToString(), output.Frequency.ToString(CultureInfo.InvariantCulture), output.RFGlobal,
                                output.RFon, output.Status, output.Symbolrate.ToString(), output.Usage.ToString(),
                                mb.DisplayName, mb.MainIP
                            };
                        _dtU159outputs.Rows.Add(temp);
                    });
                });

                // The service table has no Device or MainIP columns, so services from several U159
                // modules are told apart only by their own values.
                _dtU159services = new DataTable();
                _dtU159services.Columns.Add("Num", typeof(int));
                _dtU159services.Columns.Add("Frequency");
                _dtU159services.Columns.Add("Name");
                _dtU159services.Columns.Add("TSID");
                _dtU159services.Columns.Add("ONID");
                _dtU159services.Columns.Add("SID");
                _dtU159services.Columns.Add("ServiceType");
                _dtU159services.Columns.Add("Scrambled");
                _dtU159services.Columns.Add("RunningStatus");
                i = 0;
                u159modules?.ForEach(mb => {
                    // U159 is dereferenced without a null check; the filter at the top of the
                    // block guarantees it is set, and only OutputServices may be null.
                    mb.U159.OutputServices?.ForEach(service => {
                        // Nine values for nine columns. SType, Scrambled and RunningStatus are
                        // written as their ToString text.
                        string[] temp =
                        {
                                (++i).ToString(), service.Frequency.ToString(), service.Name, service.TSID.ToString(), service.ONID.ToString(), service.SID.ToString(),
                                service.SType.ToString(), service.Scrambled.ToString(), service.RunningStatus.ToString()
                            };
                        _dtU159services.Rows.Add(temp);
                    });
                });
            }

            List<ModuleBase> u158modules = Modules?.Where(m => m?.U158 != null)?.ToList();
            // `u158modules?.Count > 0` is false both for a null list and for an empty one, so the
            // block runs only with at least one U158 module.
            if (u158modules?.Count > 0)
            {
                _dtU158inputs = new DataTable();
                _dtU158inputs.Columns.Add("Num", typeof(int));
                // IPRX is typed int like Num, so the input number stays numeric in the table.
                _dtU158inputs.Columns.Add("IPRX", typeof(int));
                _dtU158inputs.Columns.Add("Enabled");
                _dtU158inputs.Columns.Add("Alias");
                _dtU158inputs.Columns.Add("Multicast A");
                _dtU158inputs.Columns.Add("Port A");
                _dtU158inputs.Columns.Add("Multicast B");
                _dtU158inputs.Columns.Add("Port B");
                _dtU158inputs.Columns.Add("Protocol");
                _dtU158inputs.Columns.Add("TSID");
                _dtU158inputs.Columns.Add("ONID");
                _dtU158inputs.Columns.Add("Device");
                _dtU158inputs.Columns.Add("MainIP");
                i = 0;
                u158modules?.ForEach(mb => {
                    mb.U158?._inputs?.ForEach(input => {
                        // _on fills Enabled and _rtp fills Protocol. The names differ from the
                        // headers, but the position decides the column.
                        string[] temp = new string[] { (++i).ToString(), input._num.ToString(), input._on,
                                input._alias, input._destA, input._portA, input._destB, input._portB, input._rtp,
                                input._tsid.ToString(), input._onid.ToString(), mb.DisplayName, mb.MainIP };
                        _dtU158inputs.Rows.Add(temp);
                    });
                });

                // Unlike the other frequency columns in this block, TSID and ONID are added
                // without ToString, so they are strings on the output type.
                _dtU158outputs = new DataTable();
                _dtU158outputs.Columns.Add("Num", typeof(int));
                _dtU158outputs.Columns.Add("RF", typeof(int));
                _dtU158outputs.Columns.Add("Enabled");
                _dtU158outputs.Columns.Add("Status");
                _dtU158outputs.Columns.Add("Alias");
                _dtU158outputs.Columns.Add("Frequency");
                _dtU158outputs.Columns.Add("Symbolrate");
                _dtU158outputs.Columns.Add("TSID");
                _dtU158outputs.Columns.Add("ONID");
                _dtU158outputs.Columns.Add("Device");
                _dtU158outputs.Columns.Add("MainIP");
                i = 0;
                u158modules?.ForEach(mb => {
                    mb.U158?._outputs?.ForEach(output => {
                        string[] temp = new string[]
                        {
                                (++i).ToString(), output.Num.ToString(), output.Enabled, output.Status,
                                output.Alias, output.Frequency.ToString(CultureInfo.InvariantCulture), output.Symbolrate.ToString(),
                                output.TSID, output.ONID,
                                mb.DisplayName, mb.MainIP
                            };
                        _dtU158outputs.Rows.Add(temp);
                    });
                });
            }

            // U125 rows come from the _fmInputs and _fmOutputs lists and share the IP-input layout
            // of U158.
            List<ModuleBase> u125modules = Modules?.Where(m => m?.U125 != null)?.ToList();
            i = 0;
            if (u125modules?.Count > 0)
            {
                _dtU125inputs = new DataTable();
                _dtU125inputs.Columns.Add("Num", typeof(int));
                _dtU125inputs.Columns.Add("IPRX", typeof(int));
                _dtU125inputs.Columns.Add("Enabled");
                _dtU125inputs.Columns.Add("Alias");
                _dtU125inputs.Columns.Add("Multicast A");
                _dtU125inputs.Columns.Add("Port A");
                _dtU125inputs.Columns.Add("Multicast B");
                _dtU125inputs.Columns.Add("Port B");
                _dtU125inputs.Columns.Add("Protocol");
                _dtU125inputs.Columns.Add("TSID");
                _dtU125inputs.Columns.Add("ONID");
                _dtU125inputs.Columns.Add("Device");
                _dtU125inputs.Columns.Add("MainIP");
                u125modules?.ForEach(mb => {
                    mb.U125?._fmInputs?.ForEach(iprx => {
                        string[] temp =
                        {
                                (++i).ToString(), iprx._num.ToString(), iprx._on, iprx._alias, iprx._destA,
                                iprx._portA, iprx._destB, iprx._portB, iprx._rtp, iprx._tsid.ToString(), iprx._onid.ToString(),
                                mb.DisplayName, mb.MainIP
                            };
                        _dtU125inputs.Rows.Add(temp);
                    });
                });

                i = 0;
                _dtU125outputs = new DataTable();
                _dtU125outputs.Columns.Add("Num", typeof(int));
                _dtU125outputs.Columns.Add("RF", typeof(int));
                _dtU125outputs.Columns.Add("Enabled");
                _dtU125outputs.Columns.Add("Status");
                _dtU125outputs.Columns.Add("Alias");
                _dtU125outputs.Columns.Add("Frequency");
                _dtU125outputs.Columns.Add("SID");
                _dtU125outputs.Columns.Add("Input");
                _dtU125outputs.Columns.Add("Device");
                _dtU125outputs.Columns.Add("MainIP");
                u125modules?.ForEach(mb => {
                    // _fmOutputs is read through U125 without a null check on U125; the block
                    // filter guarantees U125 is set.
                    mb.U125._fmOutputs?.ForEach(output => {
                        // Frequency uses the fixed format "0.00" with the invariant culture, so
                        // 98.5 becomes "98.50". _rfinput fills the Input column.
                        string[] temp =
                        {
                                (++i).ToString(), output._num.ToString(), output._enable, output._status,
                                output._name, output._frequency.ToString("0.00",CultureInfo.InvariantCulture), output._sid.ToString(),
                                output._rfinput,
                                mb.DisplayName, mb.MainIP
                            };
                        _dtU125outputs.Rows.Add(temp);
                    });
                });
            }

            // U11X uses the same thirteen-column input layout as U158 and U125.
            List<ModuleBase> u11xmodules = Modules?.Where(m => m?.U11X != null)?.ToList();
            i = 0;
            if (u11xmodules?.Count > 0)
            {
                _dtU11Xinputs = new DataTable();
                _dtU11Xinputs.Columns.Add("Num", typeof(int));
                _dtU11Xinputs.Columns.Add("IPRX", typeof(int));
                _dtU11Xinputs.Columns.Add("Enabled");
                _dtU11Xinputs.Columns.Add("Alias");
                _dtU11Xinputs.Columns.Add("Multicast A");
                _dtU11Xinputs.Columns.Add("Port A");
                _dtU11Xinputs.Columns.Add("Multicast B");
                _dtU11Xinputs.Columns.Add("Port B");
                _dtU11Xinputs.Columns.Add("Protocol");
                _dtU11Xinputs.Columns.Add("TSID");
                _dtU11Xinputs.Columns.Add("ONID");
                _dtU11Xinputs.Columns.Add("Device");
                _dtU11Xinputs.Columns.Add("MainIP");
                u11xmodules.ForEach(mb => {
                    mb.U11X?._inputs?.ForEach(iprx => {
                        string[] temp =
                        {
                                (++i).ToString(), iprx._num.ToString(), iprx._on, iprx._alias, iprx._destA,
                                iprx._portA, iprx._destB, iprx._portB, iprx._rtp, iprx._tsid.ToString(), iprx._onid.ToString(),
                                mb.DisplayName, mb.MainIP
                            };
                        _dtU11Xinputs.Rows.Add(temp);
                    });
                });

                i = 0;
                _dtU11Xoutputs = new DataTable();
                _dtU11Xoutputs.Columns.Add("Num", typeof(int));
                _dtU11Xoutputs.Columns.Add("RF", typeof(int));
                _dtU11Xoutputs.Columns.Add("Enabled");
                _dtU11Xoutputs.Columns.Add("Status");
                _dtU11Xoutputs.Columns.Add("Alias");
                _dtU11Xoutputs.Columns.Add("Frequency");
                _dtU11Xoutputs.Columns.Add("Modulation");
                _dtU11Xoutputs.Columns.Add("SID");
                _dtU11Xoutputs.Columns.Add("Device");
                _dtU11Xoutputs.Columns.Add("MainIP");
                u11xmodules.ForEach(mb =>
                {
                    // U11X is dereferenced directly because the filter guarantees it; only
                    // _outputs may be null.
                    mb.U11X._outputs?.ForEach(output =>
                    {
                        // ServiceName fills Alias, and SID is added as it is, so it is already a
                        // string. Frequency gets two decimals, e.g. 474 becomes "474.00".
                        string[] temp =
                        {
                                (++i).ToString(), output.Num.ToString(), output.Enabled, output.Status,
                                output.ServiceName, output.Frequency.ToString("0.00",CultureInfo.InvariantCulture), output.Modulation,
                                output.SID,
                                mb.DisplayName, mb.MainIP
                            };
                        _dtU11Xoutputs.Rows.Add(temp);
                    });
                });
            }

            // QAMBOX modules fill three tables in one pass per box: channels, LCN services and FM
            // services.
            List<ModuleBase> qboxmodules = Modules?.Where(m => m?.QBOX != null)?.ToList();
            i = 0;
            if (qboxmodules?.Count > 0)
            {
                _dtQboxChannels = new DataTable();
                _dtQboxChannels.Columns.Add("Num", typeof(int));
                _dtQboxChannels.Columns.Add("Ch");
                _dtQboxChannels.Columns.Add("Alias");
                _dtQboxChannels.Columns.Add("Satellite");
                _dtQboxChannels.Columns.Add("Frequency");
                _dtQboxChannels.Columns.Add("Polarisation");
                _dtQboxChannels.Columns.Add("Symbolrate");
                _dtQboxChannels.Columns.Add("TSID");
                _dtQboxChannels.Columns.Add("ONID");
                _dtQboxChannels.Columns.Add("Status");
                _dtQboxChannels.Columns.Add("Enabled RF");
                _dtQboxChannels.Columns.Add("Frequency QAM");
                _dtQboxChannels.Columns.Add("QAM");
                _dtQboxChannels.Columns.Add("Symbolrate QAM");
                // The channel table ends with Device only; it has no MainIP column.
                _dtQboxChannels.Columns.Add("Device");

                _dtQboxLcnServices = new DataTable();
                // LCN is the service's own channel number, not a running count, and is typed int.
                _dtQboxLcnServices.Columns.Add("LCN", typeof(int));
                _dtQboxLcnServices.Columns.Add("Name");
                _dtQboxLcnServices.Columns.Add("Frequency");
                _dtQboxLcnServices.Columns.Add("TSID");
                _dtQboxLcnServices.Columns.Add("ONID");
                _dtQboxLcnServices.Columns.Add("SID");
                _dtQboxLcnServices.Columns.Add("SType");
                // Name, Frequency and SID (columns 1, 2 and 5) form the primary key. Rows.Find
                // looks rows up by these three in this order, and Rows.Add throws a
                // ConstraintException for a repeated key.
                DataColumn[] keyColumns = new DataColumn[3]
                {
                    _dtQboxLcnServices.Columns[1],
                    _dtQboxLcnServices.Columns[2],
                    _dtQboxLcnServices.Columns[5]
                };
                _dtQboxLcnServices.PrimaryKey = keyColumns;

                _dtQboxFMChannels = new DataTable();
                _dtQboxFMChannels.Columns.Add("Num", typeof(int));
                _dtQboxFMChannels.Columns.Add("Ch", typeof(int));
                _dtQboxFMChannels.Columns.Add("Enabled");
                _dtQboxFMChannels.Columns.Add("Name");
                _dtQboxFMChannels.Columns.Add("Frequency");
                _dtQboxFMChannels.Columns.Add("SID");

                i = 0;
                // j numbers FM services separately while i numbers channels, and both run across
                // all boxes.
                int j = 0;
                qboxmodules?.ForEach(mb => {
                    mb.QBOX?.Channels?.ForEach(ch =>
                    {
                        // Fifteen values for fifteen columns. EnabledQAM fills "Enabled RF", and
                        // only FrequencyQAM is formatted with the invariant culture.
                        string[] temp = new string[]
                        {
                                (++i).ToString(), ch.Num.ToString(),
                                ch.Alias, ch.Satellite,
                                ch.Frequency.ToString(), ch.Polarisation, ch.SymbolRate.ToString(), ch.TSID.ToString(), ch.ONID.ToString(), ch.Status, ch.EnabledQAM,
                                ch.FrequencyQAM.ToString(CultureInfo.InvariantCulture), ch.QAMOrder.ToString(), ch.SymbolrateQAM.ToString(),
                                mb.DisplayName
                        };
                        _dtQboxChannels.Rows.Add(temp);
                    });

                    mb.QBOX?.LcnServices?.ForEach(service =>
                    {
                        string[] temp = new string[]
                        {
                                service.LCNNumber.ToString(), service.Name, service.Frequency.ToString(CultureInfo.InvariantCulture), service.TSID.ToString(), service.ONID.ToString(), service.SID.ToString(), service.SType.ToString()
                        };
                        // Key values for Find, given in primary-key order: Name, Frequency, SID.
                        object[] obj = { service.Name, service.Frequency, service.SID };
                        DataRow d = _dtQboxLcnServices.Rows.Find(obj);
                        // A service already listed from this box or an earlier one is skipped, so
                        // the first box seen supplies its LCN. Example: two boxes that carry a
                        // service with the same name, frequency and SID add one row, holding the
                        // first box's LCN.
                        if (d == null) _dtQboxLcnServices.Rows.Add(temp);
                    });

                    mb.QBOX?.FmServices?.ForEach(ch =>
                    {
                        // Frequency is written with two decimal places through the "0.00" format.
                        string[] temp = new string[]
                        {
                                (++j).ToString(), ch.Num.ToString(), ch.Enabled,
                                ch.Name,
                                ch.Frequency.ToString("0.00"), ch.SID.ToString()
                        };
                        _dtQboxFMChannels.Rows.Add(temp);
                    });
                });
            }

            // U194 inputs share the IP-input layout. The outputs have no Name column and start
            // with the stream type under "TS-Type".
            List<ModuleBase> u194modules = Modules?.Where(m => m?.U194 != null)?.ToList();
            i = 0;
            if (u194modules?.Count > 0)
            {
                _dtU194inputs = new DataTable();
                _dtU194inputs.Columns.Add("Num", typeof(int));
                _dtU194inputs.Columns.Add("IPRX", typeof(int));
                _dtU194inputs.Columns.Add("Enabled");
                _dtU194inputs.Columns.Add("Alias");
                _dtU194inputs.Columns.Add("Multicast A");
                _dtU194inputs.Columns.Add("Port A");
                _dtU194inputs.Columns.Add("Multicast B");
                _dtU194inputs.Columns.Add("Port B");
                _dtU194inputs.Columns.Add("Protocol");
                _dtU194inputs.Columns.Add("TSID");
                _dtU194inputs.Columns.Add("ONID");
                _dtU194inputs.Columns.Add("Device");
                _dtU194inputs.Columns.Add("MainIP");
                i = 0;
                u194modules.ForEach(mb => {
                    mb.U194?._inputs?.ForEach(iprx => {
                        string[] temp = new string[] { (++i).ToString(), iprx._num.ToString(), iprx._on,
                                iprx._alias, iprx._destA, iprx._portA, iprx._destB, iprx._portB, iprx._rtp,
                                iprx._tsid.ToString(), iprx._onid.ToString(), mb.DisplayName, mb.MainIP };
                        _dtU194inputs.Rows.Add(temp);
                    });
                });

                _dtU194outputs = new DataTable();
                _dtU194outputs.Columns.Add("Num", typeof(int));
                _dtU194outputs.Columns.Add("IPTX");
                _dtU194outputs.Columns.Add("TS-Type");
                _dtU194outputs.Columns.Add("Protocol");
                _dtU194outputs.Columns.Add("Multicast A");
                _dtU194outputs.Columns.Add("Port A");
                _dtU194outputs.Columns.Add("Status A");
                _dtU194outputs.Columns.Add("Multicast B");
                _dtU194outputs.Columns.Add("Port B");
                _dtU194outputs.Columns.Add("Status B");
                _dtU194outputs.Columns.Add("TSID");
                _dtU194outputs.Columns.Add("ONID");
                _dtU194outputs.Columns.Add("SID");
                _dtU194outputs.Columns.Add("Source");
                _dtU194outputs.Columns.Add("Device");
                _dtU194outputs.Columns.Add("MainIP");
                i = 0;
                u194modules.ForEach(mb => {
                    // U194 and _outputs are both dereferenced without null checks, so each U194
                    // module here is expected to carry a non-null _outputs list.
                    mb.U194._outputs.ForEach(output => {
                        string[] temp =
                        {
                                (++i).ToString(), output.Num.ToString(), output.StreamType,
                                output.Mode,
                                output.DestinationA, output.PortA, output.StatusA, output.DestinationB, output.PortB, output.StatusB, output.TSID.ToString(), output.ONID.ToString(), output.SID.ToString(),
                                output.Source, mb.DisplayName, mb.MainIP
                            };
                        _dtU194outputs.Rows.Add(temp);
                    });
                });
            }

            // U174 outputs add standard, modulation, order and mode to the common RF fields.
            List<ModuleBase> u174modules = Modules?.Where(m => m?.U174 != null)?.ToList();
            i = 0;
            if (u174modules?.Count > 0)
            {
                _dtU174inputs = new DataTable();
                _dtU174inputs.Columns.Add("Num", typeof(int));
                _dtU174inputs.Columns.Add("IPRX", typeof(int));
                _dtU174inputs.Columns.Add("Enabled");
                _dtU174inputs.Columns.Add("Alias");
                _dtU174inputs.Columns.Add("Multicast A");
                _dtU174inputs.Columns.Add("Port A");
                _dtU174inputs.Columns.Add("Multicast B");
                _dtU174inputs.Columns.Add("Port B");
                _dtU174inputs.Columns.Add("Protocol");
                _dtU174inputs.Columns.Add("TSID");
                _dtU174inputs.Columns.Add("ONID");
                _dtU174inputs.Columns.Add("Device");
                _dtU174inputs.Columns.Add("MainIP");
                i = 0;
                u174modules?.ForEach(mb => {
                    mb.U174?._inputs?.ForEach(input => {
                        string[] temp = new string[] { (++i).ToString(), input._num.ToString(), input._on,
                                input._alias, input._destA, input._portA, input._destB, input._portB, input._rtp,
                                input._tsid.ToString(), input._onid.ToString(), mb.DisplayName, mb.MainIP };
                        _dtU174inputs.Rows.Add(temp);
                    });
                });

                _dtU174outputs = new DataTable();
                _dtU174outputs.Columns.Add("Num", typeof(int));
                _dtU174outputs.Columns.Add("RF", typeof(int));
                _dtU174outputs.Columns.Add("Enabled");
                _dtU174outputs.Columns.Add("Status");
                _dtU174outputs.Columns.Add("Alias");
                _dtU174outputs.Columns.Add("Frequency");
                _dtU174outputs.Columns.Add("Standard");
                _dtU174outputs.Columns.Add("Modulation");
                _dtU174outputs.Columns.Add("Order");
                _dtU174outputs.Columns.Add("Mode");
                _dtU174outputs.Columns.Add("TSID");
                _dtU174outputs.Columns.Add("ONID");
                _dtU174outputs.Columns.Add("Device");
                _dtU174outputs.Columns.Add("MainIP");
                i = 0;
                u174modules?.ForEach(mb => {
                    mb.U174?._outputs?.ForEach(output => {
                        // Name fills Alias, and Order and Mode are added as strings. TSID and ONID
                        // are converted with ToString.
                        string[] temp = new string[]
                        {
                                (++i).ToString(), output.Num.ToString(), output.Enabled, output.Status,
                                output.Name, output.Frequency.ToString(CultureInfo.InvariantCulture), output.Standard, output.Modulation,
                                output.Order, output.Mode,
                                output.TSID.ToString(), output.ONID.ToString(),
                                mb.DisplayName, mb.MainIP
                            };
                        _dtU174outputs.Rows.Add(temp);
                    });
                });
            }


            // Selects modules of any family whose RFOutput and its Outputs list are both set,
            // independent of the family blocks above.
            List<ModuleBase> rfmodules = Modules?.Where(mb => mb.RFOutput != null && mb.RFOutput.Outputs != null)?.ToList();
            if (rfmodules?.Count > 0)
            {
                _dtOutputsRF = new DataTable();
                _dtOutputsRF.Columns.Add("Num", typeof(int));
                _dtOutputsRF.Columns.Add("RF");
                _dtOutputsRF.Columns.Add("Enabled");
                _dtOutputsRF.Columns.Add("Status");
                _dtOutputsRF.Columns.Add("Alias");
                _dtOutputsRF.Columns.Add("Frequency", typeof(double));
                _dtOutputsRF.Columns.Add("Standard");
                _dtOutputsRF.Columns.Add("Modulation");
                _dtOutputsRF.Columns.Add("QAM Order");
                _dtOutputsRF.Columns.Add("SymbolRate");
                _dtOutputsRF.Columns.Add("TSID");
                _dtOutputsRF.Columns.Add("ONID");
                _dtOutputsRF.Columns.Add("SID");
                _dtOutputsRF.Columns.Add("Device");
                _dtOutputsRF.Columns.Add("MainIP");
                _dtOutputsRF.Columns.Add("Position");

                i = 0;
                // A single counter across all selected modules, so Num runs through every module's
                // RF outputs in list order.
                foreach (ModuleBase mb in rfmodules)
                {
                    mb.RFOutput.Outputs.ForEach(output =>
                    {
                        // Position is built from Base and Slot; e.g. Base 2 and Slot 5 give
                        // "B2_S5". Frequency goes into a double column, so the table parses the
                        // text back into a number.
                        string[] temp = new string[]
                        {
                        (++i).ToString(), output.NumRF.ToString(),
                        output.Enabled, output.Status, output.Alias, output.Frequency.ToString(), output.Standard, output.Modulation, output.QamOrder, output.SymbolRate.ToString(),
                        output.TSID.ToString(), output.ONID.ToString(), output.SID.ToString(),
                        mb.DisplayName, mb.MainIP, $"B{mb.Base}_S{mb.Slot}"
                        };

                        _dtOutputsRF.Rows.Add(temp);
                    });
                }
            }

            // Same selection for IP outputs. The table has 21 columns, ending with Device, MainIP
            // and Position.
            List<ModuleBase> ipmodules = Modules?.Where(mb => mb.IPOutput != null && mb.IPOutput.Outputs != null)?.ToList();
            if (ipmodules?.Count > 0)
            {
                _dtOutputsIP = new DataTable();
                _dtOutputsIP.Columns.Add("Num", typeof(int));
                _dtOutputsIP.Columns.Add("TX");
                _dtOutputsIP.Columns.Add("Alias");
                _dtOutputsIP.Columns.Add("Multicast A");
                _dtOutputsIP.Columns.Add("Port A");
                _dtOutputsIP.Columns.Add("Enabled A");
                _dtOutputsIP.Columns.Add("Status A");
                _dtOutputsIP.Columns.Add("Multicast B");
                _dtOutputsIP.Columns.Add("Port B");
                _dtOutputsIP.Columns.Add("Enabled B");
                _dtOutputsIP.Columns.Add("Status B");
                _dtOutputsIP.Columns.Add("TSType");
                _dtOutputsIP.Columns.Add("Protokol");
                _dtOutputsIP.Columns.Add("ServiceType");
                _dtOutputsIP.Columns.Add("Source");
                _dtOutputsIP.Columns.Add("TSID");
                _dtOutputsIP.Columns.Add("ONID");
                _dtOutputsIP.Columns.Add("SID");
                _dtOutputsIP.Columns.Add("Device");
                _dtOutputsIP.Columns.Add("MainIP");
                _dtOutputsIP.Columns.Add("Position");

                i = 0;
                foreach (ModuleBase mb in ipmodules)
                {
                    mb.IPOutput.Outputs.ForEach(output =>
                    {
                        // The 21 values follow the column order. PortA and PortB are converted
                        // with ToString, and the EnabledA/B and StatusA/B texts are taken as they
                        // are.
                        string[] temp = new string[]
                        {
                        (++i).ToString(),output.NumTX.ToString(), output.Alias, output.MulticastA, output.PortA.ToString(), output.EnabledA, output.StatusA, output.MulticastB, output.PortB.ToString(), output.EnabledB, output.StatusB,
                        output.TSType, output.Protokol, output.ServiceType, output.Source,
                        output.TSID.ToString(),output.ONID.ToString(),output.SID.ToString(),
                        mb.DisplayName, mb.MainIP, $"B{mb.Base}_S{mb.Slot}"
                        };
                        _dtOutputsIP.Rows.Add(temp);
                    });
                }

            }
        }

        /// <summary>
        /// Private hook that OnLoadDeviceFinished calls before raising the public event; the sender
        /// and args are not used.
        /// </summary>
        private void DeviceLoaded(object sender, LoadDeviceEventArgs e) { MakeDataTables(); }

        public string LastSavePath => _lastSavePath;
        public string Error => _error;
        public ModuleBase LastAddedDevice => _lastdevice;
        public List<ModuleBase> Modules => _modules;
        public AController Controller => _controller;
        /// <summary>
        /// One DeviceInfoString(false) per module, in list order. The list is empty when there are
        /// no modules, and a null module contributes a null entry.
        /// </summary>
        public List<string> ModuleStrings 
        { 
            get 
            { 
                List<String> strings = new List<string>();
                _modules?.ForEach( m => strings.Add( m?.DeviceInfoString(false))); 
                return strings;
            } 
        } 
        /// <summary>
        /// Counts the modules whose DisplayName is neither QAMBOX nor U100-C. For example, a list
        /// with one QAMBOX and three other modules gives 3; a null list gives 0.
        /// </summary>
        public int ModulesIncluded => Modules == null? 0 :Modules.Where( m => m?.DisplayName != "QAMBOX" && m?.DisplayName != "U100-C").Count();


        public AHeadEnd()
        {
        }

        /// <summary>
        /// Reads one device from destination and files it by its Name. With processallmodules true,
        /// a U100-C replaces the headend through full module processing; otherwise it uses the
        /// controller's stored lists. A QAMBOX or one of the listed module names is appended to the
        /// module list. Any other name, or an invalid device, is not kept, but the finished event
        /// still fires with e.MB set to the device read.
        /// </summary>
        public async Task ReadDevice(string destination, bool processallmodules = false)
        {
            string logstring = $"\r\nCheck [{destination.Trim()}]...";
            OnLoadDeviceStarted(logstring);
            LoadDeviceEventArgs e = new LoadDeviceEventArgs();
            
            // Cleared before the read, so callers see only this call's device and error
            // afterwards.
            _lastdevice = null;
            _error = null;           

            ModuleBase mb = new ModuleBase();
            // GetBasicFiles fills the new ModuleBase from destination; IsValid then decides
            // whether it is used.
            await mb.GetBasicFiles(destination);
            e.MB = mb;

            if (mb.IsValid)
            {
                switch (mb.Name)
                {
                    case "U100-C":                        
                        if (processallmodules)
                        {
                            OnLogMessage("U100-C found. Process included modules...");
                            Console.WriteLine("U100-C found. Process included modules...");
                            await AddControllerAsync(mb); 
                        }
                        else
                        {
                            await AddControllerStatic(mb);
                        }
                        
                        // Recorded as the last device once either controller path returns,
                        // whichever answer was given to its prompt.
                        _lastdevice = mb;
                        break;

                    case "QAMBOX":
                        // Creates the list on first use and appends afterwards. Reading the same
                        // device twice adds it twice.
                        _modules = _modules ?? new List<ModuleBase>();
                        _modules.Add(mb);
                        _lastdevice = mb;
                        break;

                    // All recognised module names share one path: append to the list. Names
                    // matched by none of the cases fall to default and are dropped.
                    case "U159-S":
                    case "U159-D":
                    case "U159-B":
                    case "U159-T":
                    case "U144":
                    case "U148":
                    case "U149":
                    case "U159":
                    case "U158":
                    case "U164":
                    case "U168":
                    case "U115":
                    case "U116":
                    case "U118":
                    case "U208":
                    case "U174":
                    case "U194":
                    case "U125":
                    case "U124":
                        _modules = _modules ?? new List<ModuleBase>();
                        _modules.Add(mb);
                        _lastdevice = mb;
                        break;

                    default:
                        break;

                }
            }
            OnLoadDeviceFinished(e);
        }


        /// <summary>
        /// When a controller already exists, a Yes/No prompt guards the replacement. AController
        /// then processes the included modules, and its live list becomes the module list.
        /// Declining leaves the controller, modules and tables unchanged. Errors reported by the
        /// controller are copied into _error and logged.
        /// </summary>
        private async Task AddControllerAsync(ModuleBase mb)
        {
            if (_controller != null)
            {
                string ocapt = "Add controller U100-C to headend";
                string omsg = "Controller U100-C already exist.\r\nDo you want to overwrite?";
                // A modal box blocks until answered; any answer other than Yes returns before
                // anything is cleared.
                var result = MessageBox.Show(omsg, ocapt, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result != DialogResult.Yes) return;
            }

            // Tables are cleared before the new controller is built, and the module list is then
            // replaced, not merged.
            ClearHeadEnd();
            _controller = new AController(mb);
            await _controller.ProcesIncludedModulesAsync();
            _modules = _controller.ModuleBasesLive;

            // ReadDevice reset _error beforehand, so it is non-null here only when the controller
            // reported an error.
            if(_controller.Error != null) _error = _controller.Error;
            if (_error != null) OnLogMessage("Finished with errors." + _error);
        }

        /// <summary>
        /// Same prompt and reset as AddControllerAsync, but without processing the included
        /// modules. The module list is the controller's live list when it exists, otherwise its
        /// static list.
        /// </summary>
        private async Task AddControllerStatic(ModuleBase mb)
        {
            if (_controller != null)
            {
                string ocapt = "Add controller U100-C to headend";
                string omsg = "Controller U100-C already exist.\r\nDo you want to overwrite?";
                var result = MessageBox.Show(omsg, ocapt, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result != DialogResult.Yes) return;
            }

            ClearHeadEnd();
            _controller = new AController(mb);
            _modules = _controller.ModuleBasesLive ?? _controller.ModuleBasesStatic;

            // The method's only await, a 10 ms delay after the list has been set.
            await Task.Delay(10);
        }
        /// <summary>
        /// Loads a QAMBOX configuration through LoadQamBoxXml. The module is appended when valid;
        /// otherwise its Error is stored. _lastdevice is not reset here, so on failure it still
        /// names the previous device.
        /// </summary>
        public void LoadQamBox()
        {
            _error = null;

            string logstring = "\r\nImport box_configuration.xml manually (from QAMBOX)...";
            OnLoadDeviceStarted(logstring);
            LoadDeviceEventArgs e = new LoadDeviceEventArgs();           

            ModuleBase mb = new ModuleBase();
            mb.LoadQamBoxXml();
            e.MB = mb;

            if(mb.IsValid)
            {
                //addmodule
                _modules = _modules ?? new List<ModuleBase>();
                _modules.Add(mb);
                _lastdevice = mb;
            }
            else
            {
                _error = mb.Error;
            }
            OnLoadDeviceFinished(e);
        }

        /// <summary>
        /// Same flow as LoadQamBox for a module read by LoadBasicFilesNonController. Its model name
        /// is not checked, so any valid module is appended.
        /// </summary>
        public void LoadNonController()
        {
            _error = null;

            string logstring = "\r\nImport XML files manually (from non-controller)...";
            OnLoadDeviceStarted(logstring);
            LoadDeviceEventArgs e = new LoadDeviceEventArgs();
            
            ModuleBase mb = new ModuleBase();
            mb.LoadBasicFilesNonController();
            e.MB = mb;

            if (mb.IsValid)
            {
                //addmodule
                _modules = _modules ?? new List<ModuleBase>();
                _modules.Add(mb);
                _lastdevice = mb;
            }
            else
            {
                _error = mb.Error;
            }
            OnLoadDeviceFinished(e);
        }

        /// <summary>
        /// Imports controller files manually. Only a valid module named U100-C becomes the new
        /// controller and supplies the module list; any other result just sets _error. The tables
        /// are cleared first and then rebuilt by the finished event from whatever module list
        /// remains.
        /// </summary>
        public void LoadController()
        {
            // The module check is true only for a non-null list with at least one entry.
            if(_controller != null | ( _modules?.Count > 0) )
            {
                string capt = "Import U100-C files:";
                string msg = "Headend already includes some devices.\r\nDo you want to overwrite?";
                // When not confirmed, the method returns before _error, the tables or any event
                // are touched.
                bool overwrite = CommonFunctions.DialogConfirmed(capt, msg);
                if(!overwrite) return;
            }
            _error = null;
            ClearHeadEnd();

            string logstring = "\r\nImport XML files manually (from U100-C controller)...";
            OnLoadDeviceStarted(logstring);
            LoadDeviceEventArgs e = new LoadDeviceEventArgs();
            
            ModuleBase mb = new ModuleBase();
            mb.LoadBasicFilesController();
            e.MB = mb;

           

            if (mb.IsValid)
            {
                // A valid module with another name is rejected, and its Error text is kept.
                if (mb.Name == "U100-C")
                {
                    _controller = new AController(mb);
                    _modules = _controller?.ModuleBasesLive ?? _controller.ModuleBasesStatic;
                    _lastdevice = mb;
                }
                else
                {
                    _error = mb.Error;
                }
                
                
            }
            else
            {
                _error = mb.Error;
            }
            OnLoadDeviceFinished(e);
        }

        /// <summary>
        /// Sets every table field to null. The controller and module list are left for the caller
        /// to replace.
        /// </summary>
        private void ClearHeadEnd()
        {
            _dtU14Xinputs = null; _dtU14Xoutputs = null;
            _dtU159inputs = null; _dtU159outputs = null; _dtU159services = null;
            _dtU16Xinputs = null; _dtU16Xoutputs = null;
            _dtU158inputs = null; _dtU158outputs = null;
            _dtU125inputs = null; _dtU125outputs = null;
            _dtU11Xinputs = null; _dtU11Xoutputs = null;
            _dtQboxChannels = null; _dtQboxFMChannels = null; _dtQboxLcnServices = null;
            _dtU194inputs = null; _dtU194outputs = null;
            _dtU174inputs = null; _dtU174outputs = null;
            _dtOutputsRF = null; _dtOutputsIP = null;
        }

        /// <summary>
        /// Writes the headend's files and records where they went. With a controller, the
        /// controller's files and each module's files go into a HeadEndFiles subfolder of
        /// firstfolderpath. Without one, a single module saves directly under firstfolderpath and
        /// several share the subfolder. Returns false for an empty module list, or when nothing at
        /// all was loaded.
        /// </summary>
        public bool SaveFiles(string firstfolderpath)
        {
            // A null path falls back to the application's startup folder.
            if (firstfolderpath == null) firstfolderpath = Application.StartupPath;
            string folderpath = null;
            if (_controller != null)
            {
                // For example, firstfolderpath "Export" gives "Export\HeadEndFiles".
                folderpath = System.IO.Path.Combine(firstfolderpath, "HeadEndFiles");
                _controller.MB.SaveFiles(folderpath);
                // The module files are written only when the controller's live list has entries;
                // the loop itself runs over _modules.
                if (_controller.ModuleBasesLive?.Count > 0)
                {
                    foreach (var m in _modules)
                    {
                        m.SaveFiles(folderpath);
                    }
                }
                // For a controller, the path recorded is the subfolder itself.
                _lastSavePath = folderpath;
                return true;
            }
            else if (_modules != null)
            {
                switch (_modules.Count)
                {
                    case 0:
                        Console.WriteLine("EmptyHeadEnd");
                        _error = "No files to save.";
                        return false;

                    case 1:
                        // A single module chooses its own path under firstfolderpath, so its
                        // LastSavePath is taken over as is.
                        _modules[0].SaveFiles(firstfolderpath);
                        _lastSavePath = _modules[0].LastSavePath;
                        break;

                    default:
                        folderpath = System.IO.Path.Combine(firstfolderpath, "HeadEndFiles");
                        foreach (var m in _modules)
                        {
                            m.SaveFiles(folderpath);
                        }
                        _lastSavePath = folderpath;
                        break;
                }
                return true;
            }
            else if (_lastdevice != null)
            {
                // Reached only without a controller and with _modules null, e.g. after a
                // controller prompt was declined before any list existed.
                _lastdevice?.SaveFiles(firstfolderpath);
                _lastSavePath = _lastdevice.LastSavePath;
                return true;
            }
            
            // Nothing has been loaded, and _error is left as it was.
            Console.WriteLine("No modules/files.");
            return false;
        }

        /// <summary>
        /// Builds a new TreeView with one top-level node per module from AsTreeNode, in list order.
        /// Expects _modules to be non-null.
        /// </summary>
        public TreeView AsTreeView()
        {
            TreeView tview = new TreeView();
            _modules.ForEach(mb => tview.Nodes.Add(mb.AsTreeNode()));
            return tview;
        }

    }
}
