/*
 * Takes a ModuleBase loaded from a CU100C controller and splits its module-settings and
 * module-status XML into one ModuleBase per slot. The constructor runs Process synchronously,
 * filling the static list and the main IP list. ProcesIncludedModulesAsync must be awaited
 * afterwards: it reads that IP list, fills the live list and appends failures to Error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Xml.XPath;

namespace EvsaRex
{
    public class AController
    {
        private ModuleBase _mb;
        
        private List<ModuleBase> _mbListStatic; // final result, accessible from public
        private List<ModuleBase> _mbListLive;		// final result, accessible from public
        private List<string> _mainIPs;		// used for async download of included modules
        private string _error;		// error message during processing, accessible from public

        public List<ModuleBase> ModuleBasesStatic => _mbListStatic;
        public List<ModuleBase> ModuleBasesLive => _mbListLive;	
        public List<string> MainIPs => _mainIPs;
        public ModuleBase MB => _mb;
        public string Error => _error;

        /// <summary>
        /// Any module whose Name is not CU100C leaves every field null, so both lists, MainIPs and
        /// MB stay null.
        /// </summary>
        public AController(ModuleBase mb) 
        {
            if (mb.Name == CommonFunctions.CU100C)
            {
                _mb = mb;
                Process();
            }
        }

        private void Process()
        {
            XElement settings = _mb.ModuleSettingsXml;
            XElement status = _mb.ModuleStatusXml;	

			XElement moduleSettingsNoNs = settings.RemoveAllNamespaces();
			XElement moduleStatusNoNs = status.RemoveAllNamespaces();

			IEnumerable<XElement> elements = moduleSettingsNoNs?.XPathSelectElements("settings");
			IEnumerable<XElement> statuses = moduleStatusNoNs?.XPathSelectElements("./module/status");			

			IEnumerable<XElement> modules = elements?.Where(elem => elem.HasElements);
            // A status counts only when it has a name child. Statuses are paired with settings
            // later through the mainip attribute of their parent module element.
            IEnumerable<XElement> namedstatuses = statuses?.Where(elem => elem.HasElements && elem.XPathSelectElement("./name") != null);

            IEnumerable<string> mainipEnum = modules?.Attributes("mainip")?.Select(attr => attr.Value);
			this._mainIPs = mainipEnum?.ToList();
			List<XElement> settingslist = modules.ToList();
			List<XElement> statuslist = namedstatuses.ToList();			

            _mbListStatic = new List<ModuleBase>();
			for (int i = 0; i < settingslist.Count; i++) 
			{
                // Find returns the first status whose parent's mainip equals this settings
                // element's mainip, or null when none does. Two missing attributes also match,
                // since both sides are then null. Pairs that fail validation are dropped without
                // any error.
                ModuleBase module = new ModuleBase(settingslist[i], statuslist.Find(st => st.Parent.Attribute("mainip")?.Value == settingslist[i].Attribute("mainip")?.Value));	// here root1 = settings, root2 = status
				if (module.IsValid)
                {
					_mbListStatic.Add(module);
                }
			}
		}

		public async Task ProcesIncludedModulesAsync()
		{
			var tasks = new List<Task<ModuleBase>>();
			foreach (var ipAddress in _mainIPs)
			{
				ModuleBase mb = new ModuleBase();
				tasks.Add(mb.GetBasicFiles(ipAddress));
			}
			// The downloads run concurrently. Reading Result below does not block, because every
			// task has completed by then.
			await Task.WhenAll(tasks);
			_mbListLive = new List<ModuleBase>();
			tasks.ForEach(t => { 
				ModuleBase mb = t.Result;
				if (mb != null && mb.IsValid)
				{
					_mbListLive.Add(t.Result); 
				}
				else
				{
					Console.WriteLine(mb?.Error);
					_error += "\r\n" + mb?.Error;
				}
			});
		}
	}
}
