/*
 * Copies one IP receiver's settings and status into public string fields once, at construction.
 * Settings supply identity, address, port, source, alias and state, while status supplies only the
 * MPTS and RTP flags. When either element is null, nothing is read and every field stays null.
 */
using System.Xml.Linq;

namespace EvsaRex
{
    public class SingleInputU159
    {
        public XElement _iprxSett;
        public XElement _iprxStat;

        public string _num;
        public string _dataport;
        public string _alias;
        public string _id;
        public string _destination;
        public string _port;
        public string _source;
        public string _state;
        public string _mpts;
        public string _rtp;
        public int _pcr;
        public string _usedintsname;
        public string _usedinrf;

        public SingleInputU159(XElement iprxSettings, XElement iprxStatus)
        {
            if (iprxSettings == null ||
                iprxStatus == null)
                return;

            _iprxSett = iprxSettings;
            _iprxStat = iprxStatus;
            Process();
        }

        private void Process()
        {
            _num = _iprxSett.Attribute("num").Value;
            // The data port is the num of the parent interface element, turned into a letter: 1 to
            // 4 become A to D, and any other value is kept as it is.
            _dataport = _iprxSett.Parent.Attribute("num").Value;
            switch (_dataport)
            {
                case "1":
                    _dataport = "A";
                    break;
                case "2":
                    _dataport = "B";
                    break;
                case "3":
                    _dataport = "C";
                    break;
                case "4":
                    _dataport = "D";
                    break;
            }
            _alias = _iprxSett.Element("alias").Value;
            _id = _iprxSett.Element("id").Value;
            _destination = _iprxSett.Element("destination").Value;
            _port = _iprxSett.Element("port").Value;
            _source = _iprxSett.Element("source").Value;
            _state = _iprxSett.Element("state").Value;
            // Only "1" selects MPTS or RTP; any other text gives SPTS or UDP.
            _mpts = (_iprxStat.Element("mpts").Value == "1") ? "MPTS" : "SPTS";
            _rtp = (_iprxStat.Element("rtp").Value == "1") ? "RTP" : "UDP";

        }
    }
}
