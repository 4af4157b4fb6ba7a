/*
 * Describes the device configuration tree that is read from and written to XML under an
 * "ECX-Config" root, with one child per file-type sub-config and one for system information. The
 * constructor creates the sub-config objects. SetConfigFilePath then assigns their directories,
 * and GenerateConfig asks the file-type sub-configs to build their content. Both methods work on
 * the objects the constructor created, so they expect those fields to still be non-null.
 */
using System;
using System.Xml.Serialization;

namespace DeviceInterface
{
    /// <summary>
    /// COCO系统设备最基础的Config
    /// </summary>
    [Serializable]
    public class BaseDeviceConfig
    {
        //保存配置文件目录地址
        public string ConfigFilePath;

        /// <summary>
        /// 原始更新文件相对路径文件夹，暂时未更新
        /// </summary>
        public string UpdateFilePath;

        /// <summary>
        /// 原始上传文件目录名，暂时未更新
        /// </summary>
        public string UploadFilePath;

        /// <summary>
        /// 生成配置文件
        /// </summary>
        public virtual void GenerateConfig()
        {
        }

        /// <summary>
        /// 设置配置文件目录地址
        /// </summary>
        /// <param name="path"></param>
        public virtual void SetConfigFilePath(string path)
        {
        }
    }

    /// <summary>
    /// ECX系统通用的配置
    /// </summary>
    [Serializable]
    [XmlRoot("ECX-Config")]
    public class ECXDeviceConfig : BaseDeviceConfig
    {
        /// <summary>
        /// CSA文件配置
        /// </summary>
        [XmlElement("CSAs", typeof(CSAFileConfig))]
        public CSAFileConfig CSAConfig;

        /// <summary>
        /// 数据文件配置
        /// </summary>
        [XmlElement("DataFiles", typeof(DataFileConfig))]
        public DataFileConfig DataFileConfig;

        /// <summary>
        /// 屏幕拷贝文件配置
        /// </summary>
		[XmlElement("ScreenCopies", typeof(ScreenCopyFileConfig))]
        public ScreenCopyFileConfig ScreenCopyConfig;

        /// <summary>
        /// 系统信息配置
        /// </summary>
        [XmlElement("SystemInfo", typeof(ECXSystemConfig))]
        public ECXSystemConfig SystemConfig;

        /// <summary>
        /// ARB文件配置
        /// </summary>
        [XmlElement("ArbWaveFiles", typeof(ArbWaveFileConfig))]
        public ArbWaveFileConfig ArbWaveFileConfig;
        /// <summary>
        /// SD卡数据文件配置
        /// </summary>
        [XmlElement("SDCardDataFiles", typeof(SDCardFileConfig))]
        public SDCardFileConfig SDCardFileConfig;

        /// <summary>
        /// Creates five of the six sub-configs; DataFileConfig is left null here, so code that uses
        /// it must create it or get it from deserialization first.
        /// </summary>
        public ECXDeviceConfig()
            : base()
        {
            ScreenCopyConfig = new ScreenCopyFileConfig();

            CSAConfig = new CSAFileConfig();

            ArbWaveFileConfig = new ArbWaveFileConfig();

            SDCardFileConfig = new SDCardFileConfig();

            SystemConfig = new ECXSystemConfig();
        }

        /// <summary>
        /// Forwards to four sub-configs in this order. DataFileConfig and SystemConfig are not
        /// generated here, so SystemConfig.GenerateConfig has to be called on its own.
        /// </summary>
        public override void GenerateConfig()
        {
            ScreenCopyConfig.GenerateConfig();

            CSAConfig.GenerateConfig();

            ArbWaveFileConfig.GenerateConfig();

            SDCardFileConfig.GenerateConfig();
        }

        /// <summary>
        /// CSA and ARB files share one folder under the given path, so "C:\cfg" gives "C:\cfg\CSA"
        /// for both. The SD card and screen copy folders are fixed roots that ignore the path.
        /// </summary>
        public override void SetConfigFilePath(string path)
        {
            ConfigFilePath = path;

            CSAConfig.MainDirectory = ConfigFilePath + "\\CSA";

            ArbWaveFileConfig.MainDirectory = ConfigFilePath + "\\CSA";

            SDCardFileConfig.MainDirectory = "\\Storage Card";

            ScreenCopyConfig.MainDirectory = "\\Storage Card\\Picture folder";
        }
    }
}
