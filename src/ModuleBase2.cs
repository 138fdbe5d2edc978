/*
 * Describes one module through XML elements, text fields and a validity flag, of which only the
 * flag is exposed.
 */
using System.Xml.Linq;

namespace EvsaRex
{
    public class ModuleBase2
    {
        #region Fields

        private XElement _module, _settings, _status, _module_settings, 
                         _module_status, _box_configuration;

        private bool _isValid;

        private string _name, _displayName, _hwid, _description, _swversion;
        #endregion

        /// <summary>
        /// Read-only, so only code inside this class can change _isValid.
        /// </summary>
        public bool IsValid 
        {
            get { return _isValid; } 
        }

        public ModuleBase2() { }

        public void ReadDevice() 
        {
        }
    }
}
