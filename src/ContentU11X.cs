/*
 * Turns the settings and status XML of a U11X device into lists of paired inputs and outputs. The
 * constructor passes both documents through RemoveAllNamespaces. It then pairs ip_receive/ip_rx
 * settings with ip_rx/channel status, and tv_rf/rf settings with output/channel status, by
 * position. Each list is created only when its status side is present and the counts are equal.
 * Otherwise the field stays null. SingleOutputU11X reads its values from the paired elements on
 * each property access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;
using static EvsaRex.XmlExtensions;

namespace EvsaRex
{
    public class ContentU11X
    {
        private XElement _settings;
        private XElement _status;

        public List<SingleInputIPRX> _inputs;
        public List<SingleOutputU11X> _outputs;

        public ContentU11X(XElement settings, XElement status)
        {
            // The unprefixed XPath paths below match only elements in no namespace, which is why
            // both documents go through RemoveAllNamespaces first.
            _settings = settings?.RemoveAllNamespaces();
            _status = status?.RemoveAllNamespaces();

            #region inputs
            IEnumerable<XElement> settingsinputs = _settings?.XPathSelectElements("ip_receive/ip_rx");
            IEnumerable<XElement> statusinputs = _status?.XPathSelectElements("ip_rx/channel");
            // Needs at least one input on each side and equal counts, so 4 settings and 3 status
            // entries leave _inputs null.
            if (settingsinputs?.Count() > 0 && statusinputs?.Count() > 0 && settingsinputs.Count() == statusinputs.Count())
            {
                // inputs for labelprint
                List<XElement> settingsnodes = settingsinputs.ToList();
                List<XElement> statusnodes = statusinputs.ToList();
                _inputs = new List<SingleInputIPRX>();
                for (int j = 0; j < settingsnodes.Count(); j++)
                {
                    XElement inputelem = settingsnodes[j];
                    XElement statusinput = statusnodes[j];

                    SingleInputIPRX singleinput = new SingleInputIPRX(inputelem, statusinput);
                    _inputs.Add(singleinput);
                }
            }
            #endregion
            #region outputs
            IEnumerable<XElement> outputchannels = _settings?.XPathSelectElements("tv_rf/rf");
            IEnumerable<XElement> statOutputChannels = _status?.XPathSelectElements("output/channel");


            List<SingleOutputU11X> singleoutputs = new List<SingleOutputU11X>();

            // When the settings are null, Count() gives a null int?, which never equals an int, so
            // _outputs stays null. Two empty lists give an empty _outputs.
            if (statOutputChannels != null && statOutputChannels.Count() == outputchannels?.Count())
            {
                List<XElement> chsettingsnodes = outputchannels.ToList();
                var statOutputChannelsList = statOutputChannels.ToList();
                int i = 0;
                _outputs = new List<SingleOutputU11X>();
                chsettingsnodes.ForEach(chsett =>
                {
                    // i steps through the status list in step with ForEach over the settings, so
                    // element k of one list is paired with element k of the other.
                    var chstat = statOutputChannelsList[i];
                    var item = new SingleOutputU11X(chsett, chstat);

                    _outputs.Add(item);
                    i++;
                });
            }
            #endregion

        }



    }

    public class SingleOutputU11X
    {
        private XElement _chsett;
        private XElement _chstat;

        /// <summary>
        /// These properties take .Value directly, so they expect the child element or attribute to
        /// exist. Only a null status element yields null.
        /// </summary>
        public string Num => _chstat?.Attribute("num").Value;
        public string Status => _chstat?.Element("status").Value;
        public string SID => _chstat?.Element("sid").Value;
        public string ServiceName
        {
            get
            {
                string name = _chstat?.Element("service_name").Value;
                int commapos = name.LastIndexOf(",");
                // Cuts at the last comma only when it is not the first character, so
                // "Sport,Provider" becomes "Sport", while ",X" is kept as it is.
                if (commapos > 0)
                {
                    name = name.Substring(0, commapos);
                }
                return name;
            }
        }
        public string Enabled => _chsett?.XPathSelectElement("rf_on").Value;
        public double Frequency
        {
            get
            {
                string freqstr = _chsett?.XPathSelectElement("picture_carrier_frequency").Value;
                // TryParse leaves result at 0 when the text is missing or not a plain decimal, so
                // 0 means no value. The frequency is returned unscaled.
                double.TryParse(freqstr, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out double result);
                return result;
            }
        }
        public string Modulation => _chstat?.XPathSelectElement("modulation").Value;

        public SingleOutputU11X(XElement chSett, XElement chStat)
        {
            _chsett = chSett;
            _chstat = chStat;
        }
    }
}
