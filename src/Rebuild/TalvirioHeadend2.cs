/*
 * Groups a list of ModuleBase2 objects with an error message. Modules is not created by the
 * constructor and stays null until it is assigned.
 */
using System.Collections.Generic;
using EvsaRex;

namespace Rebuild
{
    public class TalvirioHeadend2
    {
        public List<ModuleBase2> Modules { get; set; } 
        public string ErrorMessage { get; set; }
        public TalvirioHeadend2()
        {
        }

        public void ReadModule(string destination)
        {
           
        }


        public void UploadModule()
        {
        }

        public void AddModule(ModuleBase2 module)
        {
        }
    }
}
