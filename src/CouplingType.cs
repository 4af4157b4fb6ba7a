/*
 * Flag values occupy separate hex digits, so AC | DC gives 0x0011.
 */
using System;

namespace DeviceInterface
{
    /// <summary>
    /// 信号输入耦合类型枚举
    /// </summary>
    [Flags]
    public enum CouplingType
    {
        AC = 0x0001,
        DC = 0x0010,
        ICP = 0x0100
    }
}
