/*
 * Declares P/Invoke bindings to a native label printer library, each method mapped by EntryPoint
 * to the export of the same name. No CharSet is set, so the string arguments are marshalled as
 * ANSI text, and every call hands back the library's int result unchanged.
 */
using System.Runtime.InteropServices;

namespace PrtBarCode
{
    /// <summary>
    /// The calls of TSC's label printer library TSCLIB.dll. Every value is passed as text except
    /// the Windows font's position, size and style.
    /// </summary>
    public class TSCLIB_DLL
    {
        [DllImport("TSCLIB.dll", EntryPoint = "openport")]
        public static extern int openport(string printername);

        /// <summary>
        /// The marshaller matches the seven strings by position, so reordering these parameters
        /// changes what the library receives.
        /// </summary>
        [DllImport("TSCLIB.dll", EntryPoint = "setup")]
        public static extern int setup(string width, string height, string speed, string density,
            string sensor, string vertical, string offset);

        [DllImport("TSCLIB.dll", EntryPoint = "clearbuffer")]
        public static extern int clearbuffer();

        [DllImport("TSCLIB.dll", EntryPoint = "barcode")]
        public static extern int barcode(string x, string y, string type, string height, string readable,
            string rotation, string narrow, string wide, string code);

        [DllImport("TSCLIB.dll", EntryPoint = "windowsfont")]
        public static extern int windowsfont(int x, int y, int fontheight, int rotation, int fontstyle,
            int fontunderline, string szFaceName, string content);

        [DllImport("TSCLIB.dll", EntryPoint = "printlabel")]
        public static extern int printlabel(string set, string copy);

        [DllImport("TSCLIB.dll", EntryPoint = "closeport")]
        public static extern int closeport();
    }
}
