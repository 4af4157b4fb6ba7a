/*
 * Base for the per-folder file listings: subclasses scan MainDirectory and fill fileInfos, which
 * serializes as FileInfos/FileInfo elements; GenerateConfig does nothing unless overridden.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace DeviceInterface
{
    [Serializable]
    public abstract class FileConfig : BaseConfig
    {
        [XmlArray("FileInfos")]
        [XmlArrayItem("FileInfo", typeof(DeviceFileInfo))]
        public DeviceFileInfo[] fileInfos;

        public string MainDirectory;

        public abstract List<DeviceFileInfo> GenerateFileInfoByExtend(string ext);

        public virtual void GenerateConfig()
        {
            
        }
    }
}
