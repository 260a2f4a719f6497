/*
 * Declares a public P/Invoke binding to the parameterless, bool-returning CheckUpdate export.
 */
using System.Runtime.InteropServices;
namespace GeoUpdateCSharp
{
    class GeoUpdateAPI
    {
        private const string _dllLocation = "CheckUpdate.dll";

        [DllImport(_dllLocation)]
        public static extern bool CheckUpdate(); 
    }
}
