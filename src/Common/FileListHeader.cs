/*
 * Header of the device's file listing.
 */
using System;

namespace Common
{
    [Serializable]
    public class FileListHeader
    {
        /// <summary>
        /// Number of files in the device listing
        /// </summary>
        public uint nCurFileNum;
    }
}
