/*
 * Builds a catalogue of hardware facts for each board type by reading numbered words through a
 * caller-supplied reader, and defines the item classes that hold each fact. Initialize must run
 * first. For every BoardType value it reads seven basic words starting at that value's number. It
 * then reads board-specific words chosen by the board type and the major version just read, turns
 * them into items on a fresh HardwareInformation, and caches that object by type. Callers fetch
 * the cached object with GetHardwarInformation and query its items by HardwareInfoType, and each
 * item subclass adds its own fields and a comma-separated ToString for display.
 */
using System;

namespace DeviceInterface
{
    /// <summary>
    /// Holds one board's identity (flag, board type, a serial number split into two halves, and a
    /// version triple) plus a list of typed items; the static members form a process-wide cache
    /// shared by all instances.
    /// </summary>
    [Serializable]
    public class HardwareInformation : IHardwareSerialNumber
    {
        protected BoardType boardType;

        /// <summary>
        /// Number of consecutive words ReadBasicHardwareInfo consumes before the board-specific
        /// words begin.
        /// </summary>
        private const int basicInfoCount = 7;

        /// <summary>
        /// Set by Initialize and called by both read helpers. It returns true when the word at the
        /// given address was read into its out value; on false the helpers skip that word.
        /// </summary>
        protected static DelegateGetVersionInfo getVersionInfo;

        /// <summary>
        /// Filled by Initialize with one entry per BoardType value; a later Initialize call
        /// overwrites entries instead of adding new ones.
        /// </summary>
        protected static System.Collections.Generic.Dictionary<
            BoardType, 
            HardwareInformation
        > hardwareInfoes;

        /// <summary>
        /// Created lazily by AddItem, so it stays null until the first item is added; the two query
        /// methods treat that null differently.
        /// </summary>
        protected System.Collections.Generic.List<HardwareInfoItem> items;

        protected ushort major;

        protected ushort minor;

        protected ushort productBatchVersion;

        protected uint serialHigh;

        protected uint serialLow;

        protected uint flag;

        public HardwareInformation() { }

        public HardwareInformation(BoardType type)
        {
            boardType = type;
        }

        /// <summary>
        /// The cache exists from first use of the class, so GetHardwarInformation can be called
        /// before Initialize and simply finds nothing.
        /// </summary>
        static HardwareInformation()
        {
            hardwareInfoes = 
                new System.Collections.Generic.Dictionary<
                    DeviceInterface.BoardType, DeviceInterface.HardwareInformation
                >();
        }

        /// <summary>
        /// Returns null until Initialize has run, because Initialize is what stores an entry for
        /// every board type.
        /// </summary>
        public static HardwareInformation GetHardwarInformation(
            BoardType type
        )
        {
            if (hardwareInfoes.ContainsKey(type))
            {
                return hardwareInfoes[type];
            }

            return null;
        }

        /// <summary>
        /// Reads every board type in one pass. For a type whose numeric value is N, words N to N+6
        /// fill the basic fields and the board-specific words start at N+7, because
        /// ReadBasicHardwareInfo advances addr by reference.
        /// </summary>
        public static void Initialize(
            DelegateGetVersionInfo delGetVersion
        )
        {
            int addr = 0;

            HardwareInformation info = null;

            // The reader must be stored before the helpers run, since they reach it only through
            // the static field.
            getVersionInfo = delGetVersion;

            foreach (BoardType type in Enum.GetValues(typeof(BoardType)))
            {
                addr = (int)type;

                // A new object per type, built with the parameterless constructor. Its boardType
                // comes from the word read, not from the loop variable used as the cache key.
                info = new HardwareInformation();

                ReadBasicHardwareInfo(ref addr, info);

                // Must follow ReadBasicHardwareInfo, because the board-specific layout is chosen
                // by hi.major, which the basic read sets. If the major word fails to read, major
                // stays 0 and no board-specific words are read.
                ReadSpecialHardwareInfoByType(type, ref addr, info);

                hardwareInfoes[type] = info;
            }
        }

        /// <summary>
        /// Reads the board-specific words starting at addr and advances it once per word, whether
        /// or not the read succeeds, so each index always maps to the same address offset. A failed
        /// read produces no item. Indexes without a case are consumed without creating one.
        /// </summary>
        private static void ReadSpecialHardwareInfoByType(BoardType type,
            ref int addr, HardwareInformation hi)
        {
            int count = 0;

            int value, index;

            HardwareInfoItem item;

            switch (type)
            {
                case DeviceInterface.BoardType.EMB:

                    // EMB majors 1 to 10 share one four-word layout; any other major reads nothing
                    // for this board.
                    switch (hi.major)
                    {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:

                            count = 4;

                            for (index = 0; index < count; index++, addr++)
                            {
                                // Index 0 has no case here, so the first EMB word is read but
                                // ignored; indexes 1 to 3 give CPU frequency, SDRAM size and flash
                                // size.
                                if (getVersionInfo(addr, out value))
                                {
                                    item = null;

                                    switch (index)
                                    {
                                        case 1:

                                            // The frequency passed to the constructor is replaced
                                            // at once by the word just read.
                                            item = new CPUInfoItem(
                                                "Intel",
                                                "XScale PXA270",
                                                0,
                                                "MHz",
                                                32
                                            );

                                            (
                                                item as CPUInfoItem
                                            ).MainFrequency = value;

                                            break;

                                        case 2:

                                            // SDRAM size is value * 4 / 1024 in integer
                                            // arithmetic. For example, 16384 gives 65536 / 1024 =
                                            // 64, and any value below 256 gives 0.
                                            item = new SDRAMInfoItem(
                                                "Sam sung",
                                                "K4S51323PF-MF75",
                                                0,
                                                "MB"
                                            );

                                            (
                                                item as SDRAMInfoItem
                                            ).Size = value * 4 / 1024;

                                            break;

                                        case 3:

                                            // Flash size is four times the word, so 8 gives 32.
                                            item = new FLASHInfoItem(
                                                "Intel",
                                                "PC28F256P30T85",
                                                0,
                                                "MB"
                                            );

                                            (
                                                item as FLASHInfoItem
                                            ).Size = value * 4;

                                            break;

                                        default:
                                            break;
                                    }

                                    // Only indexes that matched a case produce an item.
                                    if (item != null)
                                    {
                                        hi.AddItem(item);
                                    }
                                }
                            }

                            break;

                        default:

                            break;
                    }

                    break;

                case DeviceInterface.BoardType.EPC:

                    // EPC majors 1 to 14 use a nine-word layout. It holds the channel count, DSP
                    // frequency, SDRAM size and storage size, then four sampling-rate words ranked
                    // from total bank count down to third highest, and finally a type code.
                    switch (hi.major)
                    {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                        case 14:

                            count = 9;

                            for (index = 0; index < count; index++, addr++)
                            {
                                if (getVersionInfo(addr, out value))
                                {
                                    item = null;

                                    switch (index)
                                    {
                                        //Manufacturer of ECCD Child Board Is Empty
                                        case (0) :

                                            //ECC Child Board Channel Information

                                            item = new ChannelInfoItem(
                                                "",
                                                "",
                                                4
                                            );

                                            (
                                                item as ChannelInfoItem
                                            ).ChannelCount = value;

                                            break;

                                        case (1):

                                            // The 250 frequency and the 8 MB size given to these
                                            // constructors are overwritten by the words read; only
                                            // the strings and the bit width come from the
                                            // constructor arguments.
                                            item = new DSPInfoItem(
                                                "TI",
                                                "TMS320C6727",
                                                250,
                                                "MHz",
                                                32,
                                                "Float Processor"
                                            );

                                            (
                                                item as DSPInfoItem
                                            ).MainFrequency = value;

                                            break;

                                        case (2):

                                            item = new SDRAMInfoItem(
                                                "MICRON",
                                                "MT48LC2M32B2",
                                                8,
                                                "MB"
                                            );

                                            (
                                                item as SDRAMInfoItem
                                            ).Size = value * 4 / 1024;

                                            break;

                                        case (3):

                                            // Storage size is stored exactly as read, with no
                                            // scaling, unlike the SDRAM size.
                                            item = new SanDiskInfoItem(
                                                "MSYSTEMS",
                                                "MD2533-D8G-X-P",
                                                0,
                                                "GB"
                                            );

                                            (
                                                item as SanDiskInfoItem
                                            ).Size = value;

                                            break;

                                        case (4):

                                            // Four words share this item class. The rank enum and
                                            // the Model label tell them apart, and the Model label
                                            // is what ToString prints.
                                            item = new SamplingRateInfoItem(
                                                "",
                                                "Banks",
                                                SamplingRateRankEnum.TotalBank
                                            );

                                            (
                                                item as SamplingRateInfoItem
                                            ).SamplingInfo = value;

                                            break;

                                        case (5):

                                            item = new SamplingRateInfoItem(
                                                "",
                                                "Highest",
                                                SamplingRateRankEnum.FirstHighest
                                            );

                                            (
                                                item as SamplingRateInfoItem
                                            ).SamplingInfo = value;

                                            break;

                                        case (6):

                                            item = new SamplingRateInfoItem(
                                                "",
                                                "Second Highest",
                                                SamplingRateRankEnum.SecondHighest
                                            );

                                            (
                                                item as SamplingRateInfoItem
                                            ).SamplingInfo = value;

                                            break;

                                        case (7):

                                            item = new SamplingRateInfoItem(
                                                "",
                                                "Third Highest",
                                                SamplingRateRankEnum.ThirdHighest
                                            );

                                            (
                                                item as SamplingRateInfoItem
                                            ).SamplingInfo = value;

                                            break;

                                        case (8):

                                            // The raw word is cast to CoCoTypeEnum without a range
                                            // check, so a value with no defined member is stored
                                            // as it is.
                                            item = new CoCoTypeInfoItem(
                                                "CI",
                                                ""
                                            );

                                            (
                                                item as CoCoTypeInfoItem
                                            ).mType = (CoCoTypeEnum)value;

                                            break;

                                        default:
                                            break;
                                    }

                                    if (item != null)
                                    {
                                        hi.AddItem(item);
                                    }
                                }
                            }

                            break;

                        default:

                            break;
                    }

                    break;

                case DeviceInterface.BoardType.EPCD:

                    // EPCD majors 1 to 10 read a single word, the channel count.
                    switch (hi.major)
                    {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:

                            count = 1;

                            for (index = 0; index < count; index++, addr++)
                            {
                                if (getVersionInfo(addr, out value))
                                {
                                    item = null;

                                    switch (index)
                                    {
                                        case 0:

                                            item = new ChannelInfoItem(
                                                "",
                                                "",
                                                0
                                            );

                                            (
                                                item as ChannelInfoItem
                                            ).ChannelCount = value;

                                            break;

                                        default:
                                            break;
                                    }

                                    if (item != null)
                                    {
                                        hi.AddItem(item);
                                    }
                                }
                            }

                            break;

                        default:

                            break;
                    }

                    break;

                default:

                    break;
            }
        }

        /// <summary>
        /// Reads the seven basic words in fixed order: flag, board type code, serial high, serial
        /// low, major, minor and batch version. addr advances for every index, including failed
        /// reads, which leave the matching field at its default.
        /// </summary>
        private static void ReadBasicHardwareInfo(
            ref int addr, HardwareInformation hi
        )
        {
            //read base info
            for (int i = 0; i < basicInfoCount; i++, addr++)
            {
                int value;

                if (getVersionInfo(addr, out value))
                {
                    switch (i)
                    {
                        case 0:

                            hi.flag = (uint)value;

                            break;

                        case 1:

                            // The word holds the board type divided by 1000, so 2 becomes
                            // BoardType value 2000; there is no check that the result is a defined
                            // member.
                            hi.boardType = (BoardType)(value * 1000);

                            break;

                        case 2:

                            hi.serialHigh = (uint)value;

                            break;

                        case 3:

                            hi.serialLow = (uint)value;

                            break;

                        case 4:

                            // The ushort cast keeps only the low 16 bits in the default unchecked
                            // context, so 70000 becomes 4464.
                            hi.major = (ushort)value;

                            break;

                        case 5:

                            hi.minor = (ushort)value;

                            break;

                        case 6:

                            hi.productBatchVersion = (ushort)value;

                            break;

                        default:
                            break;
                    }
                }
                else
                {
                    // This continue is the last statement of the loop body, so it only makes the
                    // skip explicit; the for-step still advances addr.
                    continue;
                }
            }
        }

        /// <summary>
        /// Adds the item unless this same instance is already in the list and returns whether it
        /// was added. HardwareInfoItem does not override Equals, so two separately built items with
        /// equal fields are both kept.
        /// </summary>
        public virtual bool AddItem(HardwareInfoItem item)
        {
            if (items == null)
            {
                items = new System.Collections.Generic.List<HardwareInfoItem>();
            }

            if (!items.Contains(item))
            {
                items.Add(item);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the first item of the given type in insertion order, or null when none matches
        /// or no item was ever added.
        /// </summary>
        public virtual HardwareInfoItem GetHardwareInfoItem(
            HardwareInfoType hiType
        )
        {
            if (items != null)
            {
                HardwareInfoItem retValue = null;

                foreach (HardwareInfoItem item in items)
                {
                    if (item.Type == hiType)
                    {
                        retValue = item;

                        break;
                    }
                }

                return retValue;
            }

            return null;
        }

        /// <summary>
        /// Returns null only when no item was ever added; if the list exists but nothing matches,
        /// it returns an empty list, so callers must handle both results.
        /// </summary>
        public virtual System.Collections.Generic.List<
            HardwareInfoItem
        > GetHardwareInfoItems(
            HardwareInfoType hiType
        )
        {
            if (items != null)
            {
                System.Collections.Generic.List<HardwareInfoItem> retValue =
                    new System.Collections.Generic.List<HardwareInfoItem>();

                foreach (HardwareInfoItem item in items)
                {
                    if (item.Type == hiType)
                    {
                        retValue.Add(item);
                    }
                }

                return retValue;
            }

            return null;
        }

        /// <summary>
        /// Serialized as a HardwareInfomationItems element with one Item child per entry; the
        /// setter replaces the whole list and also accepts null.
        /// </summary>
        [System.Xml.Serialization.XmlArray("HardwareInfomationItems")]
        [System.Xml.Serialization.XmlArrayItem(
            "Item", typeof(HardwareInfoItem)
        )]
        public virtual System.Collections.Generic.List<
            HardwareInfoItem
        > Items
        {
            get
            {
                return items;
            }

            set
            {
                items = value;
            }
        }

        public virtual uint Flag
        {
            get
            {
                return flag;
            }

            set
            {
                flag = value;
            }
        }

        public virtual uint SerialHigh
        {
            get
            {
                return serialHigh;
            }

            set
            {
                serialHigh = value;
            }
        }

        public virtual uint SerialLow
        {
            get
            {
                return serialLow;
            }

            set
            {
                serialLow = value;
            }
        }

        /// <summary>
        /// Combines the halves as (high &lt;&lt; 16) + low, so high 0x12 and low 0x3456 give
        /// 0x123456. A low part wider than 16 bits would add into the high half. Assignments are
        /// ignored, so use SetSerialNumber to change the value.
        /// </summary>
        public virtual uint SerialNumber
        {
            get
            {
                return (
                    (serialHigh << 16) + serialLow
                );
            }

            set
            { }
        }

        public BoardType BoardType
        {
            get
            {
                return boardType;
            }

            set
            {
                boardType = value;
            }
        }

        /// <summary>
        /// Splits a 32-bit serial so that SerialNumber returns it unchanged: 0x00123456 gives high
        /// 0x12 and low 0x3456. Also sets the board type and always returns true.
        /// </summary>
        public virtual bool SetSerialNumber(
            uint serialNumber, BoardType boardType
        )
        {
            serialHigh = serialNumber >> 16;

            serialLow = serialNumber & ushort.MaxValue;

            this.boardType = boardType;

            return true;
        }

        /// <summary>
        /// The ushort parameters make both halves fit in 16 bits, so SerialNumber recombines them
        /// without overlap; always returns true.
        /// </summary>
        public bool SetSerialNumber(
            ushort serialHigh, ushort serialLow, BoardType boardType
        )
        {
            this.serialHigh = serialHigh;

            this.serialLow = serialLow;

            this.boardType = boardType;

            return true;
        }

        public ushort Major
        {
            get
            {
                return major;
            }

            set
            {
                major = value;
            }
        }

        public ushort Minor
        {
            get
            {
                return minor;
            }

            set
            {
                minor = value;
            }
        }

        public ushort ProductBatchVersion
        { 
            get
            {
                return productBatchVersion;
            }

            set
            {
                productBatchVersion = value;
            }
        }

        /// <summary>
        /// Sets all three version fields together and always returns true.
        /// </summary>
        public bool SetVersion(ushort major, ushort minor, 
            ushort productBatchVersion)
        {
            this.major = major;

            this.minor = minor;

            this.productBatchVersion = productBatchVersion;

            return true;
        }
    }

    /// <summary>
    /// Base for every hardware fact. The Type set by the subclass constructor is what
    /// GetHardwareInfoItem and GetHardwareInfoItems match on; the parameterless constructors leave
    /// it at its default.
    /// </summary>
    [Serializable]
    public class HardwareInfoItem
    {
        public string Desc;

        public string Manufacturer;

        public string Model;

        public HardwareInfoType Type;

        public HardwareInfoItem(
            HardwareInfoType type, string manufacturer, string model
        )
        {
            Type = type;

            Manufacturer = manufacturer;

            Model = model;
        }

        public HardwareInfoItem()
        { }

        public override string ToString()
        {
            // Prints the enum name of Type, then manufacturer and model, for example "SDRAM,M,X".
            string format = "{0},{1},{2}";

            return string.Format(
                format, Type, Manufacturer, Model
            );
        }
    }

    /// <summary>
    /// Storage item whose ToString joins size and unit without a space, so 4 and "GB" print as
    /// "4GB".
    /// </summary>
    [Serializable]
    public class SanDiskInfoItem : HardwareInfoItem
    {
        public int Size;

        public string SizeUnit;

        public SanDiskInfoItem(
            string manufacturer,
            string model,
            int size,
            string sizeunit
        )
            : base(HardwareInfoType.SanDisk, manufacturer, model)
        {
            Size = size;

            SizeUnit = sizeunit;
        }

        public SanDiskInfoItem()
        { }

        public override string ToString()
        {
            string format = "{0},{1},{2},{3}{4}";

            return string.Format(
                format, Type, Manufacturer, Model, Size, SizeUnit
            );
        }
    }

    [Serializable]
    public class DSPInfoItem : HardwareInfoItem
    {
        public int Bits;

        public int MainFrequency;

        public string MainFrequencyUnit;

        public DSPInfoItem(
            string manufacturer,
            string model,
            int mainFreq,
            string mainFreqUnit,
            int bits
        )
            : base(HardwareInfoType.DSP, manufacturer, model)
        {
            MainFrequency = mainFreq;

            MainFrequencyUnit = mainFreqUnit;

            Bits = bits;
        }

        /// <summary>
        /// Chains to the five-argument constructor and then sets Desc, so both constructors fill
        /// Type, frequency and bits the same way.
        /// </summary>
        public DSPInfoItem(
            string manufacturer, string model, int mainFreq,
            string mainFreqUnit, int bits, string desc
        )
            : this(manufacturer, model, mainFreq, mainFreqUnit, bits)
        {
            Desc = desc;
        }

        public DSPInfoItem()
        { }

        /// <summary>
        /// Desc is added as a seventh field only when it is non-empty, so "DSP,M,X,250MHz,32Bits"
        /// becomes "DSP,M,X,250MHz,32Bits,D" when Desc is "D".
        /// </summary>
        public override string ToString()
        {
            string format = null;

            if (!string.IsNullOrEmpty(Desc))
            {
                format = "{0},{1},{2},{3}{4},{5}Bits,{6}";

                return string.Format(
                    format, Type, Manufacturer, Model,
                    MainFrequency, MainFrequencyUnit, Bits, Desc
                );
            }
            else
            {
                format = "{0},{1},{2},{3}{4},{5}Bits";

                return string.Format(
                    format, Type, Manufacturer, Model,
                    MainFrequency, MainFrequencyUnit, Bits
                );
            }
        }
    }

    /// <summary>
    /// CPU counterpart of DSPInfoItem without the optional description; its ToString always prints
    /// six fields.
    /// </summary>
    [Serializable]
    public class CPUInfoItem : HardwareInfoItem
    {
        public int Bits;

        public int MainFrequency;

        public string MainFrequencyUnit;

        public CPUInfoItem(
            string manufacturer,
            string model,
            int mainFreq,
            string mainFreqUnit,
            int bits
        )
            : base(HardwareInfoType.CPU, manufacturer, model)
        {
            MainFrequency = mainFreq;

            MainFrequencyUnit = mainFreqUnit;

            Bits = bits;
        }

        public CPUInfoItem()
        { }

        public override string ToString()
        {
            string format = "{0},{1},{2},{3}{4},{5}Bits";

            return string.Format(
                format, Type, Manufacturer, Model,
                MainFrequency, MainFrequencyUnit, Bits
            );
        }
    }

    /// <summary>
    /// For board reads, Size is the value ReadSpecialHardwareInfoByType computes from the raw word,
    /// not the size passed to the constructor.
    /// </summary>
    [Serializable]
    public class SDRAMInfoItem : HardwareInfoItem
    {
        public int Size;

        public string SizeUnit;

        public SDRAMInfoItem(
            string manufacturer,
            string model,
            int size,
            string sizeunit
        )
            : base(HardwareInfoType.SDRAM, manufacturer, model)
        {
            Size = size;

            SizeUnit = sizeunit;
        }

        public SDRAMInfoItem()
        { }

        public override string ToString()
        {
            string format = "{0},{1},{2},{3}{4}";

            return string.Format(
                format, Type, Manufacturer, Model, Size, SizeUnit
            );
        }
    }

    /// <summary>
    /// For board reads, Size is overwritten with four times the raw word after construction.
    /// </summary>
    [Serializable]
    public class FLASHInfoItem : HardwareInfoItem
    {
        public int Size;

        public string SizeUnit;

        public FLASHInfoItem(
            string manufacturer,
            string model,
            int size,
            string sizeunit
        )
            : base(HardwareInfoType.FLASH, manufacturer, model)
        {
            Size = size;

            SizeUnit = sizeunit;
        }

        public FLASHInfoItem()
        { }

        public override string ToString()
        {
            string format = "{0},{1},{2},{3}{4}";

            return string.Format(
                format, Type, Manufacturer, Model, Size, SizeUnit
            );
        }
    }

    [Serializable]
    public class LCDInfoItem : HardwareInfoItem
    {
        //May have two different color specification. e.g. YES = 8Bits.
        public int ColorLevel;

        //"Bits"/"BankBits"
        public string ColorLevelUnit;

        public int Height;

        public int Width;

        public LCDInfoItem(
            string manufacturer, string model, int width, int height,
            int colorLevel, string colorLevelUnit
        )
            : base(HardwareInfoType.LCD, manufacturer, model)
        {
            Width = width;

            Height = height;

            ColorLevel = colorLevel;

            ColorLevelUnit = colorLevelUnit;
        }

        public LCDInfoItem()
        { }

        public override string ToString()
        {
            // Shows the resolution as width*height, so 800 and 480 print "800*480", followed by
            // color level and unit joined without a space.
            string format = "{0},{1},{2},{3}*{4},{5}{6}";

            return string.Format(
                format, Type, Manufacturer, Model,
                Width, Height, ColorLevel, ColorLevelUnit
            );
        }
    }

    /// <summary>
    /// Carries only the base fields and uses the base ToString.
    /// </summary>
    [Serializable]
    public class NetWorkInfoItem : HardwareInfoItem
    {
        public NetWorkInfoItem(string manufacturer, string model)
            : base(HardwareInfoType.Network, manufacturer, model)
        { }

        public NetWorkInfoItem()
        { }
    }

    /// <summary>
    /// Carries only the base fields and uses the base ToString.
    /// </summary>
    [Serializable]
    public class AudioInfoItem : HardwareInfoItem
    {
        public AudioInfoItem(
            string manufacturer, string model
        )
            : base(HardwareInfoType.Audio, manufacturer, model)
        { }

        public AudioInfoItem()
        { }
    }

    /// <summary>
    /// ToString reports only the count and ignores manufacturer and model; this class has no
    /// parameterless constructor.
    /// </summary>
    [Serializable]
    public class ChannelInfoItem : HardwareInfoItem
    {
        public int ChannelCount;

        public ChannelInfoItem(
            string manufacturer,
            string model,
            int count
        )
            : base(HardwareInfoType.Channel, manufacturer, model)
        {
            ChannelCount = count;
        }

        public override string ToString()
        {
            string format = "Total Channel Count:{0}";

            return string.Format(
                format, ChannelCount
            );
        }
    }

    [Serializable]
    public class SamplingRateInfoItem : HardwareInfoItem
    {
        public int SamplingInfo;

        public SamplingRateRankEnum mRank;

        public SamplingRateInfoItem(
            string manufacturer,
            string model,
            SamplingRateRankEnum rank
        )
            : base(HardwareInfoType.SamplingRate, manufacturer, model)
        {
            this.mRank = rank;
        }

        /// <summary>
        /// Prints the Model label and the rate, so "Highest" and 96000 print "Highest:96000Hz";
        /// mRank is stored but not printed.
        /// </summary>
        public override string ToString()
        {
            string format = "{0}:{1}Hz";

            return string.Format(
                format,
                Model,
                SamplingInfo
            );
        }
    }

    [Serializable]
    public class BatteryInfoItem : HardwareInfoItem
    {
        public float Output;

        public string OutputUnit;

        public BatteryInfoItem(
            string manufacturer, string model,
            float output, string outputUnit
        )
            : base(HardwareInfoType.Battery, manufacturer, model)
        {
            Output = output;

            OutputUnit = outputUnit;
        }

        public BatteryInfoItem()
        { }

        /// <summary>
        /// Output is printed with two decimals, so 3.7 with unit "V" ends in ",3.70V".
        /// </summary>
        public override string ToString()
        {
            string format = "{0},{1},{2},{3:f2}{4}";

            return string.Format(
                format, Type, Manufacturer, Model, Output, OutputUnit
            );
        }
    }

    [Serializable]
    public class CoCoTypeInfoItem : HardwareInfoItem
    {
        public CoCoTypeEnum mType;

        public CoCoTypeInfoItem(
            string manufacturer, string model
        ) : base(HardwareInfoType.CoCoVersion, manufacturer, model)
        { }

        public CoCoTypeInfoItem()
        { }

        /// <summary>
        /// Prints the manufacturer and the member name of mType; a value with no defined member
        /// prints as its number.
        /// </summary>
        public override string ToString()
        {
            string format = "{0}:{1}";

            return string.Format(
                format, Manufacturer, mType.ToString()
            );
        }
    }
}
