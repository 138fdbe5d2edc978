/*
 * Turns a device's settings and status XML trees into lists of output and input channel objects
 * that pair each settings channel with the status channel at the same position. ContentU125
 * selects the channel elements from both trees and hands each settings/status pair to
 * SingleOutputU125 or SingleInputIPRX. SingleOutputU125 copies selected values into public fields
 * once, at construction. Either list stays null unless both trees hold the same, nonzero number of
 * matching channels.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;

namespace EvsaRex
{
    public class ContentU125
    {
        XElement _settings;
        XElement _status;
        public List<SingleOutputU125> _fmOutputs;
        public List<SingleInputIPRX> _fmInputs;

        /// <summary>
        /// If either tree is null the constructor returns before anything is assigned, so
        /// _settings, _status, _fmOutputs and _fmInputs all stay null.
        /// </summary>
        public ContentU125(XElement settings, XElement status)
        {
            if (settings == null || status == null)
                return;

            _settings = settings != null ? settings.RemoveAllNamespaces() : null;
            _status = status != null ? status.RemoveAllNamespaces() : null;

            // Outputs ----------------
            IEnumerable<XElement> settOutputChannelsList = _settings?.XPathSelectElements("fm_service/channel");
            IEnumerable<XElement> statOutputChannelsList = _status?.XPathSelectElements("output/channel");
            // Channels are paired only by position: element i of the settings list goes with
            // element i of the status list. If the counts differ or either is zero, _fmOutputs
            // stays null rather than becoming an empty list.
            if (settOutputChannelsList.Count() > 0 && statOutputChannelsList.Count() > 0 && settOutputChannelsList.Count() == statOutputChannelsList.Count())
            {
                List<XElement> settOutputChannelsListList = settOutputChannelsList.ToList();
                List<XElement> statOutputChannelsListList = statOutputChannelsList.ToList();

                _fmOutputs = new List<SingleOutputU125>();
                for (int i = 0; i < settOutputChannelsListList.Count(); i++)
                {
                    XElement settCh = settOutputChannelsListList[i];
                    XElement statCh = statOutputChannelsListList[i];
                    SingleOutputU125 output = new SingleOutputU125(settCh, statCh);
                    _fmOutputs.Add(output);
                }
            }

            // Inputs ----------------
            IEnumerable<XElement> settInputChannelsList = _settings?.XPathSelectElements("ip_receive/ip_rx");
            IEnumerable<XElement> statInputChannelsList = _status?.XPathSelectElements("ip_rx/channel");
            // The inputs follow the same positional pairing rule, so a count mismatch or an empty
            // side leaves _fmInputs null.
            if (settInputChannelsList.Count() >  0 && statInputChannelsList.Count() > 0 && settInputChannelsList.Count() == statInputChannelsList.Count())
            {
                List<XElement> settInputChannelsListList = settInputChannelsList.ToList();
                List<XElement> statInputChannelsListList = statInputChannelsList.ToList();

                _fmInputs = new List<SingleInputIPRX>();
                for (int i = 0; i < settInputChannelsListList.Count(); i++)
                {
                    XElement settIprx = settInputChannelsListList[i];
                    XElement statIprx = statInputChannelsListList[i];
                    SingleInputIPRX input = new SingleInputIPRX(settIprx, statIprx);
                    _fmInputs.Add(input);
                }
            }
        }
    }


    public class SingleOutputU125
    {
        public int _num;
        public string _rfinput;                     // *
        public int _sid;                            // * 
        public string _name;                        // *
        public double _frequency;                   // *
        public string _enable;                      // *
        public string _status;                      // *

        public SingleOutputU125(XElement settCh, XElement statCh)
        {
            // The fields are filled only when both num attributes have the same text, and two
            // missing attributes also compare equal. On a mismatch every field keeps its default:
            // 0 for numbers and null for strings.
            if (settCh?.Attribute("num")?.Value == statCh?.Attribute("num")?.Value)
            {
                // Settings
                Int32.TryParse(settCh?.Attribute("num")?.Value, out this._num);

                _rfinput = settCh?.XPathSelectElement("service/source")?.Value;
                // If the sid text is missing or not an integer, TryParse leaves _sid at 0.
                Int32.TryParse(settCh?.XPathSelectElement("service/sid")?.Value, out this._sid);
                string serviceName = settCh?.XPathSelectElement("service/service_name")?.Value;
                _name = serviceName;
                // Everything from the last comma onward is dropped, so "Radio One,ABC" becomes
                // "Radio One". A name with no comma is kept whole.
                if (serviceName != null && serviceName.LastIndexOf(",") > -1)
                    _name = serviceName.Substring(0, serviceName.LastIndexOf(","));
                _enable = settCh?.XPathSelectElement("output/ena")?.Value;
                // The parse allows only digits and a decimal point in invariant culture, so "98.5"
                // gives 98.5. A sign, a thousands separator or surrounding whitespace makes the
                // parse fail, which leaves _frequency at 0.
                Double.TryParse(settCh?.XPathSelectElement("output/freq")?.Value, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out this._frequency);

                // Status
                _status = statCh?.Element("status")?.Value;
            }
        }
    }
}
