/*
 * File extensions shared by the device's file listings, with their leading dot.
 */
namespace Common
{
    public static class CommonConstant
    {
        /// <summary>
        /// Plain CSA file extension
        /// </summary>
        public const string csaFileExt = ".csa";

        /// <summary>
        /// Compressed CSA file extension
        /// </summary>
        public const string csazFileExt = ".csaz";
    }
}
