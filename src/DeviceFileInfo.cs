/*
 * One storage file's entry: status, last-write time, full path, byte size and group string.
 */
using System;

namespace DeviceInterface
{
    [Serializable]
    public class DeviceFileInfo
    {
        public DeviceFileStatus DeviceFileStatus;

        public DateTime ModifyDate;

        public string Name;

        public long Size;
        public string CSAGroupInformation;
    }
}
