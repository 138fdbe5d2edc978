/*
 * Declares a Win32-style rectangle of four ints, laid out in field order for native calls, and a
 * load-status enum whose default value is Unknown.
 */
using System.Runtime.InteropServices;

namespace EvsaRex {
    [StructLayout(LayoutKind.Sequential)]
    struct RECT
    {
        public int Left;        // x position of upper-left corner
        public int Top;         // y position of upper-left corner
        public int Right;       // x position of lower-right corner
        public int Bottom;      // y position of lower-right corner
    }
}
namespace Rebuild{
    public enum LoadStatus2
    {
        Unknown,
        Failed,
        Cancelled,        
        Loaded,
    }
}    
