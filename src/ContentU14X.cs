/*
 * Builds a view of satellite receiver inputs and IP stream outputs from two XML trees, one of
 * settings and one of status. The constructor passes both trees through RemoveAllNamespaces, then
 * fills the input list and after it the output list. That order matters, because the output step
 * reads the input count. Each SingleInputU14X pairs a settings channel with the status channel at
 * the same position and copies the values into public fields once. Each SingleOutputStreamer keeps
 * its two elements and reads most values from them on every property access; only the source text
 * is parsed up front.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Xml.XPath;

namespace EvsaRex
{
    public class ContentU14X
    {
        private XElement _settings;
        private XElement _status;

        private List<SingleInputU14X> _inputs;
        private List<SingleOutputStreamer> _outputs;

        private MinInfo _minInfo;

        public List<SingleInputU14X> Inputs => _inputs;
        public List<SingleOutputStreamer> Outputs => _outputs;

        public ContentU14X(XElement settings, XElement status)
        {
            // Namespaces are removed before any query so that the unprefixed XPath paths in
            // ProcessInput and ProcessOutput can be applied to the result.
            _settings = settings.RemoveAllNamespaces();
            _status = status.RemoveAllNamespaces();
            _minInfo = new MinInfo(_status);

            // ProcessInput must run first, because ProcessOutput keeps an ip_tx entry when its
            // index is below Inputs.Count.
            ProcessInput();
            ProcessOutput();

        }

        private void ProcessInput()
        {
            _inputs = _inputs ?? new List<SingleInputU14X>();

            var sett = _settings?.XPathSelectElements("dvbs_frontends/channel")?.ToList();
            var stat = _status?.XPathSelectElements("dvbs_frontends/channel")?.ToList();
            // Settings and status channels are paired by position, not by num. With 4 settings
            // channels and 3 status channels, only the first 3 pairs become inputs.
            for (int i = 0; i < sett.Count && i < stat.Count; i++)
            {
                var s = new SingleInputU14X(sett[i], stat[i]);
                _inputs.Add(s);
            }
        }
        private void ProcessOutput()
        {
            _outputs = _outputs ?? new List<SingleOutputStreamer>();

            var setts = _settings?.XPathSelectElements("ip_transmit/ip_tx")?.ToList();

            for (int i = 0; i < setts.Count; i++)
            {
                var iptx = setts[i];
                var num = iptx.Attribute("num").Value;
                // The status channel is found by the ip_tx num attribute, not by position.
                var statXPath = $"ip_tx/channel[@num = '{num}']";
                var statChannel = _status?.XPathSelectElement(statXPath);

                // An entry is kept when its index is below the input count or when a matching
                // status channel exists. Example: with 2 inputs, ip_tx entries at indexes 0 to 3
                // and a status channel only for the num at index 3, the outputs are indexes 0, 1
                // and 3. Entries kept by index alone get a null status channel.
                if (i < this.Inputs.Count || statChannel != null)
                {
                    var s = new SingleOutputStreamer(iptx, statChannel);
                    _outputs.Add(s);
                }
            }

        }

    }

    /// <summary>
    /// Holds one satellite receiver channel as public fields, filled once from a settings element
    /// and the status element at the same position. When either element is null, every field keeps
    /// its default of null, 0 or false.
    /// </summary>
    public class SingleInputU14X
    {
        private XElement _chStat;
        private XElement _chSett;

        public string _status;
        public string _alias;
        public string _input;
        public int _tsid;
        public int _onid;
        public double _cnr;
        public double _ebn;
        public double _ber;
        public double _frequency;
        public int _if;
        public int _symbolrate;
        public string _dvb;
        public string _psk;
        public double _power;
        public int _num;
        public bool _enabled;
        public string _sat;
        public string _pol;
        public int _ub;
        public int _ubFreq;
        public string _dvbrx;

        public SingleInputU14X(XElement chSett, XElement chStat)
        {
            _chSett = chSett;
            _chStat = chStat;

            if (chSett != null && chStat != null)
                ProcessSingleInput();
        }

        private void ProcessSingleInput()
        {
            int.TryParse(_chSett.Attribute("num").Value, out _num);
            _input = _chSett.Element("input").Value;
            // The length of the input text decides how satellite and polarisation are looked up
            // among sibling elements under the same parent. An empty value or a length above 3
            // leaves the satellite, polarisation and unicable fields unset.
            switch (_input?.Length)
            {
                case 0:
                    break;
                case 1:
                    // A one-character input is the num of an input_sel element, which supplies
                    // sat_name and polarisation.
                    var inputXpath = $"input_sel[@num = '{_input}']";
                    _sat = _chSett.Parent.XPathSelectElement(inputXpath)?.Element("sat_name").Value;
                    _pol = _chSett.Parent.XPathSelectElement(inputXpath)?.Element("polarisation").Value;
                    break;
                case 2:
                case 3:
                    // For two or three characters, the first character picks an input_jess_sel
                    // element and the rest picks its sat_name child. Input "12" queries
                    // input_jess_sel num '1', sat_name num '2'.
                    string inputFirstChar = _input.Substring(0, 1);
                    string inputOtherChars = _input.Substring(1);
                    var inputXpathJess = $"input_jess_sel[@num = '{inputFirstChar}']/sat_name[@num = '{inputOtherChars}']";
                    _sat = _chSett.Parent.XPathSelectElement(inputXpathJess)?.Value;
                    // ub_chan then selects a ub_id element, and its ub_freq is stored. A missing
                    // or unparsable value leaves _ub or _ubFreq at 0, so ub_id num '0' is queried
                    // when ub_chan is absent.
                    int.TryParse(_chSett.Element("ub_chan")?.Value, out _ub);
                    var xpathUb = string.Format("ub_id[@num = '{0}']/ub_freq", _ub);
                    int.TryParse(_chSett.Parent.XPathSelectElement(xpathUb)?.Value, out _ubFreq);

                    _pol = _chSett.Element("jess_pol").Value;
                    break;
                default:
                    break;
            }
            // Only the exact text "on" counts as enabled.
            _enabled = _chSett.Element("fe_ena")?.Value == "on";
            // Numeric fields use TryParse, so a missing or malformed element yields 0. Doubles are
            // parsed with the invariant culture, so the decimal separator is a dot.
            double.TryParse(_chSett.Element("frequency")?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out _frequency);
            _alias = _chSett.Element("alias")?.Value;
            int.TryParse(_chSett.Element("ts_id")?.Value, out _tsid);
            int.TryParse(_chSett.Element("on_id")?.Value, out _onid);

            _status = _chStat.Element("status")?.Value;
            double.TryParse(_chStat.Element("eb_n0")?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out _ebn);
            double.TryParse(_chStat.Element("c_n")?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out _cnr);

            double.TryParse(_chStat.Element("ber")?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out _ber);
            // The parsed ber value is divided by 1000, so "5" becomes 0.005.
            _ber /= 1000D;
            double.TryParse(_chStat.Element("if_frequency")?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out double _locfreq);
            // The IF value is divided by 1000 and truncated toward zero: 1234567 gives 1234.
            _if = (int)(_locfreq / 1000);

            int.TryParse(_chSett.Element("symbol_rate")?.Value, out _symbolrate);
            double.TryParse(_chStat.Element("power")?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out _power);

            _dvb = _chStat.Element("standard")?.Value;
            _psk = _chStat.Element("modulation")?.Value;

        }
    }

    /// <summary>
    /// Describes one IP transmit entry. Addresses, ports and flags come from the ip_tx settings
    /// element and are read on each property access. Status, stream data and the parsed source come
    /// from the matching status channel, which may be null.
    /// </summary>
    public class SingleOutputStreamer
    {
        private XElement _iptx;
        private XElement _ch;

        private string _source;
        private string _name;
        private int _sid;
        private string _type;

        public int Num
        {
            get
            {
                // Returns 0 when the attribute is missing or is not an integer.
                int.TryParse(_iptx?.Attribute("num")?.Value, out var x);
                return x;
            }
        }
        public string StreamType => _ch?.Element("type")?.Value;

        public int TSID
        {
            get
            {
                int.TryParse(_ch?.Element("tsid")?.Value, out var x);
                return x;
            }
        }
        public int ONID
        {
            get
            {
                int.TryParse(_ch?.Element("onid")?.Value, out var x);
                return x;
            }
        }

        public string DestinationA => _iptx?.Element("dest_ip_a")?.Value;
        public string PortA => _iptx?.Element("dest_port_a")?.Value;
        public string DestinationB => _iptx?.Element("dest_ip_b")?.Value;
        public string PortB => _iptx?.Element("dest_port_b")?.Value;
        public bool EnabledA => _iptx?.Element("txa")?.Value == "1";
        public bool EnabledB => _iptx?.Element("txb")?.Value == "1";
        /// <summary>
        /// A disabled port reports "off" without reading status. Otherwise port A reads data_port 1
        /// and port B reads data_port 2, giving null when there is no status channel.
        /// </summary>
        public string StatusA => EnabledA ? _ch?.XPathSelectElement("data_port[@num = '1']/status")?.Value : "off";
        public string StatusB => EnabledB ? _ch?.XPathSelectElement("data_port[@num = '2']/status")?.Value : "off";
        /// <summary>
        /// Any mode other than "1", including a missing one, is reported as udp.
        /// </summary>
        public string Mode => (_iptx?.Element("mode")?.Value == "1") ? "rtp" : "udp";

        public string ServiceType => _type;
        public int SID => _sid;
        public string Name => _name;
        public string Source => _source;


        public SingleOutputStreamer(XElement iptx, XElement channel)
        {
            _iptx = iptx;
            _ch = channel;

            // Without a status channel, Source, Name and ServiceType stay null and SID stays 0.
            if (channel == null)
                return;

            string source = _ch?.Element("source")?.Value;
            if (source != null)
            {
                // The text "unassigned" is stored as Source unchanged, and the other parsed values
                // stay empty.
                if (source == "unassigned") { _source = source; return; }
                // Example with source "DVBS 1: News (TV, SID:123)": group 1 is "DVBS 1", group 4
                // is "News " (keeping the space before the bracket), group 5 is "TV" and group 7
                // is "123". The SID part may occur zero times, so a source without it still
                // matches and SID stays 0.
                var pattern = @"((DVBC/T|DVBS|MUX|CAM|Service filter)[ ]??(\d{1}.??\d{0,2})): ([^:()\n]*)[ \(]*([^,: \n]*)[, ]*[SID:]*((\d{1,5})\))*";
                var regOpt = RegexOptions.CultureInvariant | RegexOptions.IgnoreCase | RegexOptions.Singleline;
                var matched = Regex.Match(source, pattern, regOpt);
                // When nothing matches, all parsed values keep their defaults.
                if (matched.Success)
                {
                    _source = matched.Groups[1].Value;
                    _name = matched.Groups[4].Value;
                    _type = matched.Groups[5].Value;
                    int.TryParse(matched.Groups[7].Value, out _sid);
                }
            }
        }
    }
}
