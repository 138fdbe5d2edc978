/*
 * Builds input and output channel lists for a device from its settings and status XML, pairing
 * channels by their position in each tree. Inputs become SingleInputIPRX objects. Outputs become
 * SingleOutputU158 wrappers that keep both channel elements and read their values from the XML on
 * each property access. A null tree does not stop construction; the matching list stays null
 * instead.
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
    public class ContentU158
    {
        XElement _settings;
        XElement _status;
        public List<SingleInputIPRX> _inputs;
        public List<SingleOutputU158> _outputs;

        public ContentU158(XElement settings, XElement status)
        {

            _settings = settings != null ? settings.RemoveAllNamespaces() : null;
            _status = status != null ? status.RemoveAllNamespaces() : null;

            // Inputs ----------------
            IEnumerable<XElement> settInputChannelsList = _settings?.XPathSelectElements("ip_receive/ip_rx");
            IEnumerable<XElement> statInputChannelsList = _status?.XPathSelectElements("ip_rx/channel");
            // The null-conditional counts let a null tree skip this block, which leaves _inputs
            // null. Otherwise the rule matches the outputs: counts must be equal and nonzero.
            if (settInputChannelsList?.Count() > 0 && statInputChannelsList?.Count() > 0 && settInputChannelsList.Count() == statInputChannelsList.Count())
            {
                List<XElement> settInputChannelsListList = settInputChannelsList.ToList();
                List<XElement> statInputChannelsListList = statInputChannelsList.ToList();

                _inputs = new List<SingleInputIPRX>();
                for (int i = 0; i < settInputChannelsListList.Count(); i++)
                {
                    XElement settIprx = settInputChannelsListList[i];
                    XElement statIprx = statInputChannelsListList[i];
                    SingleInputIPRX input = new SingleInputIPRX(settIprx, statIprx);
                    _inputs.Add(input);
                }
            }

            // Outputs ----------------
            IEnumerable<XElement> settOutputChannelsList = _settings?.XPathSelectElements("qam_service/channel");
            IEnumerable<XElement> statOutputChannelsList = _status?.XPathSelectElements("output/channel");
            // Here two empty lists pass the check and give an empty _outputs list. If the settings
            // tree is null, the nullable count compares unequal to the status count, so the block
            // is skipped.
            if (statOutputChannelsList != null && statOutputChannelsList.Count() == settOutputChannelsList?.Count())
            {
                List<XElement> settOutputChannelsListList = settOutputChannelsList.ToList();
                List<XElement> statOutputChannelsListList = statOutputChannelsList.ToList();

                int i = 0;

                _outputs = new List<SingleOutputU158>();
                // The captured i moves through the status list in step with ForEach, so each
                // settings channel is paired with the status channel at the same index. The
                // equal-count check keeps that index in range.
                settOutputChannelsListList.ForEach(chsett =>
                {
                    XElement chstat = statOutputChannelsListList[i++];
                    SingleOutputU158 output = new SingleOutputU158(chsett, chstat);
                    _outputs.Add(output);
                });
            }
        }
    }

    public class SingleOutputU158
    {
        XElement _chsett;
        XElement _chstat;

        /// <summary>
        /// None of these properties caches a value, so each read queries the stored elements again.
        /// </summary>
        public string Num => _chstat?.Attribute("num").Value;
        /// <summary>
        /// Text after the last comma is moved to the front, and the earlier part goes into
        /// parentheses. For example, "ABC,Radio One" becomes "Radio One (ABC)", and text without a
        /// comma is returned unchanged.
        /// </summary>
        public string Alias { get { string all = _chstat?.Element("alias")?.Value; int idx = all?.LastIndexOf(",") ?? -1; return idx > -1 ? all.Substring(idx + 1).Trim() + " (" + all.Substring(0, idx) + ")" : all; } }
        public string Status => _chstat?.Element("status").Value;
        public string TSID => _chstat?.Element("tsid").Value;
        public string ONID => _chstat?.Element("onid").Value;
        public string Enabled => _chsett?.XPathSelectElement("output/rf_on").Value;
        /// <summary>
        /// If the parse fails, the value is 0.
        /// </summary>
        public double Frequency { get { Double.TryParse(_chsett?.XPathSelectElement("output/carrier_frequency").Value, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double frequency); return frequency; } }
        /// <summary>
        /// The parsed value is multiplied by 1000 and truncated to an int, so "6.875" becomes 6875.
        /// A failed parse gives 0.
        /// </summary>
        public int Symbolrate { get { Double.TryParse(_chsett?.XPathSelectElement("parameter/symbol_rate").Value, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double symbol); return (int)(symbol * 1000); } }
        public string Modulation => _chsett?.XPathSelectElement("parameter/qam_order").Value;

        public SingleOutputU158(XElement chSett, XElement chStat)
        {
            _chsett = chSett;
            _chstat = chStat;
        }
    }
}
