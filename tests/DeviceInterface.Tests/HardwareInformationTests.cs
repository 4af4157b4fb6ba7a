/*
 * Feeds HardwareInformation.Initialize a register reader backed by a dictionary and checks each
 * board's results. Checked are its BoardType, serial number, major and minor version, and item
 * list, whose items depend on the board and its major version. Initialize reads every board in one
 * pass. Each test therefore edits its own copy of the registers first and then initializes again,
 * and afterwards GetHardwarInformation returns the stored board.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace DeviceInterface.Tests
{
    /// <summary>
    /// HardwareInformation keeps its boards in static state, so its tests stay in this one class.
    /// </summary>
    public class HardwareInformationTests
    {
        // Each board's registers start at its BoardType value: flag, type / 1000, serial high, serial
        // low, major, minor and batch, then the items of its kind. AD1100Eval has no registers.
        private readonly Dictionary<int, int> registers = new Dictionary<int, int>
        {
            { 1000, 0xA5 }, { 1001, 1 }, { 1002, 0x12 }, { 1003, 0x34 }, { 1004, 2 }, { 1005, 5 }, { 1006, 1 },
            { 1007, 0 }, { 1008, 520 }, { 1009, 16384 }, { 1010, 64 },
            { 2000, 0xA5 }, { 2001, 2 }, { 2002, 0 }, { 2003, 7 }, { 2004, 14 }, { 2005, 1 }, { 2006, 1 },
            { 2007, 8 }, { 2008, 300 }, { 2009, 8192 }, { 2010, 4 }, { 2011, 3 },
            { 2012, 102400 }, { 2013, 51200 }, { 2014, 25600 }, { 2015, 3 },
            { 3000, 0xA5 }, { 3001, 3 }, { 3002, 0 }, { 3003, 9 }, { 3004, 1 }, { 3005, 0 }, { 3006, 1 },
            { 3007, 4 }
        };

        /// <summary>
        /// Returns false for an absent address, which Initialize treats as a refused read.
        /// </summary>
        private bool Read(int address, out int value)
        {
            return registers.TryGetValue(address, out value);
        }

        private static string[] Texts(BoardType type)
        {
            // Used only for boards expected to have items, because a null Items would throw here.
            return HardwareInformation.GetHardwarInformation(type).Items.Select(item => item.ToString()).ToArray();
        }

        [Fact]
        public void InitializeReadsEachBoardsBasicFieldsAndItemsOfItsKind()
        {
            HardwareInformation.Initialize(Read);

            HardwareInformation emb = HardwareInformation.GetHardwarInformation(BoardType.EMB);
            Assert.Equal(BoardType.EMB, emb.BoardType);
            // The serial number is high << 16 | low: 0x12 << 16 | 0x34 = 0x120034.
            Assert.Equal((uint)0x120034, emb.SerialNumber);
            Assert.Equal(2, emb.Major);
            Assert.Equal(5, emb.Minor);
            Assert.Equal(new[]
            {
                "CPU,Intel,XScale PXA270,520MHz,32Bits",
                "SDRAM,Sam sung,K4S51323PF-MF75,64MB",
                "FLASH,Intel,PC28F256P30T85,256MB"
            }, Texts(BoardType.EMB));

            // EPC's items cover the channel count from 2007, the DSP speed from 2008, the bank
            // count from 2011 and three sampling rates from 2012 to 2014.
            Assert.Equal(BoardType.EPC, HardwareInformation.GetHardwarInformation(BoardType.EPC).BoardType);
            Assert.Equal(new[]
            {
                "Total Channel Count:8",
                "DSP,TI,TMS320C6727,300MHz,32Bits,Float Processor",
                "SDRAM,MICRON,MT48LC2M32B2,32MB",
                "SanDisk,MSYSTEMS,MD2533-D8G-X-P,4GB",
                "Banks:3Hz",
                "Highest:102400Hz",
                "Second Highest:51200Hz",
                "Third Highest:25600Hz",
                "CI:CoCo80"
            }, Texts(BoardType.EPC));
            // The bank count plus the three rates make four SamplingRate items.
            Assert.Equal(4, HardwareInformation.GetHardwarInformation(BoardType.EPC)
                .GetHardwareInfoItems(HardwareInfoType.SamplingRate).Count);

            Assert.Equal(new[] { "Total Channel Count:4" }, Texts(BoardType.EPCD));
            // The high half is 0 and the low half is 9, so the serial number is 9.
            Assert.Equal((uint)9, HardwareInformation.GetHardwarInformation(BoardType.EPCD).SerialNumber);

            // Refused addresses are skipped: the board is listed with nothing read.
            HardwareInformation eval = HardwareInformation.GetHardwarInformation(BoardType.AD1100Eval);
            Assert.Equal((BoardType)0, eval.BoardType);
            Assert.Null(eval.Items);
        }

        [Fact]
        public void MajorVersionOutsideKnownRangeGivesNoItems()
        {
            // A major version of 15 is still stored, but no item list matches it.
            registers[2004] = 15;
            HardwareInformation.Initialize(Read);

            HardwareInformation epc = HardwareInformation.GetHardwarInformation(BoardType.EPC);
            Assert.Equal(15, epc.Major);
            Assert.Null(epc.Items);
        }

        [Fact]
        public void RefusedRegisterStillAdvancesTheAddress()
        {
            // Address 3001 holds EPCD's type and 2008 holds EPC's DSP speed. The values after each
            // one must still be read from their own addresses.
            registers.Remove(3001);
            registers.Remove(2008);
            HardwareInformation.Initialize(Read);

            HardwareInformation epcd = HardwareInformation.GetHardwarInformation(BoardType.EPCD);
            Assert.Equal((uint)9, epcd.SerialNumber);
            Assert.Equal(1, epcd.Major);
            Assert.Equal(new[] { "Total Channel Count:4" }, Texts(BoardType.EPCD));
            // Items after the refused address keep their places, so SDRAM and CI are read as
            // before.
            Assert.Equal("SDRAM,MICRON,MT48LC2M32B2,32MB", Texts(BoardType.EPC)[1]);
            Assert.Equal("CI:CoCo80", Texts(BoardType.EPC).Last());
        }

        [Fact]
        public void SerialNumberSplitsIntoHighAndLowHalves()
        {
            HardwareInformation info = new HardwareInformation();
            // 0x12345678 splits into high 0x1234 and low 0x5678, and the board type is set with
            // it.
            info.SetSerialNumber(0x12345678u, BoardType.EPCD);

            Assert.Equal((uint)0x1234, info.SerialHigh);
            Assert.Equal((uint)0x5678, info.SerialLow);
            Assert.Equal(0x12345678u, info.SerialNumber);
            Assert.Equal(BoardType.EPCD, info.BoardType);
        }
    }
}
