/*
 * Builds lists of input and output channel objects from a settings XML tree and a status XML tree,
 * after stripping namespaces from both. Inputs pair settings and status nodes by position. Outputs
 * pair each transmit setting with the status channel that has the same num attribute.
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
    public class ContentU194
    {

        private XElement _settings;
        private XElement _status;
        public List<SingleInputIPRX> _inputs;
        public List<SingleOutputStreamer> _outputs;

        public ContentU194(XElement settings, XElement status)
        {
            _settings = settings?.RemoveAllNamespaces();
            _status = status?.RemoveAllNamespaces();

            #region inputs
            IEnumerable<XElement> settingsinputs = _settings?.XPathSelectElements("ip_receive/ip_rx");
            IEnumerable<XElement> statusinputs = _status?.XPathSelectElements("ip_rx/channel");
            // Nodes are paired by index, so the two counts must match and be nonzero. With 3
            // settings inputs and 2 status channels, _inputs stays null.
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

            _outputs = _outputs ?? new List<SingleOutputStreamer>();

            List<XElement> settingsIpTx = _settings?.XPathSelectElements("ip_transmit/ip_tx")?.ToList();

            for (int i = 0; i < settingsIpTx?.Count; i++)
            {
                XElement iptx = settingsIpTx[i];
                string num = iptx.Attribute("num").Value;
                string statXPath = "ip_tx/channel" + "[@num = '" + num + "']";
                XElement statChannel = _status?.XPathSelectElement(statXPath);
                // If _inputs is null, the index test is false, so only outputs with a matching
                // status channel are kept. With 2 inputs and no status, outputs 0 and 1 are still
                // added with a null channel.
                if (i < _inputs?.Count || statChannel != null)
                {
                    SingleOutputStreamer ipTxElem = new SingleOutputStreamer(iptx, statChannel);
                    _outputs.Add(ipTxElem);
                }
            }


            #endregion
        }


    }

}
