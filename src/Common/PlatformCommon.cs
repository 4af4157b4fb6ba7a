/*
 * Platform helpers for the device's storage.
 */
using System.IO;

namespace Common
{
    public static class PlatformCommon
    {
        /// <summary>
        /// Free bytes, available to the caller, of the disk that holds path.
        /// </summary>
        /// <param name="path">A file or folder on the disk</param>
        /// <returns>The free bytes</returns>
        public static long GetDiskFreeSize(string path)
        {
            DriveInfo drive = new DriveInfo(Path.GetFullPath(path));

            return drive.AvailableFreeSpace;
        }
    }
}
