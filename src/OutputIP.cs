/*
 * Collects the IP transmit outputs of supported streaming devices by pairing each populated
 * ip_transmit/ip_tx settings element with the ip_tx/channel status element that has the same num
 * attribute. The constructor reads the device name from the namespace-stripped settings, and only
 * the listed models trigger GetOutputs; every other model leaves Outputs null. GetOutputs drops
 * outputs whose two transmit ports are both off once their number reaches a per-model limit, and
 * it returns null instead of an empty list. Each SingleOutputIP keeps both elements and reads most
 * values through getters, while source, service type, SID and alias are parsed once from the
 * status source text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Xml.XPath;

namespace EvsaRex
{
    public class OutputIP
    {
        /// <summary>
        /// Results of RemoveAllNamespaces, used by GetOutputs; null when either constructor
        /// argument was null.
        /// </summary>
        public XElement _settings;
        public XElement _status;
        public List<SingleOutputIP> Outputs { get; }
        /// <summary>
        /// Decides which models are supported and which port limit GetOutputs applies.
        /// </summary>
        private string _deviceName;

        public OutputIP(XElement settingsxml, XElement statusxml)
        {
            // Returning early leaves Outputs, _settings and _status null.
            if (settingsxml == null  || statusxml == null)
            {
                return;
            }
            _settings = settingsxml.RemoveAllNamespaces();
            _status = statusxml.RemoveAllNamespaces();
            _deviceName = _settings.Element("name")?.Value;

            if (_deviceName == null)
            {
                Console.WriteLine("No device name found.");
                return;
            }

            switch (_deviceName)
            {
                case "U144": 
                case "U148": 
                case "U149":
                    Console.WriteLine("EdgeStreamer device found [" + _deviceName + "].");
                    Outputs = GetOutputs();
                    break;
                case "U194": 
                    Console.WriteLine("EdgeDescrambler device found [" + _deviceName + "].");
                    Outputs = GetOutputs();
                    break;
                default:
                    Console.WriteLine("Device not supported (no IP output) [" + _deviceName + "].");
                    break;
            }

        }

        private List<SingleOutputIP> GetOutputs()
        {
            // Only ip_tx elements that have child elements count, so an empty ip_tx placeholder is
            // skipped before pairing.
            var activeOutputs = _settings.XPathSelectElements("ip_transmit/ip_tx").Where(el => el.HasElements);
            IEnumerable<XElement> statOutputChannels = _status.XPathSelectElements("ip_tx/channel");
            if (activeOutputs.Count() == 0)
            {
                return null;
            }

            List<SingleOutputIP> outputs = new List<SingleOutputIP>();
            foreach (var iptx in activeOutputs)
            {
                // Matches on the num attribute value, not on position. With no match, channel is
                // null and the status-based getters return null or 0. SingleOrDefault throws
                // InvalidOperationException if two status channels share the same num.
                XElement channel = statOutputChannels.SingleOrDefault(el => el.Attribute("num")?.Value == iptx.Attribute("num")?.Value);
                var singleOutput = new SingleOutputIP(iptx, channel);

                // EnabledA and EnabledB report on only for the text "1", so a missing txa or txb
                // also counts as off.
                if (singleOutput.EnabledA == "off" && singleOutput.EnabledB == "off") 
                {
                    // A fully disabled output is kept only below the model's limit. For U148, a
                    // disabled num 3 is listed and a disabled num 10 is dropped, while an enabled
                    // num 10 takes the else branch and is listed. Models without a case drop every
                    // disabled output.
                    switch (_deviceName)
                    {
                        case "U144":
                        case "U164":
                        case "U194":
                            // This continue applies to the enclosing foreach, so the Add is
                            // skipped.
                            if (singleOutput.NumTX >= 5) continue;
                            outputs.Add(singleOutput);
                            break;
                        case "U148":
                        case "U168":
                            if (singleOutput.NumTX >= 9) continue;
                            outputs.Add(singleOutput);
                            break;
                        case "U149":
                            if (singleOutput.NumTX >= 17) continue;
                            outputs.Add(singleOutput);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    outputs.Add(singleOutput);
                }
            }
            // Callers get null, not an empty list, when no output qualifies.
            if (outputs.Count > 0)
            {
                return outputs;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Holds the settings and status elements and derives most values on each property read, so
        /// later changes to those elements show up in later reads.
        /// </summary>
        public class SingleOutputIP
        {
            private readonly XElement _iptx;
            private readonly XElement _channel;
            /// <summary>
            /// Num and the Device* properties are settable and are not filled in by this class.
            /// </summary>
            public int Num { get; set; }
            public int NumTX
            {
                get
                {
                    // A missing or non-integer num gives 0, which falls below every limit checked
                    // in GetOutputs.
                    if (int.TryParse(_iptx?.Attribute("num")?.Value, out int num))
                        return num;
                    else return 0;
                }
            }
            public string Alias { get; }
            public string EnabledA
            {
                get
                {
                    return _iptx?.Element("txa")?.Value == "1" ? "on" : "off";
                }
            }
            public string MulticastA
            {
                get
                {
                    return _iptx?.Element("dest_ip_a")?.Value;
                }
            }
            public int PortA
            {
                get
                {
                    if (int.TryParse(_iptx?.Element("dest_port_a")?.Value, out int port))
                        return port;
                    else
                        return 0;
                }
            }
            public string StatusA
            {
                get
                {
                    // Port A status is the data_port whose num attribute is '1'; StatusB uses '2'.
                    return _channel?.XPathSelectElement("data_port[@num = '1']/status")?.Value;
                }
            }
            public string EnabledB
            {
                get
                {
                    return _iptx?.Element("txb")?.Value == "1" ? "on" : "off";
                }
            }
            public string MulticastB
            {
                get
                {
                    return _iptx?.Element("dest_ip_b")?.Value;
                }
            }
            public int PortB
            {
                get
                {
                    if (int.TryParse(_iptx?.Element("dest_port_b")?.Value, out int port))
                        return port;
                    else
                        return 0;
                }
            }
            public string StatusB
            {
                get
                {
                    return _channel?.XPathSelectElement("data_port[@num = '2']/status")?.Value;
                }
            }
            public string TSType
            {
                get
                {
                    return _channel?.Element("type")?.Value;
                }
            }
            public string Protokol
            {
                get
                {
                    // Only mode "0" maps to rtp; any other value, or a missing mode, reports udp.
                    if (_iptx?.Element("mode")?.Value == "0")
                        return "rtp";
                    else
                        return "udp";
                }
            }
            public string ServiceType { get; }
            public string Source { get; }
            public int TSID
            {
                get
                {
                    if (int.TryParse(_channel?.Element("tsid")?.Value, out int value))
                        return value;
                    else
                        return 0;
                }
            }
            public int ONID
            {
                get
                {
                    if (int.TryParse(_channel?.Element("onid")?.Value, out int value))
                        return value;
                    else
                        return 0;
                }
            }
            public int SID { get; }
            public string DeviceName { get; set; }
            public string DevicePosition { get; set; }
            public string DeviceIP { get; set; }


            public SingleOutputIP(XElement iptx, XElement channel)
            {
                _iptx = iptx;
                _channel = channel;

                // Without a source element, Source, Alias, ServiceType and SID keep their defaults
                // of null or 0.
                string source = channel?.Element("source")?.Value;
                if (source != null)
                {
                    // The literal unassigned is stored as it is, and no alias is parsed.
                    if (source == "unassigned")
                    {
                        Source = source;
                    }
                    else
                    {
                        RegexOptions options = RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant;

                        // General pattern: Split the string in source and alias (capture group 1 + 4)
                        string patternGeneral = "((CAM |MUX|DVBS|DVBC/T|Service filter)([0-9.]+)): (.+)";

                        // The match is unanchored and case-insensitive. For "MUX2: News (tv,
                        // SID:101)", group 1 is "MUX2" and group 4 is "News (tv, SID:101)". The
                        // space inside "CAM " means CAM sources have the form "CAM 1". When
                        // nothing matches, Source stays null.
                        Match mGeneral = Regex.Match(source, patternGeneral, options);
                        if (mGeneral.Success)
                        {
                            Source = mGeneral.Groups[1].Value;
                            string curAlias = mGeneral.Groups[4].Value;

                            //Search for ServiceType and SID:
                            string patternST = "\\(([a-z-]+), SID:(\\d{1,5})\\)";
                            // From "News (tv, SID:101)" this gives ServiceType "tv" and SID 101.
                            // Allowing at most five digits keeps Int32.Parse within range, and
                            // IgnoreCase lets [a-z-] match uppercase types too.
                            Match mST = Regex.Match(curAlias, patternST, options);
                            if (mST.Success)
                            {
                                ServiceType = mST.Groups[1].Value;
                                SID = Int32.Parse(mST.Groups[2].Value);
                            }

                            //Search for Alias
                            string patternA = "(.+)\\(|([^()]+)$";
                            // The first alternative is greedy and captures everything before the
                            // last "(", so "News (tv, SID:101)" gives "News " with its trailing
                            // space, and "A (b) (tv, SID:1)" gives "A (b) ". Text without
                            // parentheses falls to the second alternative and is taken whole.
                            Match mA = Regex.Match(curAlias, patternA, options);
                            if (mA.Success)
                            {
                                Alias = mA.Groups[1].Success ? mA.Groups[1].Value : mA.Groups[2].Value;
                            }
                        }
                    }
                }
            }
        }
    }
}
