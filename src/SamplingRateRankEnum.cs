/*
 * Rank slots for sampling rates: slot zero holds the number of entries, and slots one to three
 * rank the rates from highest down.
 */
namespace DeviceInterface
{
    public enum SamplingRateRankEnum
    {
        /// <summary>
        /// 实际项目数量
        /// </summary>
        TotalBank = 0,

        /// <summary>
        /// 最高级
        /// </summary>
        FirstHighest = 1,

        /// <summary>
        /// 次高级
        /// </summary>
        SecondHighest = 2,

        /// <summary>
        /// 第三级
        /// </summary>
        ThirdHighest = 3
    }
}
