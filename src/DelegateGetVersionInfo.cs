using System.Xml.Serialization;

namespace DeviceInterface
{
    #region 代理调用对象

    /// <summary>
    /// 使用一个指示硬件版本信息的字符串返回一个32位整数值。
    /// </summary>
    /// <param name="address">指示硬件版本信息的字符串</param>
    /// <param name="value">表示版本信息的32位整数</param>
    public delegate bool DelegateGetVersionInfo(int address, out int value);

    #endregion

}
