/*
 * Codes for CoCo device variants; zero marks an unknown one.
 */
namespace DeviceInterface
{
    /// <summary>
    /// 公共客户端设备类型的枚举
    /// </summary>
    public enum CoCoTypeEnum
    {
        CoCoUnKnown = 0,
        CoCo20 = 1,
        CoCo90 = 2,
        CoCo80 = 3
    }
}
