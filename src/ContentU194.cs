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
            IEnumerable<XElement> xElements = _settings?.XPathSelectElements("ip_receive/ip_rx");
            IEnumerable<XElement> statinputsettings = _status?.XPathSelectElements("ip_rx/channel");
            if (xElements?.Count() > 0 && statinputsettings?.Count() > 0 && xElements.Count() == statinputsettings.Count())
            {
                // inputs for labelprint
                List<XElement> xnodes = xElements.ToList();
                List<XElement> statusnodes = statinputsettings.ToList();
                _inputs = new List<SingleInputIPRX>();
                for (int j = 0; j < xnodes.Count(); j++)
                {
                    XElement inputelem = xnodes[j];
                    XElement statinputsett = statusnodes[j];

                    SingleInputIPRX sipr = new SingleInputIPRX(inputelem, statinputsett);
                    _inputs.Add(sipr);
                }
            }
            #endregion
            #region outputs

            _outputs = _outputs ?? new List<SingleOutputStreamer>();

            List<XElement> settingsIpTx = _settings?.XPathSelectElements("ip_transmit/ip_tx")?.ToList();

            for (int i = 0; i < settingsIpTx?.Count; i++)
            {
                XElement txxelm = settingsIpTx[i];
                string num = txxelm.Attribute("num").Value;
                string statchannnelslk = "ip_tx/channel" + "[@num = '" + num + "']";
                XElement statrxsingelchannel = _status?.XPathSelectElement(statchannnelslk);
                if (i < _inputs?.Count || statrxsingelchannel != null)
                {
                    SingleOutputStreamer ipTxElem = new SingleOutputStreamer(txxelm, statrxsingelchannel);
                    _outputs.Add(ipTxElem);
                }
            }


            #endregion
        }


    }

}
