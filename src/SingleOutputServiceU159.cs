/*
 * Wraps one service entry from the actual output overview and reads every value from XML on each
 * access. The service element supplies id, name, provider, type, status and scrambling. Its
 * grandparent, the frequency entry that carries the service, supplies the frequency and the
 * transport stream and network ids.
 */
using System;
using System.Globalization;
using System.Xml.Linq;

namespace EvsaRex
{
    public class SingleOutputServiceU159
    {
        private XElement _listElemFreq;
        private XElement _listElemService;

        public string Num => _listElemFreq.Attribute("num").Value;
        public string IDFrequency => _listElemFreq.Element("id").Value;
        public double Frequency
        {
            get
            {
                Double.TryParse(_listElemFreq?.Element("rf_frequency")?.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out double f);
                // The stored frequency is divided by one million: 610000000 becomes 610, and a
                // missing value gives 0.
                return f / 1e6d;
            }
        }
        public int TSID
        {
            get
            {
                int.TryParse(_listElemFreq?.Element("ts_id")?.Value, out int f);
                return f;
            }
        }
        public int ONID
        {
            get
            {
                int.TryParse(_listElemFreq?.Element("on_id")?.Value, out int f);
                return f;
            }
        }
        public int SID
        {
            get
            {
                int.TryParse(_listElemService?.Element("id")?.Value, out int f);
                return f;
            }
        }
        /// <summary>
        /// Commas in the name become dots, which keeps the comma-separated ActualServiceString at
        /// eight fields.
        /// </summary>
        public string Name => _listElemService?.Element("name").Value?.Replace(",", ".");
        public string Provider => _listElemService?.Element("provider").Value;
        public string RunningStatus => _listElemService?.Element("running_status").Value;
        public string SType => _listElemService?.Element("type").Value;
        public string STypeDescription => _listElemService?.Element("type_description").Value;
        public string Scrambled
        {
            get
            {
                string x = _listElemService?.Element("ca_mode").Value;
                // Only the exact text "not scrambled" gives free; any other value, including a
                // missing one, gives scrambled.
                return x == "not scrambled" ? "free" : "scrambled";
            }
        }

        /// <summary>
        /// The invariant culture writes the frequency with a dot as the decimal separator, so it
        /// adds no extra comma.
        /// </summary>
        public string ActualServiceString => string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4},{5},{6},{7}",
                Name, Frequency, TSID, ONID, SID, SType, Scrambled, RunningStatus);

        public SingleOutputServiceU159(XElement listElement)
        {
            // The frequency entry sits two levels above the service element.
            _listElemFreq = listElement?.Parent?.Parent;
            _listElemService = listElement;
        }
    }
}
