/*
 * Joins one RF output channel from the status tree with its channel entry from the settings tree.
 * Both values are read as properties on each access. Enable state, RF output, modulation, status,
 * frequency and usage come from status, while the transport stream number and symbol rate come
 * from settings.
 */
using System;
using System.Globalization;
using System.Xml.Linq;

namespace EvsaRex
{
    public class SingleOutputU159
    {
        public readonly XElement _channel;
        public readonly XElement _chan;

        public string Num => _channel?.Attribute("num")?.Value;

        public string RFon
        {
            get
            {
                string oEna = _channel?.Element("enabled")?.Value;
                // Only "1" counts as on; a missing value or any other text gives off.
                if (oEna == "1")
                    return "on";
                else
                    return "off";
            }
        }
        public string RFGlobal => _channel?.Element("rf_output")?.Value;
        public string ID => _channel?.Element("id")?.Value;
        public string TSno => _chan?.Element("ts_no")?.Value;
        /// <summary>
        /// The "QAM" text is removed, so "QAM256" becomes "256".
        /// </summary>
        public string Modulation => _channel?.Element("modulation")?.Value.Replace("QAM", "");
        public string Status => _channel?.Element("status")?.Value;
        public double Frequency
        {
            get
            {
                Double.TryParse(_channel?.Element("frequency")?.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out double f);
                return f;
            }
        }
        public int Usage
        {
            get
            {
                int.TryParse(_channel?.Element("usage")?.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out int f);
                return f;
            }
        }
        public int Symbolrate
        {
            get
            {
                int.TryParse(_chan?.Element("symbol_rate")?.Value, out int f);
                // Integer division by 1000 drops the remainder: 6900000 becomes 6900, and a
                // missing value gives 0.
                return f / 1000;
            }
        }

        /// <summary>
        /// No culture is passed here, so Frequency is formatted with the current culture, unlike
        /// the invariant parsing above.
        /// </summary>
        public string SingleRFString => string.Format("{0},{1},{2},{3},{4},{5},{6},{7}",
                Num, RFGlobal, RFon, Status, Frequency, Modulation, Symbolrate, Usage);

        public SingleOutputU159(XElement channelfromstatus, XElement chanfromsettings)
        {
            _channel = channelfromstatus;
            _chan = chanfromsettings;
        }


    }
}
