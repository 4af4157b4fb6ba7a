/*
 * Defines the system-information part of the configuration, serialized to XML as five named info
 * sections. GenerateConfig fills those sections with fixed names, versions and descriptions. It
 * takes the application version from the static AppVersion field and reads the firmware version
 * from a text file on the device. Fields marked XmlIgnore hold runtime values that are exposed
 * through read-only properties and are never written to XML.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace DeviceInterface
{
    [Serializable]
    public class BaseConfig
    {
        public BaseConfig()
        { }
    }

    /// <summary>
    /// 系统信息配置，包括系统各个部件版本以及设置
    /// </summary>
    [Serializable]
    public class SystemConfig : BaseConfig
    {
        /// <summary>
        /// Does nothing in the base; ECXSystemConfig overrides it.
        /// </summary>
        public virtual void GenerateConfig()
        { }
    }

    [Serializable]
    public class ECXSystemConfig : SystemConfig
    {
        [XmlIgnore]
        private const uint flag = 0xA5AC00E5;

        [XmlElement(
          "ApplicationSoftwareInfo", typeof(ApplicationSoftwareInfo)
        )]
        public ApplicationSoftwareInfo ApplicationSoftwareInfo;

        [XmlElement(
            "BaseHardwareSystemInfo", typeof(BaseHardwareSystemInfo)
        )]
        public BaseHardwareSystemInfo BaseHardwareSystemInfo;

        [XmlElement(
            "DataFlashMemoryInfo", typeof(DataFlashMemoryInfo)
        )]
        public DataFlashMemoryInfo DataFlashMemoryInfo;

        [XmlElement(
            "MeasurementHardwareSystemInfo",
            typeof(MeasurementHardwareSystemInfo)
        )]
        public MeasurementHardwareSystemInfo MeasurementHardwareSystemInfo;

        [XmlElement(
            "OperationSystemInfo",
            typeof(OperationSystemInfo)
        )]
        public OperationSystemInfo WindowsCEInfo;

        /// <summary>
        /// Static and shared by all instances; it must be set before GenerateConfig, or the
        /// application version written to XML is null.
        /// </summary>
        [XmlIgnore] public static string AppVersion;

        [XmlIgnore]
        private int channelCount;

        [XmlIgnore]
        private string firmwareVersion;

        [XmlIgnore]
        private int epcMajor;

        /// <summary>
        /// Public and static, so any code can change it, and every instance's IsCardProject reports
        /// the same value.
        /// </summary>
        [XmlIgnore]
        public static int nIsCardProject = 0;

        [XmlIgnore]
        public int EPCMajor
        {
            get
            {
                return epcMajor;
            }
        }

        [XmlIgnore]
        private string embSerial = string.Empty;

        [XmlIgnore]
        public string EMBSerial
        {
            get { return embSerial; }
        }

        [XmlIgnore]
        public int ChannelCount
        {
            get { return channelCount; }
        }

        [XmlIgnore]
        public string FirmwareVersion
        {
            get { return firmwareVersion; }
        }

        [XmlIgnore]
        public int IsCardProject
        {
            get { return nIsCardProject; }
        }

        /// <summary>
        /// Creates all five sections so GenerateConfig can write to them without null checks; XML
        /// deserialization replaces any section present in the file.
        /// </summary>
        public ECXSystemConfig()
        {
            WindowsCEInfo = new OperationSystemInfo();

            BaseHardwareSystemInfo = new BaseHardwareSystemInfo();

            MeasurementHardwareSystemInfo = new MeasurementHardwareSystemInfo();

            ApplicationSoftwareInfo = new ApplicationSoftwareInfo();

            DataFlashMemoryInfo = new DataFlashMemoryInfo();
        }

        /// <summary>
        /// 从本地读取firmwareVersion，被调用
        /// </summary>
        /// <returns></returns>
        private string GetFirmwareVersion()
        {
            // Returns the first line of the version file as it is. It returns this default when
            // the file is missing, when the file is empty so ReadLine gives null, or when any read
            // error occurs. A file whose first line is blank yields an empty string, not the
            // default.
            string defaultVersion = "0.0.9";

            string VersionFileName = "\\Windows\\version.txt";

            if (File.Exists(VersionFileName))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(VersionFileName))
                    {
                        string strReadLine;

                        if ((strReadLine = sr.ReadLine()) != null)
                        {
                            return strReadLine;
                        }
                        else
                        {
                            return defaultVersion;
                        }
                    }
                }
                catch
                {
                    return defaultVersion;
                }
            }
            else
            {
                return defaultVersion;
            }
        }

        /// <summary>
        ///  得到硬件的相关描述信息
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="hi">相关的硬件信息</param>
        /// <returns>返回描述</returns>
        private static string GetDescriptions(
            BoardType type,
            HardwareInformation hi
        )
        {
            string desc = string.Empty;

            return desc;
        }

        // 生成相关的配置信息
        public override void GenerateConfig()
        {
            // Reset to 0 on each call; this method does not set it to anything else.
            channelCount = 0;

            // Reread from the file on every call, so a changed file is picked up the next time the
            // config is generated.
            this.firmwareVersion = GetFirmwareVersion();

            // 首先填充信息
            WindowsCEInfo.Names = "Windows CE";

            WindowsCEInfo.Versions = "5.0";

            WindowsCEInfo.Descriptions = "Windows operating System";

            BaseHardwareSystemInfo.Names = "CoCo Base Hardware System";

            BaseHardwareSystemInfo.Versions = "1.0.0.0";

            BaseHardwareSystemInfo.Descriptions = "Basic Platform of CoCo: XScale 270 520Mhz,"
                     + "64 MB Flash, USB client, USB host, SD card, Ethernet";

            // Only the three SystemInfoBase fields are set here. EPCDVersion, mCoCoType,
            // DeviceChanNum and AvailChanNum keep their previous values, and DataFlashMemoryInfo
            // is not touched.
            MeasurementHardwareSystemInfo.Names = "CoCo Measurement Hardware System";

            MeasurementHardwareSystemInfo.Versions = "1.0.0.0";

            MeasurementHardwareSystemInfo.Descriptions = "Measurement Hardware System: 4GB Flash, " +
                "8-channel input, 1 output, up to 96kHz sample rate, IEPE, input range 10V";

            ApplicationSoftwareInfo.Names = "CoCo Software";

            // Copies the static value at this moment, so a later change to AppVersion is not
            // reflected until GenerateConfig runs again.
            ApplicationSoftwareInfo.Versions = ECXSystemConfig.AppVersion;

            ApplicationSoftwareInfo.Descriptions = "Application software for " +
                "data acquisition and analysis";
        }
    }
}
