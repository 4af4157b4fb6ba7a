/*
 * String keys for named objects and upload settings, plus the separators used when joining values
 * into one string.
 */
namespace DeviceInterface
{
    public static class ObjectNameConstant
    {
        /// <summary>
        /// Each key's text equals its own name, so renaming a constant does not change the key that
        /// is sent or looked up.
        /// </summary>
        public const string CSAUploadPath = "CSAUploadPath";

        public const string DeviceCommand = "DeviceCommand";

        public const string DeviceConfig = "DeviceConfig";

        public const string DeviceProperty = "DeviceProperty";

        public const string DeviceScreen = "DeviceScreen";

        public const string DSPMessage = "DSPMessage";

        public const string ODSFileInfo = "ODSFileInfo";

        public const string RemoteFrame = "RemoteFrame";

        public const string SignalData = "SignalData";

        public const string CalibResult = "CalibResult";

        public const string DeviceFileListByRange = "DeviceFileListByRange";

        public const string VDCInformationPackage = "VDCInformationPackage";

        public const string VDCSyncPackage = "VDCSyncPackage";

        public const string VDCSyncPackageEx = "VDCSyncPackageEx";

        /// <summary>
        /// SplitChar and SplitString hold the same separator as a char and as a string, so Split
        /// and Join calls built from either agree.
        /// </summary>
        public const char SplitChar = ';';

        public const string SplitString = ";";

        public const string SplitCharSwitchString = "$@#";

        /// <summary>
        /// 上传文件密钥对中的公钥字符串
        /// </summary>
        public const string VDC_RSA_PUB_KEY = "VDC_RSA_PUB_KEY";

        /// <summary>
        /// 上传文件压缩时需要的工厂密码列表
        /// </summary>
        public const string VDC_UploadPassphraseList = "VDC_UploadPassphraseList";
    }
}
