/*
 * Models a head-end as a list of ModuleBase2 objects plus an error message, both exposed only
 * through getter-only properties.
 */
using System.Collections.Generic;

namespace EvsaRex
{
    public class TalvirioHeadEnd2
    {
        #region Fields
        private List<ModuleBase2> _modules;
        private string _errormessage;
        #endregion

        #region Variables
        /// <summary>
        /// Returns the list reference itself, so callers can add or remove entries even though the
        /// property has no setter.
        /// </summary>
        public List<ModuleBase2> Modules
        {
            get { return _modules; }
        }

        public string ErrorMessage
        {
            get { return _errormessage; }
        }
        #endregion

        public TalvirioHeadEnd2() {}

        public void ReadModule(string destination)
        {
        }

        public void LoadModule()
        {
        }

        public void AddModule(ModuleBase2 module) { }
    }
}
