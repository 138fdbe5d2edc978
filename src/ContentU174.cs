/*
 * Builds two lists from a device's settings and status XML: receive inputs from ip_receive/ip_rx
 * paired with ip_rx/channel, and COFDM outputs from cofdm_service/channel paired with
 * output/channel. Pairing is purely by position, so the nth settings element goes with the nth
 * status element, and each pair is handed to a per-item constructor. The inputs list is created
 * only when both of its sequences are non-empty and equal in length. The outputs list needs a
 * status sequence and equal counts, and is otherwise left null.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

namespace EvsaRex
{
    public class ContentU174
    {
        /// <summary>
        /// Null unless both ip_rx sequences are non-empty and of equal length.
        /// </summary>
        public List<SingleInputIPRX> _inputs;
        /// <summary>
        /// Null when the two channel counts differ; an empty list when both sides have zero
        /// channels.
        /// </summary>
        public List<SingleOutputU174> _outputs;

        public ContentU174(XElement settings, XElement status)
        {
            IEnumerable<XElement> inIprxElements = settings?.XPathSelectElements("ip_receive/ip_rx");
            IEnumerable<XElement> stIprxElements = status?.XPathSelectElements("ip_rx/channel");
            // Counts must agree because elements are paired by index below; 3 settings entries
            // against 2 status entries skips inputs entirely rather than pairing some of them.
            if (inIprxElements.Count() > 0 && stIprxElements.Count() > 0 && inIprxElements.Count() == stIprxElements.Count())
            {
                List<XElement> inIprx = inIprxElements.ToList();
                List<XElement> stIprx = stIprxElements.ToList();

                _inputs = new List<SingleInputIPRX>();

                for (int i=0;i<= inIprx.Count() - 1;i++)
                {
                    var iprxinput = inIprx[i];
                    var iprxstatus = stIprx[i];
                    var singleinput = new SingleInputIPRX(iprxinput, iprxstatus);
                    _inputs.Add(singleinput);
                }
            }
            IEnumerable<XElement> inOutputChannels = settings?.XPathSelectElements("cofdm_service/channel");
            IEnumerable<XElement> stOutputChannels = status?.XPathSelectElements("output/channel");
            if (stOutputChannels != null && stOutputChannels.Count() == inOutputChannels.Count())
            {
                List<XElement> inputChannelsList = inOutputChannels.ToList();
                List<XElement> statOutputChannelsList = stOutputChannels.ToList();

                int i = 0;
                
                _outputs = new List<SingleOutputU174>();

                // The counter i walks the status list in step with ForEach, so the nth settings
                // channel is paired with the nth status channel.
                inputChannelsList.ForEach((chsett) => 
                {
                    XElement chstat = statOutputChannelsList[i];
                    var single = new SingleOutputU174(chsett, chstat);
                    _outputs.Add(single);
                    i++;
                });
            }
        }

        /// <summary>
        /// Flattens one COFDM output channel: configuration values come from the settings channel,
        /// and live values (status, TSID, ONID, alias, modulation) come from the status channel.
        /// </summary>
        public class SingleOutputU174
        {
            public int Num { get; }
            public string Enabled { get; }
            public string Status { get; }
            public int TSID { get; } = 0;
            public int ONID { get; } = 0;
            public string Name { get; }
            public string Standard { get; }
            public string Modulation { get; }
            public string Order { get; }
            public string Mode { get; }
            public double Frequency { get; }

            public SingleOutputU174(XElement chsett, XElement chstat)
            {
                // A missing or non-numeric num attribute gives 0.
                if (int.TryParse(chsett?.Attribute("num")?.Value, out int num))
                {
                    Num = num;
                }
                else
                {
                    Num = 0;
                }
                // Enabled is the raw rf_on text and is not mapped to on or off.
                Enabled = chsett?.XPathSelectElement("output/rf_on")?.Value;
                Status = chstat?.Element("status")?.Value;

                // TSID and ONID keep their default of 0 when the element is absent or does not
                // parse.
                if (int.TryParse(chstat?.Element("tsid")?.Value, out int tsid))
                {
                    TSID = tsid;
                }
                if (int.TryParse(chstat?.Element("onid")?.Value, out int onid))
                {
                    ONID = onid;
                }
                Name = chstat?.Element("alias")?.Value;
                Standard = chsett?.XPathSelectElement("parameter/standard")?.Value;
                Modulation = chstat?.Element("modulation")?.Value;
                Order = chsett?.XPathSelectElement("parameter/carrier_order")?.Value;
                Mode = chsett?.XPathSelectElement("parameter/mode")?.Value;
                // AllowDecimalPoint on its own rejects signs, surrounding whitespace and thousands
                // separators, so "474.5" gives 474.5 while " 474" or "1,474" give 0.
                Frequency = double.TryParse(chsett?.XPathSelectElement("output/carrier_frequency")?.Value, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double ff) ? ff : 0;
            }
        }

    }
}
