/*
 * Lists the .aws files in MainDirectory as DeviceFileInfo entries with Unknown status and no
 * group. MainDirectory is not set here; if the folder is missing or the path is null, the list is
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;

namespace DeviceInterface
{
    [Serializable]
    public class ArbWaveFileConfig : FileConfig
    {
        public override void GenerateConfig()
        {
            // With a three-letter extension, the search also returns longer extensions that begin
            // with aws.
            this.fileInfos = GenerateFileInfoByExtend("*.aws").ToArray();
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
