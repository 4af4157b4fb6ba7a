/*
 * Device detection and connection states, each given an explicit integer so casts to and from int
 * stay fixed.
 */
using System;

namespace DeviceInterface
{
    /// <summary>
    /// 设备状态类型
    /// </summary>
    [Serializable()]
    public enum DeviceStatusType
    {
        Undetected = 0,
        Detected = 1,
        ConnectDetected = 2,
        DisconnectDetected = 3,
        Connected = 4,
        Disconnected = 5,
        Unknown = 6,
        ConnectRequest = 7
    }
}
