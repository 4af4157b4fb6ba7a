/*
 * Device kinds; CoCo80 is 2 here but 3 in CoCoTypeEnum.
 */
using System;

namespace DeviceInterface
{
    /// <summary>
    /// 公共客户端设备类型的枚举
    /// </summary>
    [Serializable()]
    public enum DeviceType
    {
        Undefined = 0,
        CoCo = 1,
        CoCo80 = 2,
        Simulator = 3
    }
}
