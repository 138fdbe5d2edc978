/*
 * Collects IP receiver inputs, RF output channels and the services actually being output from a
 * settings tree and a status tree. The constructor removes namespaces, stops early if either tree
 * is null, and otherwise fills the three lists in turn. Each list can then be exported as a
 * DataTable or as tab-separated text with a header row. These exporters read only the lists, and a
 * list that was never filled yields just the columns or the header.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

namespace EvsaRex
{
    public class ContentU159
    {
        XElement _settings;
        XElement _status;

        List<SingleInputU159> _inputs;
        List<SingleOutputU159> _rfChannels;
        List<SingleOutputServiceU159> _outputServices;

        public List<SingleInputU159> Inputs => _inputs;
        public List<SingleOutputU159> RFChannels => _rfChannels;
        public List<SingleOutputServiceU159> OutputServices => _outputServices;

        /// <summary>
        /// Each Csv property rebuilds its text on every read.
        /// </summary>
        public string CsvInputs => ContentCsvInputs();
        public string CsvOutputs => ContentCsvOutputs();
        public string CsvServices => ContentCsvServices();

        public ContentU159(XElement settings, XElement status)
        {
            _settings = settings == null ? null : settings.RemoveAllNamespaces();
            _status = status == null ? null : status.RemoveAllNamespaces();

            // An early return leaves all three lists null. The list getters then return null,
            // while the table and text exporters still return their headers.
            if (settings == null)
            {
                Console.WriteLine("settings == null");
                return;
            }

            if (status == null)
            {
                Console.WriteLine("status == null");
                return;
            }

            ProcessInput();
            ProcessRF();
            ProcessActualOutput();
        }
        private void ProcessInput()
        {
            // Receivers from settings and status are paired by position. Nothing is built unless
            // both trees list at least one receiver.
            var s = _settings.XPathSelectElements("/ip_rx/interface/ip_receiver")?.ToList() ?? new List<XElement>();
            var st = _status.XPathSelectElements("/ip_rx/interface/ip_receiver")?.ToList() ?? new List<XElement>();
            if (s.Count() < 1 || st.Count() < 1)
                return;

            _inputs = new List<SingleInputU159>();
            for (int i = 0; i < s.Count(); i++)
            {
                var settings = s[i];
                var stat = st[i];
                var x = new SingleInputU159(settings, stat);
                _inputs.Add(x);
            }
        }
        private void ProcessRF()
        {
            // RF channels come from rf_channel_list/chan in settings and channel_list/channel in
            // status, also paired by position. When the settings list is absent, the loop runs
            // zero times and RFChannels is an empty list.
            var sett = _settings.Element("rf_data");
            var stat = _status.Element("output");

            _rfChannels = new List<SingleOutputU159>();

            var s = sett?.XPathSelectElements("rf_channel_list/chan")?.ToList();
            var st = stat?.XPathSelectElements("channel_list/channel")?.ToList();
            for (int i = 0; i < s?.Count; i++)
            {
                var chan = s[i];
                var channel = st[i];
                // The status element is passed first and the settings element second, which is the
                // order the SingleOutputU159 constructor expects.
                var x = new SingleOutputU159(channel, chan);
                _rfChannels.Add(x);
            }
        }
        private void ProcessActualOutput()
        {
            var stat = _status.Element("actual_output_overview");
            // Without actual_output_overview, OutputServices stays null rather than empty.
            if (stat == null)
                return;

            var list = stat?.XPathSelectElements("outputs/list/services/list")?.ToList();

            _outputServices = new List<SingleOutputServiceU159>();

            list.ForEach(
                (o) =>
                {
                    var one = new SingleOutputServiceU159(o);
                    // Services whose frequency reads as 0 are left out, for example when
                    // rf_frequency is missing or unparsable.
                    if (one.Frequency != 0)
                        _outputServices.Add(one);
                });
        }

        public DataTable GetDataTableInputs()
        {
            var dt = new DataTable();
            dt.Columns.Add("State");
            dt.Columns.Add("Multicast");
            dt.Columns.Add("Port");
            dt.Columns.Add("DataPort");
            dt.Columns.Add("RTP");
            dt.Columns.Add("MPTS");
            dt.Columns.Add("Alias");

            if (_inputs == null)
                return dt;

            _inputs.ForEach(x => dt.Rows.Add(x._state.ToString(), x._destination, x._port, x._dataport, x._rtp, x._mpts, x._alias));
            return dt;
        }
        public DataTable GetDataTableOutputs()
        {
            var dt = new DataTable();
            dt.Columns.Add("Frequency");
            dt.Columns.Add("RF on");
            dt.Columns.Add("Enabled");
            dt.Columns.Add("Status");
            dt.Columns.Add("Symbolrate");
            dt.Columns.Add("Usage [%]");

            if (_rfChannels == null)
                return dt;

            // The "RF on" column receives RFGlobal and the "Enabled" column receives RFon,
            // following the argument order in this call.
            _rfChannels.ForEach(x => dt.Rows.Add(x.Frequency.ToString(), x.RFGlobal, x.RFon, x.Status, x.Symbolrate.ToString(), x.Usage.ToString()));
            return dt;
        }
        public DataTable GetDataTableServices()
        {
            var dt = new DataTable();
            dt.Columns.Add("Frequency");
            dt.Columns.Add("Name");
            dt.Columns.Add("TSID");
            dt.Columns.Add("ONID");
            dt.Columns.Add("SID");
            dt.Columns.Add("ServiceType");
            dt.Columns.Add("Scrambled");
            dt.Columns.Add("RunningStatus");

            if (_outputServices == null)
                return dt;
            _outputServices.ForEach((x) => dt.Rows.Add(x.Frequency.ToString(), x.Name, x.TSID.ToString(), x.ONID.ToString(),
                x.SID.ToString(), x.SType, x.Scrambled, x.RunningStatus));

            return dt;
        }

        public string ContentCsvInputs()
        {
            var sb = new System.Text.StringBuilder();
            // A header line comes first, then one line per receiver, with fields separated by
            // tabs.
            sb.AppendLine("State\tMulticast\tPort\tData\tRTP\tMPTS\tAlias");
            if (_inputs == null)
                return sb.ToString();
            _inputs.ForEach(x => sb.AppendLine(string.Join("\t", new string[] { x._state, x._destination, x._port, x._dataport, x._rtp, x._mpts, x._alias })));
            return sb.ToString();
        }
        public string ContentCsvOutputs()
        {
            var sb = new System.Text.StringBuilder();
            sb.AppendLine("Frequency\tRF on\tEnabled\tStatus\tSymbolrate [MS]\tUsage [%]");
            if (_rfChannels == null)
                return sb.ToString();
            _rfChannels.ForEach(x => sb.AppendLine(string.Join("\t", new string[] { x.Frequency.ToString(), x.RFGlobal, x.RFon, x.Status, x.Symbolrate.ToString(), x.Usage.ToString() })));
            return sb.ToString();
        }
        public string ContentCsvServices()
        {
            var sb = new System.Text.StringBuilder();
            // Frequency is in MHz because SingleOutputServiceU159 divides its stored value by one
            // million.
            sb.AppendLine("Frequency [MHz]\tName\tTSID\tONID\tSID\tType\tScrambled\tStatus");
            if (_outputServices == null)
                return sb.ToString();
            _outputServices.ForEach(x => sb.AppendLine(string.Join("\t", new string[] { x.Frequency.ToString(), x.Name, x.TSID.ToString(), x.ONID.ToString(),
                x.SID.ToString(), x.SType, x.Scrambled, x.RunningStatus })));
            return sb.ToString();
        }

    }
}
