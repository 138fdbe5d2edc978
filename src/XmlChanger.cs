/*
 * Holds a loaded device settings XML as two trees: an untouched original, and a deep copy that
 * receives every edit. UploadSettingsXml must run first, because it fills xDocOriginal, detects
 * deviceType and makes the copy. ChangeThresholds rebuilds the copy from the original before it
 * writes, which discards any earlier renumbering, so call it before RenumberingSPTS.
 * RenumberingSPTS writes consecutive multicast addresses from MakeIpAddresses, plus one port, into
 * the transmit entries. Load and save errors appear in message boxes, while address and port
 * errors are left in logMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;

namespace EvsaRex
{
    public class XmlChanger
    {
        // xml object
        public XDocument xDocOriginal;
        /// <summary>
        /// Deep copy of xDocOriginal that all edits go to and that SaveManipulatedXml writes; it
        /// stays null until the first successful load.
        /// </summary>
        public XDocument xDocManipulated;
        /// <summary>
        /// Set at load time by DeviceType: null when the root is not settings, the model id when it
        /// is recognised, otherwise "none"; ChangeThresholds acts only when it equals U159.
        /// </summary>
        public string deviceType;
        /// <summary>
        /// Holds the last error text from the port check in RenumberingSPTS or from
        /// MakeIpAddresses, which resets it to null after it builds a list; callers read it after
        /// renumbering.
        /// </summary>
        public string logMessage;
        public XmlChanger()
        {
            
        }
        public void UploadSettingsXml()
        {
            using (OpenFileDialog dialog = new OpenFileDialog()
            {
                Filter = "|*xml",
                Title = "Select settings.xml",
                DefaultExt = "xml",
                CheckFileExists = true,
                RestoreDirectory = true
            })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        xDocOriginal = XDocument.Load(dialog.FileName);

                        // beautify the original xml files
                        XElement xelement = XElement.Parse(xDocOriginal.Root.ToString(), LoadOptions.None);
                        xDocOriginal.Root.ReplaceWith(xelement);

                        // Detection reads xDocOriginal, so it has to follow the load and the root
                        // swap.
                        deviceType = DeviceType();

                        // The XDocument copy constructor clones the whole tree, so later edits to
                        // xDocManipulated leave xDocOriginal unchanged.
                        xDocManipulated = new XDocument(xDocOriginal);

                        return;
                    } catch(Exception exc1)
                    {
                        // Both dialog buttons just close the box, and the method then returns with
                        // no retry.
                        MessageBox.Show(exc1.Message, "Failed load XML", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
        }
        private string DeviceType()
        {
            if (xDocOriginal == null) return null;
            
            // Files whose root element's local name is not settings get null, which
            // ChangeThresholds treats like an unknown device.
            if (xDocOriginal.Root.Name.LocalName != "settings") return null;
            // Takes the text of the first element named name at any depth, ignoring namespaces;
            // with no such element deviceId is null and falls to the default case.
            string deviceId = xDocOriginal.Descendants().
                Where(x => x.Name.LocalName.Equals("name")).
                Select(x => x.Value).
                FirstOrDefault();

            // Only exact, case-sensitive ids match; for example "u159" or "U159 " returns "none".
            switch (deviceId)
            {
                case "U159":
                    return deviceId;
                case "U144":
                case "U148":
                case "U149":
                case "U164":
                case "U168":
                    return deviceId;
                default:
                    return "none"; // don't use null tp get correct piping result
            }
        }
        public void ChangeThresholds(int hd = 0, int sd = 0, int radio = 0, int data = 0)
        {
            // Thresholds are written only for the U159 model; for any other deviceType, or before
            // a load, the call does nothing.
            if(xDocOriginal == null || deviceType != "U159")
            {
                return;
            }
            // Starting again from the original means repeated calls do not stack, and any
            // renumbering already in xDocManipulated is lost.
            xDocManipulated = new XDocument(xDocOriginal);
            // Every element with this local name, at any depth and in any namespace, gets the
            // value as a plain integer string, e.g. hd = 8000 writes "8000"; ToList takes the
            // matches before any Value is set, since setting Value replaces an element's child
            // nodes.
            xDocManipulated.Descendants().
                Where(x => x.Name.LocalName.Equals("switch_min_datarate_tvhd")).ToList().
                ForEach(el => el.Value = hd.ToString());


            xDocManipulated.Descendants().
                Where(x => x.Name.LocalName.Equals("switch_min_datarate_tvsd")).ToList().
                ForEach(el => el.Value = sd.ToString());

            xDocManipulated.Descendants().
                Where(x => x.Name.LocalName.Equals("switch_min_datarate_radio")).ToList().
                ForEach(el => el.Value = radio.ToString());

            xDocManipulated.Descendants().
                Where(x => x.Name.LocalName.Equals("switch_min_datarate_data")).ToList().
                ForEach(el => el.Value = data.ToString());
        }
        public void SaveManipulatedXml()
        {
            using (SaveFileDialog sdlg = new SaveFileDialog())
            {
                sdlg.Filter = "|*.xml";
                sdlg.Title = "Save changed XML";
                sdlg.RestoreDirectory = true;
                sdlg.CheckPathExists = true;
                sdlg.FileName = "settings_changed.xml";

                if (sdlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // Save writes the tree with XDocument's default indented formatting to the
                        // chosen path.
                        xDocManipulated.Save(sdlg.FileName);
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message, "Failed save XML", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                    }
                }
            }
        }
        public void SaveOriginalXml()
        {
            using (SaveFileDialog sdlg = new SaveFileDialog())
            {
                sdlg.Filter = "|*.xml";
                sdlg.Title = "Save changed XML";
                sdlg.RestoreDirectory = true;
                sdlg.CheckPathExists = true;
                sdlg.FileName = "settings_original.xml";

                if (sdlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        xDocOriginal.Save(sdlg.FileName);
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message, "Failed save XML", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                    }
                }
            }
        }
        private List<Int32[]> MakeIpAddresses(string initialIP)
        {
            // Finds the first dotted quad in the text whose four parts each lie in 0 to 255;
            // groups 1 to 4 hold the parts from left to right.
            string pattern = @"\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b";
            var match = Regex.Match(initialIP, pattern);
            if (match.Success)
            {
                List<Int32[]> ipAds = new List<Int32[]>();
                Int32[] ip = new Int32[4];
                // ip3 holds the first, most significant octet and ip0 the last, so ip0 is the one
                // that counts up.
                Int32 ip3 = Int32.Parse(match.Groups[1].Value);
                Int32 ip2 = Int32.Parse(match.Groups[2].Value);
                Int32 ip1 = Int32.Parse(match.Groups[3].Value);
                Int32 ip0 = Int32.Parse(match.Groups[4].Value);

                ip[0] = ip3; ip[1] = ip2; ip[2] = ip1; ip[3] = ip0;

                if (ip3 < 224 || ip3 > 239)
                {
                    logMessage = "ERR: invalid multicast address.";
                    return null;
                }

                for(int i = 0; i < 503; i++) // 503 - multiplex max transport in Talvirio1 0c3dc
                {
                    if (ip0 > 255)
                    {
                        ip1++;
                        ip0 = 0;
                        if(ip1 > 255)
                        {
                            ip2++;
                            ip1 = 0;
                            if(ip2 > 255)
                            {
                                ip3++;
                                ip2 = 0;
                                if(ip3 > 239)
                                {
                                    ip3 = 239;
                                }
                            }
                        }
                    }
                    // A new array per pass keeps each list entry separate; on success the list
                    // always has 503 entries.
                    ip = new Int32[] { ip3, ip2, ip1, ip0 };
                    ipAds.Add(ip);
                    ip0++;
                }
                logMessage = null;
                return ipAds;
            }
            else
            {
                logMessage = "ERR: invalid multicast address.";
                return null;
            }
        }
        // target transport at 9 - it 8-th place if start'in at 0
        // data A - true or data B - false
        public void RenumberingSPTS(string initialIP, string portstring, bool dataA = true)
        {
            // Works on whatever xDocManipulated holds, so threshold changes made earlier are kept;
            // before any load it does nothing.
            if (xDocManipulated == null) return;

            int port;
            // A non-numeric port leaves port at 0, which the range check below rejects, just as it
            // rejects anything under 1024, e.g. "80".
            Int32.TryParse(portstring, out port);

            if(port < 1024 || port > 65535)
            {
                logMessage = dataA ? "ERR: invalid port A" : "ERR: invalid port B" ;
                return;
            }

            // Picks the ip_tx entries under the root's ip_transmit that have child elements and a
            // num above 8, in document order; the query is deferred, so a missing ip_transmit, a
            // missing num or a non-numeric num throws when it is enumerated below.
            var ipxs = xDocManipulated.Root.
                Element("ip_transmit").Elements("ip_tx").
                Where(iptx => iptx.HasElements == true && Int32.Parse(iptx.Attribute("num").Value) > 8);
                
            // Surrounding whitespace is trimmed before matching; on failure logMessage already
            // holds the reason.
            List<Int32[]> multicast = MakeIpAddresses(initialIP.Trim());
            
            if (multicast == null)
            {
                return;
            }
            for (int i = 0; i < ipxs.Count(); i++)
            {
                string m_ip = String.Join(".", multicast[i]);
                // dataA picks the A or the B destination pair, and the other pair is left as it
                // is.
                if (dataA)
                {
                    ipxs.ElementAt(i).Element("dest_ip_a").Value = m_ip;
                    ipxs.ElementAt(i).Element("dest_port_a").Value = (port).ToString();
                }
                else
                {
                    ipxs.ElementAt(i).Element("dest_ip_b").Value = m_ip;
                    ipxs.ElementAt(i).Element("dest_port_b").Value = (port).ToString();
                }
                
            }
        }
    }
}
