/*
 * Names on the memory card of the VDC folder and of the files inside each factory folder under it.
 * FACTROY and ROUTE are appended to a factory folder's path by plain concatenation, so each begins
 * with its own directory separator.
 */
using System.IO;

namespace Common
{
    public static class VDCPATH
    {
        /// <summary>
        /// VDC folder name, joined to the card folder with Path.Combine
        /// </summary>
        public const string VDC = "VDC";

        /// <summary>
        /// Factory file inside a factory folder
        /// </summary>
        public static readonly string FACTROY = Path.DirectorySeparatorChar + "Factory.xml";

        /// <summary>
        /// Route file inside a factory folder
        /// </summary>
        public static readonly string ROUTE = Path.DirectorySeparatorChar + "Route.xml";
    }
}
