/*
 * Builds one summary of a device from several of its XML documents, which may be passed in over
 * any number of ProcessXml calls. ProcessXml dispatches on the root's local name to a handler that
 * stores the element and fills the summary fields, mostly with ?? so the first source to supply a
 * value keeps it. Software version and status LED are among the fields that later sources
 * overwrite. Most handlers compare the document's hwid with one already stored; on a mismatch they
 * set Error to "Wrong files!" and ignore the document. Call order matters: a module document
 * overwrites every field it reads, and U159 settings rely on _name already being set.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

namespace EvsaRex
{
    public class MinInfo
    {
        private XElement _module;
        private XElement _status;
        private XElement _settings;
        private XElement _module_status;
        private XElement _module_settings;
        private XElement _box_configuration;

        private string _name;
        private string _displayname;
        private string _description;
        private string _sw;
        private string _hwid;
        private string _base;
        private string _slot;
        private string _statusLed;
        private string _mainIP;
        private string _mgmtA;
        private string _mgmtB;
        private string _namelocal;
        private string _location;

        /// <summary>
        /// Set by the last ProcessXml call only when it found a problem; each call clears it first.
        /// </summary>
        private string _error;

        public XElement ModuleXml { get { return _module; } }
        public XElement StatusXml { get { return _status; } }
        public XElement SettingsXml { get { return _settings; } }
        public XElement ModuleStatusXml { get { return _module_status; } }
        public XElement ModuleSettingsXml { get { return _module_settings; } }
        public XElement BoxConfigurationXml { get { return _box_configuration; } }

        public string Name { get { return _name; } }
        public string DisplayName { get { return _displayname; } }
        public string Description { get { return _description; } }
        public string SW { get { return _sw; } }
        public string HWID { get { return _hwid; } }
        public string Base { get { return _base; } }
        public string Slot { get { return _slot; } }
        public string StatusLED { get { return _statusLed; } }
        public string MainIP { get { return _mainIP; } }
        public string Location { get { return _location; } }
        public string LocalName { get { return _namelocal; } }
        public string MgmtA { get { return _mgmtA; } }
        public string MgmtB { get { return _mgmtB; } }
        public string Error { get { return _error; } }

        public MinInfo()
        {
        }

        /// <summary>
        /// Same as creating an empty instance and calling ProcessXml once.
        /// </summary>
        public MinInfo(XElement xml)
        {
            ProcessXml(xml);
        }

        public void ProcessXml(XElement xml)
        {
            _error = null;
            // A null element or an unrecognised root name matches no case and leaves all state
            // unchanged apart from the cleared Error.
            switch (xml?.Name.LocalName)
            {
                case "module":
                    ProcessModuleXml(xml);
                    break;
                case "status":
                    ProcessStatusXml(xml);
                    break;
                case "settings":
                    ProcessSettingsXml(xml);
                    break;
                // module_status is only stored; no fields are read from it and no hwid check runs.
                case "module_status":
                    _module_status = xml;
                    _description = "EdgeController";
                    break;
                case "module_settings":
                    _module_settings = xml;
                    _description = "EdgeController";
                    ProcessModuleSettings(xml);
                    break;
                case "box_configuration":
                    ProcessBoxConfigurationXml(xml);
                    break;
            }
        }

        /// <summary>
        /// Assigns every field unconditionally, so it replaces values taken from documents
        /// processed earlier, and no hwid comparison is made. Display name falls back to name.
        /// </summary>
        private void ProcessModuleXml(XElement module)
        {
            _module = module;
            _name = module.XPathSelectElement("name")?.Value;
            _displayname = module.XPathSelectElement("display-name")?.Value;
            _displayname = _displayname ?? _name;
            _description = module.XPathSelectElement("description")?.Value;
            _sw = module.XPathSelectElement("swversion")?.Value;
            _hwid = module.XPathSelectElement("hwid")?.Value;
            _base = module.XPathSelectElement("base")?.Value;
            _slot = module.XPathSelectElement("slot")?.Value;
            _mgmtA = module.XPathSelectElement("ip/mgmt[@num = '1']/address")?.Value;
            var activeA = module.XPathSelectElement("ip/mgmt[@num = '1']/active")?.Value == "on";
            _mgmtB = module.XPathSelectElement("ip/mgmt[@num = '2']/address")?.Value;
            var activeB = module.XPathSelectElement("ip/mgmt[@num = '2']/active")?.Value == "on";
            // Management address A wins when active, else B when active, else A anyway: A off and
            // B on gives B, both on gives A, both off gives A.
            _mainIP = activeB ? _mgmtB : _mgmtA;
            _mainIP = activeA ? _mgmtA : _mainIP;
        }

        /// <summary>
        /// Detects the device family. A controller is recognised by general/name; every other
        /// device by the top-level name read from the RemoveAllNamespaces result. Unknown names set
        /// Error.
        /// </summary>
        private void ProcessStatusXml(XElement status)
        {
            if (status == null)
                return;
            var name = status.XPathSelectElement("general/name")?.Value;
            if (name == "U100-C")
            {
                // U100-C
                ProcessStatusXmlController(status);
            }
            else
            {
                // The U159 handler makes the same call on its own, while the Uxx and QAMBOX
                // handlers query the original element.
                name = status.RemoveAllNamespaces().XPathSelectElement("name")?.Value;
                // A status with no top-level name is ignored without setting Error.
                if (name == null)
                    return;
                switch (name)
                {
                    case "QAMBOX":
                        ProcessQamBoxStatusXml(status);
                        break;
                    case "U159-S":
                    case "U159-D":
                    case "U159-T":
                    case "U159-B":
                    case "U159":
                        ProcessStatusXmlU159(status);
                        break;
                    case "U158":
                    case "U144":
                    case "U148":
                    case "U149":
                    case "U164":
                    case "U168":
                    case "U125":
                    case "U124":
                    case "U115":
                    case "U116":
                    case "U118":
                    case "U208":
                    case "U174":
                    case "U194":
                        ProcessStatusXmlUxx(status);
                        break;
                    default:
                        _error = "Unsupported device.";
                        break;
                }
            }
        }

        /// <summary>
        /// Unlike the other status handlers, this one overwrites name and software version, while
        /// display name and description only fall back to fixed values.
        /// </summary>
        private void ProcessStatusXmlU159(XElement status)
        {
            var s = status.RemoveAllNamespaces();
            var hwid = s.XPathSelectElement("device_info/hwid")?.Value;
            if (_hwid != null && _hwid != hwid)
            {
                _error = "Wrong files!";
                return;
            }
            _hwid = hwid;
            _status = status;
            _name = s.XPathSelectElement("name")?.Value;
            _displayname = _displayname ?? "U159";
            _description = _description ?? "EdgeQAM64Ch";
            _sw = s.XPathSelectElement("device_info/sw_version")?.Value;
            _base = _base ?? s.XPathSelectElement("frontpanel/address")?.Value;
            _slot = _slot ?? s.XPathSelectElement("frontpanel/cardid")?.Value;
            var mgmtA = "netstats/interface[enabled = 'true' and name = 'mgmt_a']/address4/address";
            var mgmtB = "netstats/interface[enabled = 'true' and name = 'mgmt_b']/address4/address";
            // Management address A is preferred over B, and only interfaces marked enabled count.
            // An address from an earlier document is kept.
            _mainIP = _mainIP ?? s.XPathSelectElement(mgmtA)?.Value;
            _mainIP = _mainIP ?? s.XPathSelectElement(mgmtB)?.Value;
            // Keeps the part before the first slash, so an address written with a prefix length
            // such as "x/24" yields just "x".
            _mainIP = _mainIP?.Split('/')[0];
            _statusLed = s.XPathSelectElement("status_led/color")?.Value;
            // LED colours are mapped to the words other devices report; any other value, including
            // null, stays as read.
            switch (_statusLed)
            {
                case "red":
                    _statusLed = "error";
                    break;
                case "yellow":
                    _statusLed = "warning";
                    break;
                case "green":
                    _statusLed = "ok";
                    break;
                case "gray":
                    _statusLed = "off";
                    break;
            }
        }

        /// <summary>
        /// Follows the U159 pattern but on the original element: the XPath tests active instead of
        /// enabled, and the status summary becomes the LED text.
        /// </summary>
        private void ProcessStatusXmlUxx(XElement status)
        {
            var hwid = status.XPathSelectElement("hwid")?.Value;
            if (_hwid != null && _hwid != hwid)
            {
                _error = "Wrong files!";
                return;
            }
            _hwid = hwid;
            _status = status;
            _name = _name ?? status.XPathSelectElement("name")?.Value;
            _displayname = _displayname ?? status.XPathSelectElement("display-name")?.Value;
            _description = _description ?? status.XPathSelectElement("description")?.Value;
            _sw = status.XPathSelectElement("swversion")?.Value;
            _base = _base ?? status.XPathSelectElement("base")?.Value;
            _slot = _slot ?? status.XPathSelectElement("slot")?.Value;
            var mgmtA = "ip/mgmt[@num = '1' and active = 'on']/address";
            var mgmtB = "ip/mgmt[@num = '2' and active = 'on']/address";
            _mainIP = _mainIP ?? status.XPathSelectElement(mgmtA)?.Value;
            _mainIP = _mainIP ?? status.XPathSelectElement(mgmtB)?.Value;
            _mainIP = _mainIP?.Split('/')[0];
            _statusLed = status.XPathSelectElement("general/summary")?.Value;
        }

        /// <summary>
        /// Like the Uxx handler, except that only management interface A is considered and no
        /// prefix length is removed from the address.
        /// </summary>
        private void ProcessQamBoxStatusXml(XElement status)
        {
            var hwid = status.XPathSelectElement("hwid")?.Value;
            if (_hwid != null && _hwid != hwid)
            {
                _error = "Wrong files!";
                return;
            }
            _hwid = hwid;
            _status = status;
            _name = _name ?? status.XPathSelectElement("name")?.Value;
            _displayname = _displayname ?? status.XPathSelectElement("display-name")?.Value;
            _description = _description ?? status.XPathSelectElement("description")?.Value;
            _sw = status.XPathSelectElement("swversion")?.Value;
            _base = _base ?? status.XPathSelectElement("base")?.Value;
            _slot = _slot ?? status.XPathSelectElement("slot")?.Value;
            var mgmtA = "ip/mgmt[@num = '1' and active = 'on']/address";
            _mainIP = _mainIP ?? status.XPathSelectElement(mgmtA)?.Value;
            _statusLed = status.XPathSelectElement("general/summary")?.Value;
        }

        /// <summary>
        /// Handles a controller status. Colons are stripped from hwid before the comparison, so it
        /// can equal a colon-free hwid from other files. The element is not stored in _status, so
        /// StatusXml stays as it was.
        /// </summary>
        private void ProcessStatusXmlController(XElement status)
        {
            var hwid = status.XPathSelectElement("general/hwid")?.Value.Replace(":", "");
            if (_hwid != null && _hwid != hwid)
            {
                _error = "Wrong files!";
                return;
            }
            _hwid = hwid;
            _name = _name ?? status.XPathSelectElement("general/name")?.Value;
            _sw = status.XPathSelectElement("general/swversion")?.Value;
            _statusLed = status.XPathSelectElement("general/ctrl_status")?.Value;
        }

        /// <summary>
        /// Reads a settings document. For a device whose name already starts with U159, the hwid
        /// comes from the serialized text: 12 characters starting at the first occurrence of a
        /// fixed six-digit sequence, used only when found past position 0.
        /// </summary>
        private void ProcessSettingsXml(XElement settings)
        {
            var s = settings.RemoveAllNamespaces();
            var hwid = s.XPathSelectElement("hwid")?.Value;
            if (_name != null && _name.StartsWith("U159"))
            {
                _description = "EdgeQAM64Ch";
                var i = s.ToString().IndexOf("001772");
                if (i > 0)
                {
                    hwid = s.ToString().Substring(i, 12);
                }
            }
            // This controller location and the U159 description above are set before the hwid
            // check, so they take effect even when the check below rejects the file.
            if (_name == "U100-C")
            {
                _location = s.XPathSelectElement("controller/snmp/syslocation")?.Value;
                Console.WriteLine("location: " + _location);
            }
            if (_hwid != null && _hwid != hwid)
            {
                _error = "Wrong files!";
                return;
            }
            _hwid = hwid;
            _settings = settings;
            _name = _name ?? s.XPathSelectElement("name")?.Value;
            _displayname = _displayname ?? s.XPathSelectElement("display-name")?.Value;
            _description = _description ?? s.XPathSelectElement("description")?.Value;
            _sw = _sw ?? s.XPathSelectElement("swversion")?.Value;
            _location = _location ?? s.XPathSelectElement("system/location")?.Value;
            _namelocal = _namelocal ?? s.XPathSelectElement("system/name")?.Value;
            // Base, slot and main IP are read as attributes of the settings root, not as child
            // elements.
            _base = _base ?? s.Attribute("base")?.Value;
            _slot = _slot ?? s.Attribute("slot")?.Value;
            _mainIP = _mainIP ?? s.Attribute("mainip")?.Value;
        }

        /// <summary>
        /// Fills main IP, base and slot from attributes of the first settings child whose text
        /// equals the marker string. It then falls back to U100-C naming for any name fields still
        /// empty.
        /// </summary>
        private void ProcessModuleSettings(XElement modulesettings)
        {
            var settings = modulesettings.Elements("settings").Where(x => x.Value == "settings not available").FirstOrDefault();

            _mainIP = _mainIP ?? settings?.Attribute("mainip")?.Value;
            _base = _base ?? settings?.Attribute("base")?.Value;
            _slot = _slot ?? settings?.Attribute("slot")?.Value;

            _name = _name ?? "U100-C";
            _displayname = _displayname ?? "U100-C";
            _description = _description ?? "EdgeController";
        }

        /// <summary>
        /// Reads identity from the settings child of a box configuration. Display name and
        /// description are always overwritten with the name, including a name set by an earlier
        /// document.
        /// </summary>
        private void ProcessBoxConfigurationXml(XElement boxconfiguration)
        {
            var hwid = boxconfiguration.XPathSelectElement("settings/hwid")?.Value;
            if (_hwid != null && _hwid != hwid)
            {
                _error = "Wrong files!";
                return;
            }
            _hwid = hwid;
            _box_configuration = boxconfiguration;
            _name = _name ?? boxconfiguration.XPathSelectElement("settings/name")?.Value;
            _displayname = _name;
            _description = _name;
            _sw = _sw ?? boxconfiguration.XPathSelectElement("settings/swversion")?.Value;
            _location = _location ?? boxconfiguration.XPathSelectElement("settings/system/location")?.Value;
            _namelocal = _namelocal ?? boxconfiguration.XPathSelectElement("settings/system/name")?.Value;
        }

        /// <summary>
        /// Returns nine labelled lines separated by CRLF, or only the labels when emptytext is
        /// true. Type shows the description field and Status the LED text; null fields print as
        /// empty.
        /// </summary>
        public string DeviceInfoString(bool emptytext)
        {
            if (emptytext)
                return string.Format("Type:\r\nName:\r\nMgmt IP:\r\nHWID/MAC:\r\nSW:\r\nLocation:\r\nBase:\r\nSlot:\r\nStatus:\r\n");
            return string.Format("Type:\t\t {0}\r\nName:\t\t {1}\r\nMgmt IP:\t\t {2}\r\nHWID/MAC:\t {3}\r\nSW:\t\t {4}\r\nLocation:\t\t {5}\r\nBase:\t\t {6}\r\nSlot:\t\t {7}\r\nStatus:\t\t {8}\r\n",
                _description, _name, _mainIP, _hwid, _sw, _location, _base, _slot, _statusLed);
        }
    }
}
