/*
 * Builds the RF output list for supported modulator models. The constructor maps the device name
 * to a pair of XPaths for settings and status channels plus an RFStandard label, and
 * CalculateOutputs pairs the selected elements by position into SingleOutputRF objects. For the
 * U159 family, the outputs are then enriched: TSID, ONID and alias are looked up by each output's
 * TSNO in the status actual-output overview and in the settings ts_mux output list. SingleOutputRF
 * copes with several XML layouts by trying alternative element paths in turn, and it normalises
 * modulation, standard, alias and rates.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

namespace EvsaRex
{
    public class OutputRF
    {
        /// <summary>
        /// Results of RemoveAllNamespaces. The device name is read from these, while
        /// CalculateOutputs and the U159 lookups receive the constructor arguments exactly as they
        /// were passed.
        /// </summary>
        public XElement settingsXml;
        public XElement statusXml;
        public List<SingleOutputRF> Outputs { get; }
        /// <summary>
        /// Filled only for the U159 family; each entry is keyed by the output id that is compared
        /// with SingleOutputRF.TSNO.
        /// </summary>
        private List<(string tsno, int tsid, int onid)> actualoutputs;
        private List<(string tsno, string alias)> tsMuxes;
        /// <summary>
        /// Set only when the settings and status channel counts differ.
        /// </summary>
        public string _errormessage;
        /// <summary>
        /// Null for unsupported models and when either argument is null.
        /// </summary>
        public string RFStandard { get; }

        public OutputRF(XElement settingsxml, XElement statusxml)
        {
            // Returning early leaves Outputs and RFStandard null.
            if (settingsxml == null || statusxml == null)
            {
                return;
            }
            settingsXml = settingsxml.RemoveAllNamespaces();
            statusXml = statusxml.RemoveAllNamespaces();

            string deviceName = settingsXml.Element("name")?.Value;
            if (deviceName == null)
            {
                Console.WriteLine("No device name found.");
                return;
            }

            switch (deviceName)
            {
                case "U116":
                case "U118":
                case "U208":
                    Console.WriteLine("PAL device found [" + deviceName + "].");
                    var xpathsett = "tv_rf/rf";
                    var xpathstat = "output/channel";
                    Outputs = CalculateOutputs(xpathsett, xpathstat, settingsxml, statusxml);
                    RFStandard = "PAL";
                    break;
                case "U124":
                case "U125":
                    Console.WriteLine("FM device found [" + deviceName + "].");
                    xpathsett = "fm_service/channel";
                    xpathstat = "output/channel";
                    Outputs = CalculateOutputs(xpathsett, xpathstat, settingsxml, statusxml);
                    RFStandard = "FM";
                    break;
                case "U158":
                case "U154":
                    Console.WriteLine("QAM device found [" + deviceName + "].");
                    xpathsett = "qam_service/channel";
                    xpathstat = "output/channel";
                    Outputs = CalculateOutputs(xpathsett, xpathstat, settingsxml, statusxml);
                    RFStandard = "DVB-C";
                    break;
                case "U174":
                    Console.WriteLine("COFDM device found [" + deviceName + "].");
                    xpathsett = "cofdm_service/channel";
                    xpathstat = "output/channel";
                    Outputs = CalculateOutputs(xpathsett, xpathstat, settingsxml, statusxml);
                    RFStandard = "DVB-T";
                    break;
                case "U159":
                case "U159-D":
                case "U159-S":
                case "U159-B":
                case "U159-T":
                    Console.WriteLine("QAM device found [" + deviceName + "].");
                    RFStandard = "DVB-C";
                    xpathsett = "rf_data/rf_channel_list/chan";
                    xpathstat = "output/channel_list/channel";
                    Outputs = CalculateOutputs(xpathsett, xpathstat, settingsxml, statusxml);
                    // RFStandard is already set at this point, so it stays DVB-C even when no
                    // outputs were built.
                    if (Outputs == null)
                    {
                        return;
                    }
                    actualoutputs = new List<(string tsno, int tsid, int onid)>();
                    foreach (var ts in statusxml?.XPathSelectElements("actual_output_overview/outputs/list"))
                    {
                        string id = ts?.Element("id")?.Value;
                        // A missing or non-numeric ts_id or on_id leaves the out value at 0.
                        int.TryParse(ts?.Element("ts_id")?.Value, out int ts_id);
                        int.TryParse(ts?.Element("on_id")?.Value, out int on_id);

                        actualoutputs.Add((id, ts_id, on_id));
                    }
                    tsMuxes = new List<(string tsno, string alias)>();
                    foreach (var mux in settingsxml?.XPathSelectElements("ts_mux/output_list/output"))
                    {
                        var id = mux?.Element("id")?.Value;
                        var alias = mux?.Element("alias")?.Value;

                        tsMuxes.Add((id, alias));
                    }
                    foreach (SingleOutputRF output in Outputs)
                    {
                        // On a list of value tuples, Find returns the default tuple (null, 0, 0)
                        // when nothing matches. An output without an overview entry therefore ends
                        // with TSID and ONID of 0, replacing the values parsed from its status
                        // channel. When ids are duplicated, the first entry wins.
                        var actualoutput = actualoutputs.Find(ts => ts.tsno == output.TSNO);
                        // A mux with no match gives a null alias, and the ?? below then keeps the
                        // alias that SingleOutputRF built.
                        string muxAlias = tsMuxes.Find(mux => mux.tsno == output.TSNO).alias;

                        output.TSID = actualoutput.tsid;
                        output.ONID = actualoutput.onid;
                        output.Alias = muxAlias ?? output.Alias;
                    }

                    break;
                default:
                    Console.WriteLine("Device not supported (no RF output) [" + deviceName + "].");
                    return;
            }
        }

        private List<SingleOutputRF> CalculateOutputs(string xpathforsettings, string xpathforstatus, XElement settingsxml, XElement statusxml)
        {
            IEnumerable<XElement> settingsoutput = settingsxml?.XPathSelectElements(xpathforsettings);
            IEnumerable<XElement> statusoutput = statusxml?.XPathSelectElements(xpathforstatus);

            // If either side is present but empty, the method logs and returns null.
            if ((settingsoutput != null && settingsoutput.Count() == 0) || (statusoutput != null && statusoutput.Count() == 0))
            {
                Console.WriteLine("No output elements found.");
                return null;
            }
            // Pairing is by position, so the counts must agree: 4 settings channels against 3
            // status channels returns null and records _errormessage.
            if (settingsoutput.Count() != statusoutput.Count())
            {
                _errormessage = "Dismatch of output elements in settings.xml and status.xml.";
                Console.WriteLine(_errormessage);
                return null;
            }

            List<SingleOutputRF> outputs = new List<SingleOutputRF>();
            int i = 0;
            foreach (var chSett in settingsoutput)
            {
                // ElementAt(i) takes the status element at the same position as the current
                // settings element.
                var singleOutput = new SingleOutputRF(chSett, statusoutput.ElementAt(i));
                outputs.Add(singleOutput);
                i++;
            }
            Console.WriteLine($"Number of RF outputs: {outputs.Count}");
            return outputs;
        }

        /// <summary>
        /// Normalises one RF channel from differing device layouts: each property tries several
        /// element paths in order and keeps the first one found.
        /// </summary>
        public class SingleOutputRF
        {
            /// <summary>
            /// NumberStyles.Number with the invariant culture accepts surrounding whitespace, a
            /// sign, a period as decimal point and commas as thousands separators, so "1,234.5"
            /// parses as 1234.5. Field initialisers run before the constructor body, which relies
            /// on them.
            /// </summary>
            private NumberStyles styles = NumberStyles.Number;
            private CultureInfo cultureInfo = CultureInfo.InvariantCulture;

            public int NumRF { get; } = 0;
            public string Enabled { get; }
            public string Status { get; }
            public string Alias { get; set; }
            public double Frequency { get; } = 0;
            public string Standard { get; }
            public string Modulation { get; }
            public string QamOrder { get; }
            public int SymbolRate { get; }
            public int TSID { get; set; } = 0;
            public int ONID { get; set; } = 0;
            public int SID { get; } = 0;
            public string TSNO { get; }

            public SingleOutputRF(XElement chElemSett, XElement chElemStat)
            {
                if (int.TryParse(chElemSett?.Attribute("num")?.Value, out int num))
                {
                    NumRF = num;
                }
                // Enabled falls back from output/rf_on to rf_on to output/ena and uses the raw
                // text of the first that exists.
                Enabled = chElemSett?.XPathSelectElement("output/rf_on")?.Value ?? chElemSett?.XPathSelectElement("rf_on")?.Value;
                Enabled = Enabled ?? chElemSett?.XPathSelectElement("output/ena")?.Value;

                string enabled = chElemSett?.Element("enabled")?.Value;
                // Only the literals true and false are mapped to on and off; any other value
                // leaves Enabled null.
                if (Enabled == null && (enabled == "true" || enabled == "false"))
                {
                    Enabled = enabled == "true" ? "on" : "off";
                }

                Status = chElemStat?.Element("status")?.Value;

                string alias = chElemStat?.Element("alias")?.Value ?? chElemStat?.Element("service_name")?.Value;
                // Falls back from the status alias to the status service_name, then to the
                // settings service/service_name, and finally to an empty string. Alias is
                // therefore never null when the switch below splits or searches it.
                Alias = alias ?? chElemSett?.XPathSelectElement("service/service_name")?.Value ?? "";

                // Frequency takes the first of these sources that parses, in order, and stays 0
                // when none does.
                if (double.TryParse(chElemSett?.XPathSelectElement("output/carrier_frequency")?.Value, styles, cultureInfo, out double f))
                {
                    Frequency = f;
                }
                else if (double.TryParse(chElemSett?.Element("picture_carrier_frequency")?.Value, styles, cultureInfo, out f))
                {
                    Frequency = f;
                }
                else if (double.TryParse(chElemSett?.XPathSelectElement("output/freq")?.Value, styles, cultureInfo, out f))
                {
                    Frequency = f;
                }
                else if (double.TryParse(chElemSett?.XPathSelectElement("output/carrier_frequency")?.Value, styles, cultureInfo, out f))
                {
                    Frequency = f;
                }
                else if (double.TryParse(chElemStat?.Element("frequency")?.Value, styles, cultureInfo, out f))
                {
                    Frequency = f;
                }

                Modulation = chElemStat?.Element("modulation")?.Value;
                // Any modulation text containing QAM, such as "QAM256", becomes DVB-C before the
                // switch; the check is case-sensitive.
                if (Modulation != null && Modulation.Contains("QAM"))
                {
                    Modulation = "DVB-C";
                }
                switch (Modulation)
                {
                    case null:
                        Console.WriteLine("Modulation calculated as null.");
                        break;
                    case "COFDM":

                        Standard = chElemSett?.XPathSelectElement("parameter/standard")?.Value;
                        // An alias with exactly one comma is reordered, so "ch5,News" becomes
                        // "News (ch5)". An alias with no comma or with several commas is left
                        // unchanged.
                        string[] temp1 = Alias?.Split(',');
                        if (temp1.Length == 2)
                        {
                            Alias = temp1[1] + " (" + temp1[0] + ")";
                        }
                        break;
                    case "DVB-C":
                        string standard = chElemSett?.XPathSelectElement("parameter/standard")?.Value;
                        // Only the value "0" gives plain DVB-C; any other value, or a missing
                        // standard, gives DVB-C(x).
                        Standard = standard == "0" ? "DVB-C" : "DVB-C(x)";

                        // A ts_no element forces plain DVB-C, whatever parameter/standard says.
                        if (chElemSett?.Element("ts_no") != null)
                            Standard = "DVB-C";

                        string[] temp2 = Alias?.Split(',');
                        if (temp2.Length == 2)
                        {
                            Alias = temp2[1] + " (" + temp2[0] + ")";
                        }
                        break;
                    case "FM":
                        Standard = "FM";
                        // Text after the last comma is dropped, so "Radio One,88.1" becomes "Radio
                        // One". A comma at position 0, or no comma at all, leaves Alias as it is.
                        int index = Alias.LastIndexOf(",");
                        if (index > 0)
                        {
                            Alias = Alias.Substring(0, index);
                        }
                        break;
                    default:
                        // NTSC is checked second, so text containing both gives NTSC, and text
                        // containing neither leaves Standard null.
                        if (Modulation.Contains("PAL"))
                        {
                            Standard = "PAL";
                        }
                        if (Modulation.Contains("NTSC"))
                        {
                            Standard = "NTSC";
                        }
                        int index2 = Alias.LastIndexOf(",");
                        if (index2 > 0)
                        {
                            Alias = Alias.Substring(0, index2);
                        }
                        break;
                }

                QamOrder = chElemSett?.XPathSelectElement("parameter/qam_order")?.Value;
                // QamOrder falls back from qam_order to carrier_order to bits_per_symbol.
                QamOrder = QamOrder ?? chElemSett?.XPathSelectElement("parameter/carrier_order")?.Value;
                QamOrder = QamOrder ?? chElemSett?.Element("bits_per_symbol")?.Value;
                if (QamOrder != null)
                {
                    // Removes the QAM text, so "QAM256" becomes "256".
                    QamOrder = QamOrder.Replace("QAM", "");
                }
                // Both paths give the same scale. A parameter/symbol_rate of "6.875" becomes 6875,
                // with the cast truncating any fraction. When that result is 0, a symbol_rate
                // element of "6875000" is integer-divided to 6875.
                SymbolRate = double.TryParse(chElemSett?.XPathSelectElement("parameter/symbol_rate")?.Value, styles, cultureInfo, out double sr) ? (int)(sr * 1000) : 0;
                if (SymbolRate == 0)
                {
                    SymbolRate = int.TryParse(chElemSett?.Element("symbol_rate")?.Value, out int s) ? s / 1000 : 0;
                }

                // For the U159 family, the OutputRF constructor later overwrites TSID and ONID
                // with values from the output overview.
                TSID = int.TryParse(chElemStat?.Element("tsid")?.Value, out int tsid) ? tsid : 0;
                ONID = int.TryParse(chElemStat?.Element("onid")?.Value, out int onid) ? onid : 0;
                SID = int.TryParse(chElemStat?.Element("sid")?.Value, out int sid) ? sid : 0;
                // TSNO is the key that the U159 enrichment uses to find overview and mux entries.
                TSNO = chElemSett?.Element("ts_no")?.Value;
            }
        }
    }
}
