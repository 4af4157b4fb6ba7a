/*
 * Builds small file trees and checks how the device configuration classes list them. Covered are
 * CSA files grouped by analysis function (including zipped .csaz copies), memory card records and
 * factory folders, screen copies by image pattern, system information blocks, and an XML round
 * trip of the whole device configuration. Each test points a config at a folder before calling
 * GenerateConfig, which fills fileInfos. Listed reduces those entries to sorted "name:group"
 * strings, so the assertions do not depend on listing order.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using Common;
using Xunit;

namespace DeviceInterface.Tests
{
    public class FileConfigTests : IDisposable
    {
        private readonly string root;

        public FileConfigTests()
        {
            // xUnit builds a new instance for each test, so every test gets its own empty folder,
            // and Dispose deletes that folder recursively.
            root = Directory.CreateTempSubdirectory().FullName;
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        private void Touch(string name, string text = "")
        {
            File.WriteAllText(Path.Combine(root, name), text);
        }

        private static string Csa(string header)
        {
            // The body's nReserved1 is 4. The tests expect the group to come from the first
            // nReserved1, so a header value given here wins.
            return "<CSA><Header>" + header + "</Header><Body><nReserved1>4</nReserved1></Body></CSA>";
        }

        private static string[] Listed(FileConfig config)
        {
            // Ordinal sort keeps the result independent of directory order and culture.
            return config.fileInfos
                .Select(info => Path.GetFileName(info.Name) + ":" + info.CSAGroupInformation)
                .OrderBy(text => text, StringComparer.Ordinal)
                .ToArray();
        }

        private static bool Unzip(string src, string dest, string pwd)
        {
            using (ZipArchive zip = ZipFile.OpenRead(src))
            {
                zip.Entries[0].ExtractToFile(dest);
            }

            return true;
        }

        [Fact]
        public void DeviceConfigListsCsaAndArbFilesAndRoundTripsAsXml()
        {
            ECXDeviceConfig config = new ECXDeviceConfig();
            // SetConfigFilePath derives CSAConfig.MainDirectory. The test creates that folder
            // itself before writing files into it.
            config.SetConfigFilePath(Path.Combine(root, "device"));
            Directory.CreateDirectory(config.CSAConfig.MainDirectory);
            File.WriteAllText(Path.Combine(config.CSAConfig.MainDirectory, "spectrum.csa"), Csa("<nReserved1>1</nReserved1>"));
            File.WriteAllText(Path.Combine(config.CSAConfig.MainDirectory, "sine.aws"), "wave");

            config.GenerateConfig();

            XmlSerializer serializer = new XmlSerializer(typeof(ECXDeviceConfig));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, config);
            // The serialized root element is named ECX-Config, not the class name.
            Assert.Equal("ECX-Config", XDocument.Parse(writer.ToString()).Root.Name.LocalName);

            ECXDeviceConfig read = (ECXDeviceConfig)serializer.Deserialize(new StringReader(writer.ToString()));
            Assert.Equal(new[] { "spectrum.csa:FFT Analysis" }, Listed(read.CSAConfig));
            // A non-CSA file is listed with an empty group.
            Assert.Equal(new[] { "sine.aws:" }, Listed(read.ArbWaveFileConfig));
            // The stored Name, a full path, survives the round trip unchanged.
            Assert.Equal(config.CSAConfig.fileInfos[0].Name, read.CSAConfig.fileInfos[0].Name);
        }

        [Fact]
        public void CsaGroupComesFromFirstNReserved1AndCompressedCopyIsRemoved()
        {
            string temp = Directory.CreateDirectory(Path.Combine(root, "temp")).FullName;
            Touch("spectrum.csa", Csa("<nReserved1>1</nReserved1>"));
            // Group 99 is not in the analysis function list, and plain.csa has no nReserved1, so
            // neither file is expected in the listing.
            Touch("unlisted.csa", Csa("<nReserved1>99</nReserved1>"));
            Touch("plain.csa", "<CSA><Header /></CSA>");
            using (ZipArchive zip = ZipFile.Open(Path.Combine(root, "orders.csaz"), ZipArchiveMode.Create))
            using (StreamWriter entry = new StreamWriter(zip.CreateEntry("orders.csa").Open()))
            {
                entry.Write(Csa("<nReserved1>3</nReserved1>"));
            }

            CSAFileConfig csa = new CSAFileConfig();
            csa.MainDirectory = root;
            csa.TempFolder = temp;
            csa.DelUnzip = Unzip;
            csa.GenerateConfig();

            // The .csaz file is listed under its own name, with the group of the CSA file inside
            // it: 3 gives Order Tracking.
            Assert.Equal(new[] { "orders.csaz:Order Tracking", "spectrum.csa:FFT Analysis" }, Listed(csa));
            // The copy unpacked into TempFolder is expected to be gone after GenerateConfig.
            Assert.Empty(Directory.GetFiles(temp));
        }

        [Fact]
        public void MemoryCardListsRecordsFreeSpaceAndCompleteFactories()
        {
            foreach (string name in new[] { "a.rec", "b.rec2", "c.sdf", "d.spf", "e.txt" })
            {
                Touch(name);
            }

            string complete = Directory.CreateDirectory(Path.Combine(root, VDCPATH.VDC, "plant1")).FullName;
            string partial = Directory.CreateDirectory(Path.Combine(root, VDCPATH.VDC, "plant2")).FullName;
            // Plain concatenation works because FACTROY and ROUTE begin with a directory
            // separator.
            File.WriteAllText(complete + VDCPATH.FACTROY, "");
            File.WriteAllText(complete + VDCPATH.ROUTE, "");
            File.WriteAllText(partial + VDCPATH.FACTROY, "");

            SDCardFileConfig card = new SDCardFileConfig();
            card.MainDirectory = root;
            card.GenerateConfig();

            // e.txt is left out because only record and data file extensions are listed.
            Assert.Equal(new[] { "a.rec:", "b.rec2:", "c.sdf:", "d.spf:" }, Listed(card));
            Assert.True(card.IsSDCardEnabled);
            Assert.True(card.SDCardStorageRemainSize > 0);
            // Only a factory folder holding both Factory.xml and Route.xml is reported, so plant2
            // is absent.
            Assert.Equal(new[] { complete }, card.Factories);

            File.Delete(complete + VDCPATH.ROUTE);
            card.GenerateConfig();
            // With no complete factory, Factories is null rather than an empty array.
            Assert.Null(card.Factories);

            // A missing folder disables the card and reports zero free space.
            card.MainDirectory = Path.Combine(root, "missing");
            card.GenerateConfig();
            Assert.False(card.IsSDCardEnabled);
            Assert.Equal(0, card.SDCardStorageRemainSize);
        }

        [Fact]
        public void ScreenCopiesUseDefaultPatternsOnlyWhenImageExtsIsNull()
        {
            foreach (string name in new[] { "a.jpg", "b.png", "c.gif", "d.jpeg", "e.bmp" })
            {
                Touch(name);
            }

            ScreenCopyFileConfig copies = new ScreenCopyFileConfig();
            copies.MainDirectory = root;
            copies.GenerateConfig();
            // e.bmp is not among the default patterns.
            Assert.Equal(new[] { "a.jpg:", "b.png:", "c.gif:", "d.jpeg:" }, Listed(copies));

            // An empty array counts as no patterns at all. The defaults apply only while ImageExts
            // is null.
            copies.ImageExts = new string[0];
            copies.GenerateConfig();
            Assert.Empty(copies.fileInfos);
        }

        [Fact]
        public void SystemInformationFillsInfoBlocksWithAppAndDefaultFirmwareVersion()
        {
            // AppVersion is static, so it is set before GenerateConfig reads it.
            ECXSystemConfig.AppVersion = "2.1.0";
            ECXSystemConfig system = new ECXSystemConfig();
            system.GenerateConfig();

            Assert.Equal("Windows CE", system.WindowsCEInfo.Names);
            Assert.Equal("CoCo Base Hardware System", system.BaseHardwareSystemInfo.Names);
            Assert.Equal("CoCo Measurement Hardware System", system.MeasurementHardwareSystemInfo.Names);
            Assert.Equal("CoCo Software", system.ApplicationSoftwareInfo.Names);
            Assert.Equal("2.1.0", system.ApplicationSoftwareInfo.Versions);
            Assert.NotNull(system.DataFlashMemoryInfo);
            // No firmware version is read here, so the expected value is the fallback 0.0.9.
            Assert.Equal("0.0.9", system.FirmwareVersion);
        }
    }
}
