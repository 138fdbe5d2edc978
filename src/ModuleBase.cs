/*
 * Holds one device's XML files on top of MinInfo and loads them either from local files or from
 * the device over the network. It also exposes views built from those files. Every load path ends
 * in FilesAssigned or ProcessXml, which hands each root to MinInfo, and validity then depends on
 * MinInfo's Error being null. The content properties pick a view class by the device Name, build a
 * new object on each read and return null for other names. SaveFiles writes the loaded XML back
 * into a folder named after the device, and AsTreeNode renders a summary tree.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;

namespace EvsaRex
{
	public class ModuleBase: MinInfo
	{
		/// <summary>
		/// Error text for this instance. It is separate from base.Error, which the load paths check
		/// to set _isValid.
		/// </summary>
		private string _error;
		private bool _isValid;
		/// <summary>
		/// Print-info HTML fetched only for QAM boxes in GetBasicFiles; SaveFiles writes it out
		/// when it is not null.
		/// </summary>
		public string boxConfigHtml;
		/// <summary>
		/// Set by SaveFiles only after every file of its case has been saved, so a failed save
		/// keeps the previous path.
		/// </summary>
		public string _lastSavePath;


		/// <summary>
		/// Each content getter constructs a new view from the current XML on every read, so two
		/// reads return different objects.
		/// </summary>
		public ContentU159 U159 
		{ 
			get
			{
				if (Name == CommonFunctions.CU159 || Name == CommonFunctions.CU159S || Name == CommonFunctions.CU159B || Name == CommonFunctions.CU159D || Name == CommonFunctions.CU159T) 
					return new ContentU159(this.SettingsXml, this.StatusXml);
				else
					return null;
			}
		}
		public ContentU158 U158 
		{ 
			get
			{
				if (Name == CommonFunctions.CU158)
					return new ContentU158(this.SettingsXml, this.StatusXml);
				else 
					return null;
			}
		}
        public ContentU14X U14X
		{
			get 
			{
				if (Name == CommonFunctions.CU144 || Name == CommonFunctions.CU148 || Name == CommonFunctions.CU149)
					return new ContentU14X(this.SettingsXml, this.StatusXml);
				else
					return null;
			}
		}
		public ContentU16X U16X
		{
			get 
			{
				if (Name == CommonFunctions.CU164 || Name == CommonFunctions.CU168)
					return new ContentU16X(this.SettingsXml, this.StatusXml);
				else
					return null;
			}
		}        
        public ContentU125 U125
		{
			get 
			{
				if (Name == CommonFunctions.CU124 || Name == CommonFunctions.CU125)
					return new ContentU125(this.SettingsXml, this.StatusXml);
				else
					return null;
			}
		}
        public ContentU11X U11X
        {
            get 
			{
				if (Name == CommonFunctions.CU115 || Name == CommonFunctions.CU116 || Name == CommonFunctions.CU118 || Name == CommonFunctions.CU208)
					return new ContentU11X(this.SettingsXml, this.StatusXml);
				else
					return null;
			}
        }
        public ContentU194 U194
        {
            get 
            { 
                if(Name == CommonFunctions.CU194)
                    return new ContentU194(this.SettingsXml, this.StatusXml);
                else
                    return null;
            }
        }
        public ContentU174 U174
        {
            get
            {
                if (Name == CommonFunctions.CU174)
                    return new ContentU174(this.SettingsXml, this.StatusXml);
                else
                    return null;
            }
        }
        /// <summary>
        /// The QAM box view is built from the box configuration instead of the settings XML.
        /// </summary>
        public ContentQamBox QBOX 
		{
			get
			{
				if (Name == CommonFunctions.CQAMBOX)
					return new ContentQamBox(this.BoxConfigurationXml, this.StatusXml);
				else
					return null;
			}
		}
		/// <summary>
		/// Namespaces are stripped from both documents on every access, before the output view
		/// reads them.
		/// </summary>
		public OutputRF RFOutput => new OutputRF(this.SettingsXml.RemoveAllNamespaces(), this.StatusXml.RemoveAllNamespaces());
		public OutputIP IPOutput => new OutputIP(this.SettingsXml.RemoveAllNamespaces(), this.StatusXml.RemoveAllNamespaces());
		public List<string> Alarms
		{
			get
			{
				IEnumerable<XElement> elements;
				// Names starting with the CU159 value read the namespace-stripped status under
				// alarm_table/active_alarm. Every other name queries the status XML as loaded,
				// under active_alarm_table/alarm. A null StatusXml yields null rather than an
				// empty list.
				if (!Name.StartsWith(CommonFunctions.CU159))
					elements = StatusXml?.XPathSelectElements("active_alarm_table/alarm/message");
				else
					elements = StatusXml?.RemoveAllNamespaces()?.XPathSelectElements("alarm_table/active_alarm/message");
				var convert = elements?.Select(el => el.Value);
				return convert?.ToList();
			}
		}
        /// <summary>
        /// Always returns a node, which has no children when Alarms is null or empty.
        /// </summary>
        public TreeNode AlarmsNode
        {
            get
            {
                TreeNode node = new TreeNode("Active Alarms");
                Alarms?.ForEach(alarm =>
                {
                    node.Nodes.Add(alarm);
                });
                return node;
            }
        }

		public string Error => _error;
		public bool IsValid => _isValid;
		
		public string LastSavePath => _lastSavePath;

		public ModuleBase() { }

		/// <summary>
		/// AController uses this for each slot: root1 is the settings element and root2 its
		/// matching status, which may be null.
		/// </summary>
		public ModuleBase(XElement root1, XElement root2) 
		{
			
			_isValid = FilesAssigned(root1, root2);
		}

		/// <summary>
		/// Loads a device's files over the network and returns this same instance in every case, so
		/// callers check IsValid and Error rather than null. When the destination yields an IP, a
		/// ping with a 5000 ms timeout must succeed first. Any other status or exception records an
		/// ERR[ping] message and stops with _isValid false. When no IP is extracted, the ping is
		/// skipped and loading goes straight to the module file.
		/// </summary>
		public async Task<ModuleBase> GetBasicFiles(string destination)
		{
			string ip = destination.ExtractIP();
			if (ip != null)
			{
                var ping = new Ping();
                int timeout = 5000; //ms
                _isValid = false;
				try
                {
                    var result = await ping.SendPingAsync(ip, timeout);
                    switch (result.Status)
                    {
                        case IPStatus.Success:
                            break;
                        case IPStatus.DestinationNetworkUnreachable:
                            _error = $"ERR[ping]: DestinationNetworkUnreachable [{ip}].";
                            return this;
                        case IPStatus.DestinationHostUnreachable:
                            _error = $"ERR[ping]: DestinationHostUnreachable [{ip}].";
                            return this;
                        case IPStatus.TimedOut:
                            _error = $"ERR[ping]: TimedOut [{ip}].";
                            return this;
                        case IPStatus.DestinationUnreachable:
                            _error = $"ERR[ping]: DestinationUnreachable [{ip}].";
                            return this;
                        default:
                            _error = $"ERR[ping]: Unreachable [{ip}].";
                            return this;
                    }
                }
                catch (Exception e)
                {
                    _error = $"ERR[ping]: {e.Message}";
                    return this;
				}
                finally
                {
                    // Disposing in finally covers the early returns inside the switch as well as
                    // the exception path.
                    ping.Dispose();
                }
			}
			XElement xml = await AFileLoader.GetXmlAsync(destination, CommonFunctions.module_xml);
			if (xml == null)
			{
				_error = AFileLoader.Error;
				this._isValid = false;
				return this;
			}
			// The module file is read first because the Name it sets decides which further files
			// are fetched below.
			ProcessXml(xml);	// here name is set
			if (this.Name == null)
			{
				_error = "Error: device name = null";
				return this;
			}
			// Each supported family fetches its extra files in order, then takes validity from
			// base.Error, so a failure in any ProcessXml call marks the whole module invalid. The
			// controller case loads settings plus both module files, which AController later
			// splits per slot.
			switch (this.Name)	// switch over name attribute
			{
				case CommonFunctions.CQAMBOX:
					{
						xml = await AFileLoader.GetXmlAsync(destination, CommonFunctions.box_configuration_xml);
						ProcessXml(xml);
						xml = await AFileLoader.GetXmlAsync(destination, CommonFunctions.status_xml);
						ProcessXml(xml);
						boxConfigHtml = await AFileLoader.GetFileStringAsync(destination, "qam_box_printinfo.html");
						this._isValid = base.Error == null;
						break;
					}
				case CommonFunctions.CU144:
				case CommonFunctions.CU148:
				case CommonFunctions.CU149:
				case CommonFunctions.CU164:
				case CommonFunctions.CU168:
				case CommonFunctions.CU158:
				case CommonFunctions.CU159:
				case CommonFunctions.CU159D:
				case CommonFunctions.CU159S:
				case CommonFunctions.CU159B:
				case CommonFunctions.CU159T:
				case CommonFunctions.CU115:
				case CommonFunctions.CU116:
				case CommonFunctions.CU118:
				case CommonFunctions.CU208:
				case CommonFunctions.CU174:
				case CommonFunctions.CU194:
				case CommonFunctions.CU124:
				case CommonFunctions.CU125:
					{
						xml = await AFileLoader.GetXmlAsync(destination, CommonFunctions.settings_xml);
						ProcessXml(xml);
						xml = await AFileLoader.GetXmlAsync(destination, CommonFunctions.status_xml);	
						ProcessXml(xml);
						this._isValid = base.Error == null;			
						break;
					}
				case CommonFunctions.CU100C:
					{
						xml = await AFileLoader.GetXmlAsync(destination, CommonFunctions.settings_xml);
						ProcessXml(xml);
						xml = await AFileLoader.GetXmlAsync(destination, CommonFunctions.module_settings_xml);
						ProcessXml(xml);
						xml = await AFileLoader.GetXmlAsync(destination, CommonFunctions.module_status_xml);
						ProcessXml(xml);
						this._isValid = base.Error == null;
						break;
					}
				// Unsupported names set _error but leave _isValid unchanged.
				default:
					_error = "Error: unsupported device.";
					return this;			
			}
			

			return this;
		}

		/// <summary>
		/// Loads the box configuration and status from local files. The status may be missing,
		/// because FilesAssigned accepts a box configuration with a null second root.
		/// </summary>
		public bool LoadQamBoxXml()
		{
			XElement box = AFileLoader.LoadXml(CommonFunctions.box_configuration);
			if (box == null) 
			{
                _error = AFileLoader.Error;
                this._isValid = false;
                return _isValid;
            }

			XElement status = AFileLoader.LoadXml(CommonFunctions.status);
			if (FilesAssigned(box, status))
            {
                // Success clears any earlier error, so a reload on the same instance reports
                // cleanly.
                _error = null;
                _isValid = true;
            }
            else
            {
                _error = "Error: wrong files.";
                _isValid = false;
			}
			return _isValid;
		}

        // this function will be used in non-controller mode
        public bool LoadBasicFilesNonController()
        {            
			// Both files must load before FilesAssigned checks their root names. A missing file
			// leaves AFileLoader's message in _error.
			XElement settingsXml =  AFileLoader.LoadXml(CommonFunctions.settings);	
            if (settingsXml == null) 
			{
				_error = AFileLoader.Error;
                _isValid = false;
				return _isValid;
			}
            
            XElement statusXml =  AFileLoader.LoadXml(CommonFunctions.status);	
            if (statusXml == null) 
			{
                _error = AFileLoader.Error;
                _isValid = false;
				return _isValid;
			}
			if (FilesAssigned(settingsXml, statusXml))
            {
                _error = null;
                _isValid = true;
            }
            else
            {
                _error = "Error: wrong files.";
                _isValid = false;
            }
            return _isValid;
        }

        //activated only when controller mode is activated
        public bool LoadBasicFilesController()
        {
			// Loads the controller's module settings and module status. FilesAssigned also
			// requires both files to list the same slots.
			XElement module_settings = AFileLoader.LoadXml(CommonFunctions.module_settings);
			if (module_settings == null)
            {
                _error = AFileLoader.Error;
                _isValid = false;
                return _isValid;
            }

			XElement module_status = AFileLoader.LoadXml(CommonFunctions.module_status);
			if (module_status == null)
			{
                _error = AFileLoader.Error;
                _isValid = false;
                return _isValid;
			}
            if (FilesAssigned(module_settings, module_status))
            {
                _error = null;
                _isValid = true;
            }
            else
            {
                _error = "Error: wrong files.";
                _isValid = false;
            }
            return _isValid;
        }

		// distribute xmls to settings and status, assuming that root1 is either settings or module_settings
		public bool FilesAssigned(XElement root1, XElement root2)
		{
            // Accepts each pair in either order, keyed on root1's local name, and hands root1 and
            // then root2 to ProcessXml; success depends on base.Error being null afterwards. A
            // mismatched partner falls through to return false without touching _error. An unknown
            // root name sets _error to an empty string.
            switch (root1?.Name.LocalName)
            {
                case null:
                    return false;
                case CommonFunctions.settings:	
                    if (root2?.Name.LocalName == CommonFunctions.status)
                    {
                        ProcessXml(root1);
                        ProcessXml(root2);
                        return base.Error == null;
                    }
                    break;
                case CommonFunctions.status:
                    if (root2?.Name.LocalName == CommonFunctions.settings)
                    {
                        ProcessXml(root1);
                        ProcessXml(root2);
                        return base.Error == null;
                    }
                    break;
                case CommonFunctions.module_settings:
                    if (root2?.Name.LocalName == CommonFunctions.module_status)
                    {
						if (IsFromSameController(root1, root2))
						{
							ProcessXml(root1);
							ProcessXml(root2);
							return base.Error == null;
						}
					}
                    break;
                case CommonFunctions.module_status:
                    if (root2?.Name.LocalName == CommonFunctions.module_settings)
                    {
						// The arguments are swapped here because IsFromSameController expects the
						// module settings first.
						if (IsFromSameController(root2, root1))
						{
							ProcessXml(root1);
							ProcessXml(root2);
							return base.Error == null;
						}
					}
                    break;
                case CommonFunctions.box_configuration:
                    // A box configuration needs a settings child. The status is optional and is
                    // processed only when present.
                    if (root1.Element("settings") != null)
					{
						ProcessXml(root1);
						if (root2 != null)
                        {
                            ProcessXml(root2);
                        }
                        return base.Error == null;
					}
					_error = "XML invalid.";
					return false;
								
                default:
                    _error = "";
                    return false;
            }

			return false;
		}

		/// <summary>
		/// Compares, in document order, the mainip values of settings elements that have children
		/// with those of module elements that carry a status/name. For example, settings A, B
		/// against modules A, B match, while modules B, A or just A do not, because SequenceEqual
		/// checks both order and count.
		/// </summary>
		private bool IsFromSameController(XElement module_settings, XElement module_status)
		{
			if (module_settings == null || module_status == null)
			{
				return false;
			}
			XElement msNoNs = module_settings?.RemoveAllNamespaces();
			XElement mstNoNs = module_status?.RemoveAllNamespaces();
			IEnumerable<XElement> elements = msNoNs?.XPathSelectElements("settings");
			IEnumerable<XElement> statuses = mstNoNs?.XPathSelectElements("module");
			IEnumerable<XElement> modules = elements?.Where(elem => elem.HasElements);
			IEnumerable<XElement> namedstatuses = statuses?.Where(elem => elem.HasElements && elem.XPathSelectElement("./status/name") != null);

			IEnumerable<string> mainipEnumMs = modules?.Attributes("mainip")?.Select(attr => attr.Value);
			IEnumerable<string> mainipEnumMst = namedstatuses?.Attributes("mainip")?.Select(attr => attr.Value);
			return mainipEnumMs.SequenceEqual(mainipEnumMst);

		}

		/// <summary>
		/// Writes the loaded XML into a subfolder of folderpath, creating it when missing. Errors
		/// from creating or saving are stored in _error and printed rather than thrown. A null
		/// folderpath or DisplayName saves nothing.
		/// </summary>
		public void SaveFiles(string folderpath)
		{
			if (folderpath == null) return;
			// With Base 1 and Slot 3 the prefix is B1_S3_, followed by DisplayName, MainIP and
			// HWID. The QAM box case rebuilds the name without this prefix.
			string prefix = "B" + Base + "_S" + Slot + "_";
			string folder = prefix + DisplayName + "_" + MainIP + "_" + HWID;
			string path = System.IO.Path.Combine(folderpath, folder);
			
			// Cases switch on DisplayName, whereas GetBasicFiles chose its files by Name.
			switch (DisplayName)
			{
				case null:
					return;

				case CommonFunctions.CQAMBOX:

					folder = DisplayName + "_" + MainIP + "_" + HWID;
					path = System.IO.Path.Combine(folderpath, folder);
					if (!System.IO.Directory.Exists(path)) 
					{
						try
						{
							System.IO.Directory.CreateDirectory(path);
						}
						catch (Exception e) 
						{
							_error = e.Message;
                            Console.WriteLine("CreateDirectory failed. " + _error);
                            return;
						}
                    }
					try
					{
						string filePath = System.IO.Path.Combine(path, CommonFunctions.box_configuration_xml);
						// Saving through Document writes the whole XDocument that the element
						// belongs to.
						this.BoxConfigurationXml.Document.Save(filePath);
						if (StatusXml != null)
						{
                            filePath = System.IO.Path.Combine(path, CommonFunctions.status_xml);
                            this.StatusXml.Document.Save(filePath);
						}
                        if (boxConfigHtml != null)
                        {
                            File.WriteAllText(System.IO.Path.Combine(path, "qam_box_printinfo.html"), boxConfigHtml);
                        }
						this._lastSavePath = path;
                    }
					catch (Exception e)
					{
                        _error = e.Message;
                        Console.WriteLine("DocumentSave failed. " + _error);
                    }
					break;

				case CommonFunctions.CU100C:
					
					if (!System.IO.Directory.Exists(path))
					{
						try
						{
							System.IO.Directory.CreateDirectory(path);
                        }
						catch (Exception e)
						{
                            _error = e.Message;
                            Console.WriteLine("CreateDirectory failed. " + _error);
                            return;
                        }
                    }
					try
					{
						// Each controller file is written only if it was loaded, so a partially
						// loaded controller still saves what it has.
						if (ModuleXml != null) this.ModuleXml.Document.Save(System.IO.Path.Combine(path, CommonFunctions.module_xml));
						if (ModuleSettingsXml != null) this.ModuleSettingsXml.Document.Save(System.IO.Path.Combine(path, CommonFunctions.module_settings_xml));
                        if (ModuleStatusXml != null) this.ModuleStatusXml.Document.Save(System.IO.Path.Combine(path, CommonFunctions.module_status_xml));
						this._lastSavePath = path;
                    }
					catch (Exception e)
					{
                        _error = e.Message;
                        Console.WriteLine("DocumentSave failed. " + _error);
                    }
					break;

                default:

					if (!System.IO.Directory.Exists(path))
					{
                        try
                        {
                            System.IO.Directory.CreateDirectory(path);
                        }
                        catch (Exception e)
                        {
                            _error = e.Message;
                            Console.WriteLine("CreateDirectory failed. " + _error);
                            return;
                        }
                    }
                    try
                    {
                        // Other devices always write settings and status; the module XML is
                        // written only when present.
                        if (this.ModuleXml != null) this.ModuleXml.Document.Save(System.IO.Path.Combine(path, CommonFunctions.module_xml));
                        this.SettingsXml.Document.Save(System.IO.Path.Combine(path, CommonFunctions.settings_xml));
                        this.StatusXml.Document.Save(System.IO.Path.Combine(path, CommonFunctions.status_xml));
                        this._lastSavePath = path;
                    }
                    catch (Exception e)
                    {
                        _error = e.Message;
                        Console.WriteLine("DocumentSave failed. " + _error);
                    }
                    break;
            }
            return;
        }

		/// <summary>
		/// Builds a node labelled with DisplayName whose children are the MainIP, HWID and SW
		/// strings followed by the alarms subtree. The initializer adds to the node's existing
		/// Nodes collection rather than replacing it.
		/// </summary>
		public TreeNode AsTreeNode()
		{
			var node = new TreeNode(this.DisplayName)
			{
				Nodes =
				{
					this.MainIP,
					this.HWID,
					this.SW,
					this.AlarmsNode
				}
			};
			return node;
		}
	}
	
}
