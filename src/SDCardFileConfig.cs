/*
 * Describes the memory-card folder. GenerateConfig lists record, sdf and spf files, records
 * whether MainDirectory exists and how much free space it has, and collects the factory folders
 * under the VDC directory that contain both the factory and route files. Factories ends up null
 * rather than empty when no such folder exists, so readers must check for null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using Common;

namespace DeviceInterface
{
    [Serializable]
    public class SDCardFileConfig : FileConfig
    {
        public bool IsSDCardEnabled;
        public long SDCardStorageRemainSize;
        [XmlArray("Factories")]
        [XmlArrayItem("Factory", typeof(string))]
        public string[] Factories;

        public override void GenerateConfig()
        {
            List<DeviceFileInfo> fileRecord = this.GenerateFileInfoByExtend("*.rec*");
            fileRecord.AddRange(this.GenerateFileInfoByExtend("*.sdf"));
            fileRecord.AddRange(this.GenerateFileInfoByExtend("*.spf"));

            this.fileInfos = fileRecord.ToArray();
            // Card presence is judged only by whether the folder exists.
            this.IsSDCardEnabled = Directory.Exists(this.MainDirectory);

            // Free space stays 0 whenever the folder is missing.
            if (this.IsSDCardEnabled)
            {
                this.SDCardStorageRemainSize = PlatformCommon.GetDiskFreeSize(this.MainDirectory);
            }
            else
            {
                this.SDCardStorageRemainSize = 0;
            }
            
            // Cleared first so each early return below leaves no factories from an earlier run.
            this.Factories = null;

            string vdc = Path.Combine(this.MainDirectory, VDCPATH.VDC);
            if (!Directory.Exists(vdc))
            {
                // A second argument starting with a backslash is rooted, so Path.Combine returns
                // it alone, and this checks for the VDC folder at the root of the current drive.
                vdc = Path.Combine(this.MainDirectory, "\\" + VDCPATH.VDC);
                if (!Directory.Exists(vdc))
                {
                    return;
                }
            }

            this.Factories = Directory.GetDirectories(vdc);

            if (this.Factories != null && this.Factories.Length > 0)
            {
                List<string> fs = new List<string>();

                for (int i = 0; i < this.Factories.Length; i++)
                {
                    // Uses plain concatenation, not Path.Combine, so the FACTROY and ROUTE
                    // constants must supply their own separator.
                    if (File.Exists(this.Factories[i] + VDCPATH.FACTROY) &&
                        File.Exists(this.Factories[i] + VDCPATH.ROUTE))
                    {
                        fs.Add(this.Factories[i]);
                    }
                }

                if (fs.Count > 0)
                {
                    this.Factories = fs.ToArray();
                }
                else
                {
                    this.Factories = null;
                }
            }
        }

        public override List<DeviceFileInfo> GenerateFileInfoByExtend(string ext)
        {
            List<DeviceFileInfo> infos = new List<DeviceFileInfo>();

            if (Directory.Exists(MainDirectory))
            {
                string[] dataFiles = Directory.GetFiles(MainDirectory, ext);
                foreach (string dataFile in dataFiles)
                {
                    FileInfo fileInfo = new FileInfo(dataFile);

                    DeviceFileInfo info = new DeviceFileInfo();
                    info.ModifyDate = fileInfo.LastWriteTime;
                    info.Name = fileInfo.FullName;
                    info.Size = fileInfo.Length;
                    info.DeviceFileStatus = DeviceFileStatus.Unknown;
                    info.CSAGroupInformation = null;
                    infos.Add(info);
                }
            }

            return infos;
        }
    }
}
