using System.Windows.Forms;

namespace EvsaRex
{
    public enum FileLoadStatus
    {
        failed = 0,
        cancelled = 1,
        completed = 2
    }
}
