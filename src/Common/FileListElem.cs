/*
 * One entry of the device's file listing. A struct, so entries compare by value.
 */
using System;

namespace Common
{
    [Serializable]
    public struct FileListElem
    {
        /// <summary>
        /// File length in bytes
        /// </summary>
        public uint nFileLength;

        /// <summary>
        /// File offset in the device storage
        /// </summary>
        public uint nFileOffset;
    }
}
