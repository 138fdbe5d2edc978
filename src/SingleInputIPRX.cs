/*
 * Reads one IP receive channel from a settings element and its status element into public fields,
 * along with the list of services the status reports. The constructor fills fields only when both
 * elements carry the same num attribute; otherwise every field keeps its default. Settings supply
 * the on/off state, the RTP or UDP mode, and the destination address and port for paths A and B,
 * each chosen by comparing three priority values. Status supplies the alias, TSID, ONID, data rate
 * and services, and each service element becomes a nested IPRXService.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace EvsaRex
{
    public class SingleInputIPRX
    {
        public int _num;                                // *
        public string _on;                              // *
        public string _destA;                           // *
        public string _portA;                           // ?
        public string _destB;                           // *
        public string _portB;                           // *
        public string _rtp;                             // *
        public string _alias;                           // *
        public int _tsid;                               // *
        public int _onid;                               // *
        public double _datarate;                        // *
        public List<IPRXService> _services;              // *

        public SingleInputIPRX(XElement settingsIprx, XElement statusChannel)
        {
            if (settingsIprx?.Attribute("num")?.Value == statusChannel?.Attribute("num")?.Value)
            {
                // Settings
                Int32.TryParse(settingsIprx?.Attribute("num")?.Value, out this._num);
                // Only an rx value of exactly 1 counts as on; any other value, or a missing
                // element, gives off.
                _on = settingsIprx?.Element("rx")?.Value == "1" ? "on" : "off";
                // Any rtp_udpn value other than on, including a missing one, yields udp.
                _rtp = settingsIprx?.Element("rtp_udpn")?.Value == "on" ? "rtp" : "udp";

                // Status
                string all = statusChannel?.Element("alias")?.Value ?? settingsIprx?.Element("alias")?.Value;
                int idx = all?.LastIndexOf(",") ?? -1;
                _alias = idx > -1 ? all.Substring(idx + 1).Trim() + " (" + all.Substring(0, idx) + ")" : all;
                // A missing or unparsable value leaves TSID and ONID at 0.
                Int32.TryParse(statusChannel?.Element("tsid")?.Value, out this._tsid);                            // *
                Int32.TryParse(statusChannel?.Element("onid")?.Value, out this._onid);                            // *
                // AllowDecimalPoint without AllowLeadingSign means "12.5" parses to 12.5, but "-1"
                // fails and leaves the rate at 0.
                Double.TryParse(statusChannel?.Element("data_rate")?.Value, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out this._datarate); //*
                // Within this branch the list is always created, so it is empty rather than null
                // when the status reports no services.
                _services = new List<IPRXService>();
                statusChannel?.Element("services")?.Elements("service")?.ToList()?.ForEach(elem =>
                {
                    IPRXService service = new IPRXService(elem);
                    _services.Add(service);
                });

                // RX1 Main if default
                int.TryParse(settingsIprx?.Element("prio1")?.Value, out int _iPrioRXMain);
                int.TryParse(settingsIprx?.Element("prio3")?.Value, out int _iPrioRXOff1);
                int.TryParse(settingsIprx?.Element("prio5")?.Value, out int _iPrioRXOff2);
                if(_iPrioRXMain > _iPrioRXOff1 && _iPrioRXMain > _iPrioRXOff2)
                {
                    _destA = settingsIprx?.Element("dest_ip")?.Value;
                    _portA = settingsIprx?.Element("dest_port")?.Value;
                }
                // RX1 Off 1
                else if (_iPrioRXOff1 > _iPrioRXMain && _iPrioRXOff1 > _iPrioRXOff2)
                {
                    _destA = settingsIprx?.Element("dest_ip_secondary")?.Value;
                    _portA = settingsIprx?.Element("dest_port_secondary")?.Value;
                }
                // RX1 Off Off 2
                else if(_iPrioRXOff2 > _iPrioRXMain && _iPrioRXOff2 > _iPrioRXOff1)
                {
                    _destA = settingsIprx?.Element("dest_ip_tertiary")?.Value;
                    _portA = settingsIprx?.Element("dest_port_tertiary")?.Value;
                }
                else
                {
                    _destA = settingsIprx?.Element("dest_ip")?.Value;
                    _portA = settingsIprx?.Element("dest_port")?.Value;
                }

                // RX1 Main if default
                int.TryParse(settingsIprx?.Element("prio2")?.Value, out int _iPrioRXBMain);
                int.TryParse(settingsIprx?.Element("prio4")?.Value, out int _iPrioRXBOff1);
                int.TryParse(settingsIprx?.Element("prio6")?.Value, out int _iPrioRXBOff2);
                if (_iPrioRXBMain > _iPrioRXBOff1 && _iPrioRXBMain > _iPrioRXBOff2)
                {
                    _destB = settingsIprx?.Element("dest_ip_b")?.Value;
                    _portB = settingsIprx?.Element("dest_port_b")?.Value;
                }
                // RX1 Off 1
                else if (_iPrioRXBOff1 > _iPrioRXBMain && _iPrioRXBOff1 > _iPrioRXBOff2)
                {
                    _destB = settingsIprx?.Element("dest_ip_secondary_b")?.Value;
                    _portB = settingsIprx?.Element("dest_port_secondary_b")?.Value;
                }
                // RX1 Off Off 2
                else if (_iPrioRXBOff2 > _iPrioRXBMain && _iPrioRXBOff2 > _iPrioRXBOff1)
                {
                    _destB = settingsIprx?.Element("dest_ip_tertiary_b")?.Value;
                    _portB = settingsIprx?.Element("dest_port_tertiary_b")?.Value;
                }
                else
                {
                    _destB = settingsIprx?.Element("dest_ip_b")?.Value;
                    _portB = settingsIprx?.Element("dest_port_b")?.Value;
                }
            }
        }

        public class IPRXService
        {
            public int _sid;
            public string _name;
            public int _stype;
            public string _stypedescription;

            /// <summary>
            /// Each field is read on its own. A missing sid or dez attribute leaves that number at
            /// 0, and the type element supplies both the numeric code and the description text.
            /// </summary>
            public IPRXService(XElement statusChannelService)
            {
                Int32.TryParse(statusChannelService?.Attribute("sid")?.Value, out this._sid);
                _name = statusChannelService?.Element("name")?.Value;
                Int32.TryParse(statusChannelService?.Element("type")?.Attribute("dez")?.Value, out this._stype);
                _stypedescription = statusChannelService?.Element("type")?.Value;
            }
        }
    }
}
