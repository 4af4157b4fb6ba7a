/*
 * Plain serializable records for the named system sections. Each carries a name, version and
 * description; only the measurement section adds an EPCD version, a type code and two channel
 * counts.
 */
using System;

namespace DeviceInterface
{
    [Serializable]
    public class SystemInfoBase
    {
        public string Descriptions;

        public string Names;

        public string Versions;
    }

    [Serializable]
    public class OperationSystemInfo : SystemInfoBase
    { }

    [Serializable]
    public class BaseHardwareSystemInfo : SystemInfoBase
    { }

    [Serializable]
    public class MeasurementHardwareSystemInfo : SystemInfoBase
    {
        public string EPCDVersion;

        public int mCoCoType;

        public int DeviceChanNum;

        public int AvailChanNum;
    }

    [Serializable]
    public class DataFlashMemoryInfo : SystemInfoBase
    { }

    [Serializable]
    public class ApplicationSoftwareInfo : SystemInfoBase
    { }
}
