/*
 * Builds a table view of one device's inputs and IP outputs from two XML documents, one holding
 * settings and one holding status. The constructor stores both documents, derives a MinInfo from
 * the status, then pairs input channels between the documents by position and output transmitters
 * by number. The two GetDataTable methods flatten the resulting lists into string rows, each also
 * carrying MinInfo's DisplayName and MainIP. Nothing is re-read after construction, so the tables
 * reflect the documents as they were passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

namespace EvsaRex
{
    public class ContentU16X
    {
        XElement _settings;
        XElement _status;
        public MinInfo _minInfo;
        public List<SingleInputU16X> Inputs => _inputs;
        public List<SingleOutputStreamer> Outputs => _outputs;
        private List<SingleInputU16X> _inputs;
        private List<SingleOutputStreamer> _outputs;


        public ContentU16X(XElement settings, XElement status)
        {
            _settings = settings.RemoveAllNamespaces();
            _status = status.RemoveAllNamespaces();
            _minInfo = new MinInfo(_status);
            // ProcessInput must run before ProcessOutput, because the output filter compares each
            // transmitter's index with Inputs.Count; in the other order, only transmitters with a
            // status match would be kept.
            ProcessInput();
            ProcessOutput();
        }

        private void ProcessInput()
        {
            _inputs = _inputs ?? new List<SingleInputU16X>();
            if (_settings?.XPathSelectElements("dvbct_frontends/module/channel")?.Count() > 0)
            {
                // Nothing is added unless both documents list at least one channel at this path.
                if (_status?.XPathSelectElements("dvbct_frontends/module/channel")?.Count() > 0)
                {
                    // both available --> Combine
                    List<XElement> settingsInputChannelsList = _settings?.XPathSelectElements("dvbct_frontends/module/channel")?.ToList();
                    List<XElement> statusInputChannelsList = _status?.XPathSelectElements("dvbct_frontends/module/channel")?.ToList();
                    // Channels are paired by position, not by number, and only up to the shorter
                    // list: with 4 settings channels and 3 status channels, 3 inputs are made. A
                    // pair whose num attributes differ still adds an input, but its fields keep
                    // their default values.
                    for (int i = 0; i < settingsInputChannelsList.Count && i < statusInputChannelsList.Count; i++)
                    {
                        SingleInputU16X input = new SingleInputU16X(settingsInputChannelsList[i], statusInputChannelsList[i]);
                        _inputs.Add(input);
                    }
                }
            }
        }

        private void ProcessOutput()
        {
            _outputs = _outputs ?? new List<SingleOutputStreamer>();
            List<XElement> settingsOutputChannelsList = _settings?.XPathSelectElements("ip_transmit/ip_tx")?.ToList();
            for (int i = 0; i < settingsOutputChannelsList.Count; i++)
            {
                XElement settCh = settingsOutputChannelsList[i];
                string number = settCh.Attribute("num").Value;
                // The transmitter's num attribute selects the status channel by number, so the
                // order of status channels does not matter here, unlike the input pairing.
                string path = "ip_tx/channel[@num = '" + number + "']";
                XElement statusChan = _status?.XPathSelectElement(path);

                // A transmitter is kept if its index is below the input count or it has a status
                // channel. With 3 inputs, the first 3 transmitters are kept even without status,
                // and later ones only when matched, so statusChan can be null for kept outputs.
                if (i < Inputs.Count || statusChan != null)
                {
                    SingleOutputStreamer output = new SingleOutputStreamer(settCh, statusChan);
                    _outputs.Add(output);
                }
            }
        }

        public System.Data.DataTable GetDataTableInputs()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("DVB-RX");       // [0]  * 
            dt.Columns.Add("Status");       // [1]  * 
            dt.Columns.Add("TP Alias");     // [2]  
            dt.Columns.Add("Frequency");    // [3]  * 
            dt.Columns.Add("Pol");          // [4]  
            dt.Columns.Add("SR");           // [5]  
            dt.Columns.Add("TSID");         // [6]  
            dt.Columns.Add("ONID");         // [7]
            dt.Columns.Add("DVB");          // [8]  *
            dt.Columns.Add("Satellite");    // [9]  
            dt.Columns.Add("Device");       // [10] * 
            dt.Columns.Add("MainIP");       // [11] * 

            // Without an input list, the table is returned with its columns but no rows.
            if (_inputs is null)
                return dt;

            _inputs.ForEach(x =>
            {
                // Values follow the column order above. Null fills the columns this input type
                // does not supply, and every row repeats the same Device and MainIP taken from
                // _minInfo.
                string[] elements = {
                    x._num.ToString(),
                    x._status,
                    null,
                    x._frequency.ToString(),
                    null,
                    null,
                    null,
                    null,
                    x._dvb,
                    null,
                    _minInfo.DisplayName,
                    _minInfo.MainIP};
                dt.Rows.Add(elements);
            });
            return dt;
        }

        public System.Data.DataTable GetDataTableOutputs()
        {
            System.Data.DataTable dt = new System.Data.DataTable();

            dt.Columns.Add("IPTX");
            dt.Columns.Add("Name");
            dt.Columns.Add("StreamType");
            dt.Columns.Add("Protocol");
            dt.Columns.Add("Multicast A");
            dt.Columns.Add("Port A");
            dt.Columns.Add("Enabled A");
            dt.Columns.Add("Multicast B");
            dt.Columns.Add("Port B");
            dt.Columns.Add("Enabled B");
            dt.Columns.Add("TSID");
            dt.Columns.Add("ONID");
            dt.Columns.Add("SID");
            dt.Columns.Add("Source");
            dt.Columns.Add("Device");
            dt.Columns.Add("MainIP");

            if (_outputs is null)
                return dt;

            _outputs.ForEach(x =>
            {
                // Enabled flags become the text on or off, and numeric fields are turned into text
                // with ToString, so the table holds only strings.
                string[] elements = {
                    x.Num.ToString(),
                    x.Name,
                    x.StreamType,
                    x.Mode,
                    x.DestinationA,
                    x.PortA,
                    x.EnabledA ? "on" : "off",
                    x.DestinationB,
                    x.PortB,
                    x.EnabledB ? "on" : "off",
                    x.TSID.ToString(),
                    x.ONID.ToString(),
                    x.SID.ToString(),
                    x.Source,
                    _minInfo.DisplayName,
                    _minInfo.MainIP};

                dt.Rows.Add(elements);
            });

            return dt;
        }
    }
}
