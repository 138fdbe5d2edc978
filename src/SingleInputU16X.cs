/*
 * Combines one input channel's settings element with its status element into public fields, but
 * only when both carry the same num attribute; otherwise all fields keep their defaults.
 */
using System;
using System.Xml.Linq;

namespace EvsaRex
{
    public class SingleInputU16X
    {
        public int _num;            // *
        public string _on;          // *
        public bool _enabled;       // *
        public string _dvb;         // *
        public double _frequency;   // *
        public string _status;      // *

        public SingleInputU16X(XElement settingsChan, XElement statusChan)
        {
            if (settingsChan?.Attribute("num")?.Value == statusChan?.Attribute("num")?.Value)
            {
                // Settings
                Int32.TryParse(settingsChan?.Attribute("num")?.Value, out this._num);
                // Both fields compare against the exact text true, so values such as True or 1
                // read as off.
                _on = settingsChan?.Element("enable")?.Value == "true" ? "on" : "off";
                _enabled = settingsChan?.Element("enable")?.Value == "true";
                _dvb = settingsChan?.Element("system")?.Attribute("name")?.Value;
                Double.TryParse(settingsChan?.Element("frequency")?.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out this._frequency);
                // The parsed frequency is divided by 1000, so 474000 is stored as 474. An
                // unparsable value stays 0.
                _frequency = _frequency / 1000;

                // Status
                _status = statusChan?.Element("status")?.Value;
            }
        }
    }
}
