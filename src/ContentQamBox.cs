/*
 * Wraps a QAM box's configuration XML and status XML and exposes its channels, LCN services and FM
 * services as typed objects. Channels and FmServices query the XML again on every read. Channels
 * pairs frontend settings, QAM output settings and frontend status elements by position. LCN
 * services are built once in the constructor, and each gets a frequency from the NIT transport
 * stream with the same TSID and ONID. The per-item classes read values from their XElement and
 * turn missing or unparsable numbers into 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

namespace EvsaRex
{
    public class ContentQamBox
    {
        /// <summary>
        /// Root of the configuration XML, and every query below is relative to it (settings/...,
        /// lcn/..., nit/...). Reassigning it changes what Channels and FmServices return on their
        /// next read but not LcnServices, which was built in the constructor.
        /// </summary>
        public XElement _boxConfiguration;
        /// <summary>
        /// Optional status XML whose frontend_service/channel elements supply the live status of
        /// each input channel.
        /// </summary>
        public XElement _status;
        /// <summary>
        /// Set only in the constructor and stays null when the configuration has no lcn/service
        /// elements.
        /// </summary>
        private List<SingleQamBoxLcnService> _lcnservices;

        /// <summary>
        /// Frontend and QAM output channels are paired by position, so the i-th frontend channel
        /// goes with the i-th QAM channel. If their counts differ, or the configuration is null,
        /// the result is null rather than an empty list. Two empty lists give an empty list.
        /// </summary>
        public List<SingleQamBoxChannel> Channels
        {
            get
            {
                //Box settings
                IEnumerable<XElement> BoxSettingChannels = _boxConfiguration?.XPathSelectElements("settings/frontend_service/channel");
                // Box states
                IEnumerable<XElement> BoxStateInputChannels = _status?.XPathSelectElements("frontend_service/channel");
                IEnumerable<XElement> BoxOutputChannels = _boxConfiguration?.XPathSelectElements("settings/qam_service/channel");

                if (BoxSettingChannels != null && BoxOutputChannels != null && BoxSettingChannels.Count() == BoxOutputChannels.Count())
                {
                    List<SingleQamBoxChannel> qamchannels = new List<SingleQamBoxChannel>();
                    List<XElement> stateinputs = BoxStateInputChannels?.ToList();

                    // Status is attached by position only when the counts match exactly. Otherwise
                    // every channel gets a null status and reports "n.a." as its Status.
                    if (stateinputs != null && stateinputs.Count == BoxSettingChannels.Count())
                    {
                        for (int i = 0; i < BoxSettingChannels.Count(); i++)
                        {
                            // The XPath results come in document order, which keeps index i
                            // aligned across the three sources.
                            SingleQamBoxChannel item = new SingleQamBoxChannel(BoxSettingChannels.ToList()[i], BoxOutputChannels.ToList()[i], stateinputs[i]);
                            qamchannels.Add(item);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < BoxSettingChannels.Count(); i++)
                        {
                            SingleQamBoxChannel item = new SingleQamBoxChannel(BoxSettingChannels.ToList()[i], BoxOutputChannels.ToList()[i], null);

                            qamchannels.Add(item);
                        }
                    }
                    return qamchannels;
                }
                return null;
            }
        }



        /// <summary>
        /// Null when there were no lcn/service elements. Otherwise each entry's Frequency was
        /// filled in once by the constructor.
        /// </summary>
        public List<SingleQamBoxLcnService> LcnServices
        {
            get { return _lcnservices; }
        }

        /// <summary>
        /// Rebuilt on every read from settings/fm_service/channel. It returns null, not an empty
        /// list, when there are no channels or the configuration is null.
        /// </summary>
        public List<SingleQamBoxFM> FmServices
        {
            get
            {
                IEnumerable<XElement> fmservices = _boxConfiguration?.XPathSelectElements("settings/fm_service/channel");
                // Count() on a null sequence gives a null int?, which compares as false, so that
                // case also falls through to null.
                if (fmservices?.Count() > 0)
                {
                    List<SingleQamBoxFM> fms = new List<SingleQamBoxFM>();
                    foreach (XElement fmchannel in fmservices)
                    {
                        SingleQamBoxFM fmservice = new SingleQamBoxFM(fmchannel);
                        fms.Add(fmservice);
                    }
                    return fms;
                }
                return null;
            }
        }

        /// <summary>
        /// Runs two scoped blocks in order: the first builds the LCN list and the second reads that
        /// list to fill in NIT frequencies, so they cannot be swapped.
        /// </summary>
        public ContentQamBox(XElement boxconfig, XElement status)
        {
            _boxConfiguration = boxconfig;
            _status = status;
            {
                IEnumerable<XElement> lcns = _boxConfiguration?.XPathSelectElements("lcn/service");
                if (lcns != null && lcns.Count() > 0)
                {
                    _lcnservices = _lcnservices ?? new List<SingleQamBoxLcnService>();
                    lcns.ToList().ForEach(service =>
                    {
                        var item = new SingleQamBoxLcnService(service);
                        _lcnservices.Add(item);
                    });
                }
            }
            {
                IEnumerable<XElement> nitchannels = _boxConfiguration?.XPathSelectElements("nit/transport_stream");
                // The NIT entries are kept only in this local list and serve only the frequency
                // lookup below.
                List<NitItem> nitItems = new List<NitItem>();
                if (nitchannels != null && nitchannels.Count() > 0)
                {
                    nitchannels.ToList().ForEach(elem => { NitItem item = new NitItem(elem); nitItems.Add(item); });
                }

                // Without LCN services or NIT data the loop is skipped, and every Frequency keeps
                // its default of 0.
                if (_lcnservices?.Count > 0 && nitItems.Count > 0)
                {
                    _lcnservices.ForEach(service =>
                    {
                        // Find takes the first transport stream whose TSID and ONID both match, so
                        // a service with TSID 1 and ONID 2 gets the frequency of the first NIT
                        // entry with 1 and 2, or 0 if none matches. Unparsable ids are 0 on both
                        // sides, so such entries can match each other.
                        var nit = nitItems.Find(x => x.TSID == service.TSID && x.ONID == service.ONID);
                        service.Frequency = nit != null ? nit.Frequency : 0;
                    });
                }
            }
        }

        /// <summary>
        /// One NIT transport stream with its TSID, its ONID and the frequency of its cable delivery
        /// descriptor. Each value is 0 when missing or unparsable.
        /// </summary>
        public class NitItem
        {
            public int TSID { get; }
            public int ONID { get; }
            public double Frequency { get; }

            public NitItem(XElement tsElem)
            {
                TSID = int.TryParse(tsElem?.Element("transport_stream_id")?.Value, out int tstmp) ? tstmp : 0;
                ONID = int.TryParse(tsElem?.Element("original_network_id")?.Value, out int onidtmp) ? onidtmp : 0;
                // AllowDecimalPoint with the invariant culture accepts only digits and a '.'
                // separator. "346.5" parses, but a sign, an exponent, surrounding whitespace or a
                // ',' decimal gives 0.
                Frequency = double.TryParse(tsElem?.XPathSelectElement("transport_descriptors/cable_delivery_system_descriptor/frequency")?.Value, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out double freqtmp) ? freqtmp : 0;
            }
        }

        /// <summary>
        /// Values of one FM channel read once in the constructor. Strings stay null when their
        /// element is missing, and numbers fall back to 0.
        /// </summary>
        public class SingleQamBoxFM
        {
            public string Enabled { get; }
            public int Num { get; }
            public string Name { get; }
            public double Frequency { get; }
            public int TSID { get; }
            public int ONID { get; }
            public int SID { get; }

            public SingleQamBoxFM(XElement fmChannelElem)
            {
                // Kept as the raw element text, not as a bool.
                Enabled = fmChannelElem?.XPathSelectElement("output/ena")?.Value;
                Num = int.TryParse(fmChannelElem?.Attribute("num")?.Value, out int numtmp) ? numtmp : 0;
                Name = fmChannelElem?.XPathSelectElement("service/service_name")?.Value;
                Frequency = double.TryParse(fmChannelElem?.XPathSelectElement("output/freq")?.Value, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out double freqtmp) ? freqtmp : 0;
                TSID = int.TryParse(fmChannelElem?.XPathSelectElement("service/tsid")?.Value, out int tsidtmp) ? tsidtmp : 0;
                ONID = int.TryParse(fmChannelElem?.XPathSelectElement("service/onid")?.Value, out int onidtmp) ? onidtmp : 0;
                SID = int.TryParse(fmChannelElem?.XPathSelectElement("service/sid")?.Value, out int sidtmp) ? sidtmp : 0;
            }
        }
    }

    /// <summary>
    /// Joins one frontend input channel, its QAM output channel and an optional status element.
    /// Most properties read the XML on each access, but Satellite and Polarisation are resolved
    /// once in the constructor.
    /// </summary>
    public class SingleQamBoxChannel
    {

        public readonly XElement _chInput;
        public readonly XElement _chInputStatus;
        public readonly XElement _chOutput;

        private string _polarisation;
        private string _satellite;

        public int Num => int.TryParse(_chInput?.Attribute("num")?.Value, out int result) ? result : 0;
        public string Enabled => _chInput?.Element("fe_ena")?.Value;
        public string Alias => _chInput?.Element("alias")?.Value;
        public int TSID => int.TryParse(_chInput?.Element("ts_id")?.Value, out int result) ? result : 0;
        public int ONID => int.TryParse(_chInput?.Element("on_id")?.Value, out int result) ? result : 0;
        /// <summary>
        /// NumberStyles.Float also accepts a sign, an exponent and surrounding whitespace, unlike
        /// the AllowDecimalPoint style used for NIT and FM values.
        /// </summary>
        public double Frequency => double.TryParse(_chInput?.Element("frequency")?.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double result) ? result : 0;
        public int SymbolRate => int.TryParse(_chInput?.Element("symbol_rate")?.Value, out int result) ? result : 0;
        public string Input => _chInput?.Element("input")?.Value;
        public string Polarisation => _polarisation;
        public int NumQAM => int.TryParse(_chOutput?.Attribute("num")?.Value, out int result) ? result : 0;
        public string EnabledQAM => _chOutput?.XPathSelectElement("output/rf_on")?.Value;
        public int QAMOrder => int.TryParse(_chOutput?.XPathSelectElement("parameter/qam_order")?.Value, out int result) ? result : 0;
        /// <summary>
        /// Divides the carrier frequency by a million, so "346000000" becomes 346. Unparsable text
        /// gives 0.
        /// </summary>
        public double FrequencyQAM => double.TryParse(_chOutput?.XPathSelectElement("output/carrier_frequency")?.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double result) ? result / 1000000 : 0;
        /// <summary>
        /// Divides by 1000, so "6900000" becomes 6900.
        /// </summary>
        public double SymbolrateQAM => double.TryParse(_chOutput?.XPathSelectElement("parameter/symbol_rate")?.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double result) ? result / 1000 : 0;
        /// <summary>
        /// Reads jess_mode from the channel's parent, so all channels under one parent share the
        /// same mode. A missing or non-numeric value leaves 0, which means false.
        /// </summary>
        public bool JessMode { get { int.TryParse(_chInput?.Parent?.Element("jess_mode")?.Value, out int jessmode); return jessmode > 0; } }
        /// <summary>
        /// Falls back to "n.a." when no status element was paired or it has no status child.
        /// </summary>
        public string Status => _chInputStatus?.Element("status")?.Value ?? "n.a.";
        public string Satellite => _satellite;

        /// <summary>
        /// JessMode and Input are read here, so the satellite lookup uses the input element as
        /// given. Input needs at least one character, because its first character picks the
        /// selector element.
        /// </summary>
        public SingleQamBoxChannel(XElement input, XElement output, XElement inputstatus = null)
        {
            _chInput = input;
            _chOutput = output;
            _chInputStatus = inputstatus;
            if (JessMode)
            {
                _polarisation = _chInput?.Element("jess_polarisation")?.Value;
                // In JESS mode, Input is a selector character followed by a position letter, so
                // "2C" gives selector 2 and pos 3. A letter outside A–H, or no letter at all,
                // keeps the default pos 1 set on the next line.
                string pos_id = Input.Substring(1);
                string posabsolut = $"input_jess_sel[@num = '{Input.Substring(0, 1)}']/pos[@num = '1']/sat_name";
                switch (pos_id)
                {
                    case "A":
                        posabsolut = $"input_jess_sel[@num = '{Input.Substring(0, 1)}']/pos[@num = '1']/sat_name";
                        break;
                    case "B":
                        posabsolut = $"input_jess_sel[@num = '{Input.Substring(0, 1)}']/pos[@num = '2']/sat_name";
                        break;
                    case "C":
                        posabsolut = $"input_jess_sel[@num = '{Input.Substring(0, 1)}']/pos[@num = '3']/sat_name";
                        break;
                    case "D":
                        posabsolut = $"input_jess_sel[@num = '{Input.Substring(0, 1)}']/pos[@num = '4']/sat_name";
                        break;
                    case "E":
                        posabsolut = $"input_jess_sel[@num = '{Input.Substring(0, 1)}']/pos[@num = '5']/sat_name";
                        break;
                    case "F":
                        posabsolut = $"input_jess_sel[@num = '{Input.Substring(0, 1)}']/pos[@num = '6']/sat_name";
                        break;
                    case "G":
                        posabsolut = $"input_jess_sel[@num = '{Input.Substring(0, 1)}']/pos[@num = '7']/sat_name";
                        break;
                    case "H":
                        posabsolut = $"input_jess_sel[@num = '{Input.Substring(0, 1)}']/pos[@num = '8']/sat_name";
                        break;
                }
                // Resolved against the parent element, which holds the input_jess_sel entries
                // alongside the channel elements. Null if the path matches nothing.
                _satellite = _chInput?.Parent?.XPathSelectElement(posabsolut)?.Value;
            }
            else
            {

                // Outside JESS mode only the first character of Input is used, and the satellite
                // and the polarisation both come from the same input_sel element.
                string inputelem = $"input_sel[@num = '{Input.Substring(0, 1)}']";
                _satellite = _chInput?.Parent?.XPathSelectElement(inputelem + "/sat_name")?.Value;
                _polarisation = _chInput?.Parent?.XPathSelectElement(inputelem + "/polarisation")?.Value;

            }
        }
    }

    /// <summary>
    /// One entry from lcn/service. Frequency is its only writable value and is filled in by
    /// ContentQamBox from the NIT.
    /// </summary>
    public class SingleQamBoxLcnService
    {
        private XElement _lcnService;


        public int LCNNumber { get => int.TryParse(_lcnService?.Element("progno")?.Value, out int result) ? result : 0; }

        public string Name
        {
            get
            {
                string alias = _lcnService?.Element("alias")?.Value;
                // Drops everything from the last comma on, so "News HD,Provider" becomes "News
                // HD". A name without a comma is returned unchanged, and a missing alias gives
                // null.
                int commapos = alias?.LastIndexOf(",") ?? -1;
                if (commapos > -1)
                {
                    return alias.Substring(0, commapos);
                }
                return alias;
            }
        }
        public int SID => int.TryParse(_lcnService?.Element("servid")?.Value, out int result) ? result : 0;
        public int TSID => int.TryParse(_lcnService?.Element("tsid")?.Value, out int result) ? result : 0;
        public int ONID => int.TryParse(_lcnService?.Element("onid")?.Value, out int result) ? result : 0;
        public double Frequency { get; set; }

        public string SType
        {
            get
            {
                // Maps the service type code to a label. Missing or unknown codes are reported as
                // SD, the same as code "1".
                switch (_lcnService?.Element("type")?.Value)
                {
                    case "1":
                        return "SD";
                    case "25":
                        return "HD";
                    case "31":
                        return "UHD";
                    case "2":
                    case "10":
                        return "Radio";

                    default:
                        return "SD";
                }
            }
        }

        public SingleQamBoxLcnService(XElement service)
        {
            _lcnService = service;
        }

    }

}
