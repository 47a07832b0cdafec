// Stand-in for System.Runtime.InteropServices.Marshal.ReleaseComObject, inside namespace LotusToCloud.
// Why it is here: the program calls Marshal.ReleaseComObject(x) on the Lotus Notes objects to free
// the COM objects of the real Notes client. The Domino stand-in's objects are plain .NET objects, and
// under Mono the framework's Marshal.ReleaseComObject throws an ArgumentException ("Value must be a
// Com object") for them, which breaks every document loop. Code inside namespace LotusToCloud finds
// this class before the framework's Marshal (that comes in only by a using directive), so the call
// sites stay as written and releasing does nothing. A call written in full,
// System.Runtime.InteropServices.Marshal.ReleaseComObject(x), still reaches the framework's Marshal.
namespace LotusToCloud
{
    public static class Marshal
    {
        /// <summary>Does nothing: there is no COM object to release. Returns 0 (no references left).</summary>
        public static int ReleaseComObject(object o)
        {
            return 0;
        }
    }
}
