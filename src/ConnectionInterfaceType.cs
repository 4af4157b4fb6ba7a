using System;

namespace DeviceInterface
{
    /// <summary>
    /// 通信接口类型
    /// </summary>
    [Serializable()]
    public enum ConnectionInterfaceType
    {
        /// <summary>
        /// 未知/未定义
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// USB端口
        /// </summary>
        USB = 1,

        /// <summary>
        /// 以太网端口
        /// </summary>
        Ethernet = 2,

        /// <summary>
        /// 无线通信端口
        /// </summary>
        Wireless = 3,

        /// <summary>
        /// 串口
        /// </summary>
        Serial = 4,

        /// <summary>
        /// 红外
        /// </summary>
        Infrared = 5
    }
}
