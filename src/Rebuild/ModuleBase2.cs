/*
 * Holds one device's XML documents, with one public field per device file, plus identifying
 * strings and a validity flag.
 */
using System.Xml.Linq;
using EvsaRex;

namespace Rebuild
{
	public class ModuleBase2
	{
	
		public bool IsValid { get; set; }

		public XElement _module;
		public XElement _settings;
		public XElement _status;
		public XElement _module_settings;
		public XElement _module_status;
		public XElement _box_configuration;

		public string _name;
		public string _displayName;
		public string _hwid;

		public string _description;
		public string _swversion;


		public ModuleBase2()
		{
		}


		public void ReadDevice(string destination)
		{
			
		}


	}
}
