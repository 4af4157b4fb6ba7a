/*
 * Calls the library as the device's program does: lists the configuration folder and writes it as
 * XML, then, given a registers file that stands in for the device's version registers, prints each
 * board's hardware.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Xml.Serialization;
using DeviceInterface;

namespace DeviceConfigExample
{
    public static class Program
    {
        /// <summary>
        /// Maps register address to value. It is filled from the registers file before
        /// HardwareInformation.Initialize, and ReadRegister answers from it.
        /// </summary>
        private static Dictionary<int, int> registers = new Dictionary<int, int>();

        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: DeviceConfigExample FOLDER [REGISTERS]");
                return 1;
            }

            // AppVersion is set before SystemConfig.GenerateConfig below, because the system
            // information test shows that call copying it into ApplicationSoftwareInfo.Versions.
            ECXSystemConfig.AppVersion = typeof(Program).Assembly.GetName().Version.ToString();

            ECXDeviceConfig config = new ECXDeviceConfig();
            // TempFolder and DelUnzip must be in place before GenerateConfig so that .csaz files
            // can be unpacked to read their group.
            config.CSAConfig.TempFolder = Path.GetTempPath();
            config.CSAConfig.DelUnzip = Unzip;
            // SetConfigFilePath comes before GenerateConfig because it sets the folders, such as
            // CSAConfig.MainDirectory, that GenerateConfig lists.
            config.SetConfigFilePath(args[0]);
            config.GenerateConfig();
            config.SystemConfig.GenerateConfig();

            new XmlSerializer(typeof(ECXDeviceConfig)).Serialize(Console.Out, config);
            Console.WriteLine();

            if (args.Length > 1)
            {
                foreach (string line in File.ReadAllLines(args[1]))
                {
                    // A null separator splits on whitespace, and RemoveEmptyEntries drops runs of
                    // it, so "1000   165" gives two fields. Lines without exactly two fields are
                    // skipped, and int.Parse accepts decimal only.
                    string[] pair = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    if (pair.Length == 2)
                    {
                        // The indexer is used rather than Add, so a repeated address keeps its
                        // last value.
                        registers[int.Parse(pair[0])] = int.Parse(pair[1]);
                    }
                }

                // The registers dictionary is complete by now, because Initialize does its reads
                // through ReadRegister during this call.
                HardwareInformation.Initialize(ReadRegister);

                foreach (BoardType type in Enum.GetValues(typeof(BoardType)))
                {
                    HardwareInformation info = HardwareInformation.GetHardwarInformation(type);
                    Console.WriteLine("{0}: board type {1}, serial number {2}, version {3}.{4}",
                        type, info.BoardType, info.SerialNumber, info.Major, info.Minor);

                    // A board whose registers are absent comes back with null Items, as the tests
                    // show.
                    if (info.Items != null)
                    {
                        foreach (HardwareInfoItem item in info.Items)
                        {
                            Console.WriteLine("    " + item);
                        }
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// The compressed CSA file is a zip archive whose single entry is the CSA file.
        /// </summary>
        private static bool Unzip(string src, string dest, string pwd)
        {
            // The archive's first entry is written to dest. A failure throws rather than returning
            // false.
            using (ZipArchive zip = ZipFile.OpenRead(src))
            {
                zip.Entries[0].ExtractToFile(dest);
            }

            return true;
        }

        /// <summary>
        /// Gives false for any address missing from the file, and Initialize then skips that value.
        /// </summary>
        private static bool ReadRegister(int address, out int value)
        {
            return registers.TryGetValue(address, out value);
        }
    }
}
