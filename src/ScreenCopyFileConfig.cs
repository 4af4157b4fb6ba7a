/*
 * Lists screenshot image files. GenerateConfig runs one directory search per pattern in ImageExts
 * and concatenates the results into fileInfos. ImageExts is serialized, so a saved list takes the
 * place of the defaults, which are filled in only when it is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;

namespace DeviceInterface
{
    [Serializable]
    public class ScreenCopyFileConfig : FileConfig
    {
        public string[] ImageExts;

        public override void GenerateConfig()
        {
            // An empty array stays empty and yields no files; only null triggers the defaults.
            if (this.ImageExts == null)
            {
                this.AddDefaultExts();
            }

            List<DeviceFileInfo> list = new List<DeviceFileInfo>();

            // Results are not de-duplicated, so overlapping patterns list a file twice.
            foreach (string ext in this.ImageExts)
            {
                list.AddRange(this.GenerateFileInfoByExtend(ext));
            }
            this.fileInfos = list.ToArray();
        }

        private void AddDefaultExts()
        {
            this.ImageExts = new string[] { "*.jpg", "*.png", "*.gif", "*.jpeg"};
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
