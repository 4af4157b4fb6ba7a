/*
 * Lists CSA files and tags each with the group string found inside it. GenerateConfig scans
 * MainDirectory for extensions beginning with csa. For each file, GenerateFileInfoByExtend takes
 * the group from csaGroupInforDictionary or computes it with GetCSAGroupInfo, which unzips
 * compressed files through DelUnzip into TempFolder and reads the nReserved1 element. Files
 * without a group are left out of fileInfos. DelUnzip and TempFolder are not serialized, so
 * callers must set them again after deserialization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using Common;
using System.Xml;

namespace DeviceInterface
{
    /// <summary>
    /// csa config file.
    /// </summary>
    [Serializable]
    public class CSAFileConfig : FileConfig
    {
        /// <summary>
        /// Delegate for un zip file.
        /// </summary>
        [XmlIgnore]
        public UnZipDelegate DelUnzip;

        /// <summary>
        /// The temp folder path.
        /// </summary>
        [XmlIgnore]
        public string TempFolder;

        /// <summary>
        /// Resolves the integer read from nReserved1 to the group string through Find.
        /// </summary>
        [XmlIgnore]
        protected AnalysisFunctionTypeList aftl;

        /// <summary>
        /// Cache from file path to group string. Only non-empty results are stored, so files that
        /// yield nothing are reparsed on every scan, while a stored entry is reused without
        /// rereading the file.
        /// </summary>
        [XmlIgnore]
        protected Dictionary<string, string> csaGroupInforDictionary;

        /// <summary>
        /// 群组信息
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, string> CSAGroupInforDictionary
        {
            get
            {
                return this.csaGroupInforDictionary;
            }            
        }
        
        public CSAFileConfig()
        {
            this.aftl = new AnalysisFunctionTypeList();
            this.csaGroupInforDictionary = new Dictionary<string, string>();
        }

        public override void GenerateConfig()
        {
            // The pattern matches every extension that begins with csa, so plain and compressed
            // files are scanned together.
            this.fileInfos = this.GenerateFileInfoByExtend("*.csa*").ToArray();
        }

        public override List<DeviceFileInfo> GenerateFileInfoByExtend(string ext)
        {
            List<DeviceFileInfo> infos = new List<DeviceFileInfo>();

            if (Directory.Exists(MainDirectory))
            {
                string[] dataFiles = Directory.GetFiles(MainDirectory, ext);
                foreach (string dataFile in dataFiles)
                {
                    string groupInfo = string.Empty;

                    // 查看当前字典中是否存在该数据文件
                    if (!this.csaGroupInforDictionary.ContainsKey(dataFile))
                    {
                        // 目标文件信息
                        groupInfo = this.GetCSAGroupInfo(dataFile);

                        // 如果文件被解析的结果不为空，则加入字典

                        if (!string.IsNullOrEmpty(groupInfo))
                        {
                            this.csaGroupInforDictionary.Add(dataFile, groupInfo);
                        }

                    }
                    else
                    {
                        groupInfo = this.csaGroupInforDictionary[dataFile];
                    }

                    // 判断当检查群组结果不为空时，才加到前台列表中
                    if (!string.IsNullOrEmpty(groupInfo))
                    {
                        FileInfo fileInfo = new FileInfo(dataFile);

                        DeviceFileInfo info = new DeviceFileInfo();
                        info.ModifyDate = fileInfo.LastWriteTime;
                        info.Name = fileInfo.FullName;
                        info.Size = fileInfo.Length;
                        info.DeviceFileStatus = DeviceFileStatus.Unknown;
                        info.CSAGroupInformation = groupInfo;

                        infos.Add(info);
                    }
                }
            }

            return infos;
        }

        /// <summary>
        /// 获取CSA文件群组信息
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public string GetCSAGroupInfo(string filePath)
        {
            // Every failure, including an unset DelUnzip or TempFolder or an unzip that leaves no
            // temp file, ends in the outer catch and yields an empty string.
            try
            {
                StreamReader sr = null;
                XmlTextReader xmlTextReader = null;
                string extension = Path.GetExtension(filePath);
                string tempCsaFile = string.Empty;

                if (File.Exists(filePath))
                {
                    // Ordinal, case-sensitive comparison with the compressed-extension constant;
                    // Path.GetExtension includes the leading dot.
                    if (extension == CommonConstant.csazFileExt)
                    {
                        // A GUID file name keeps separate calls from overwriting each other's temp
                        // copy in TempFolder; an empty string is passed as the password.
                        tempCsaFile = Path.Combine(this.TempFolder, Guid.NewGuid().ToString() + CommonConstant.csaFileExt);

                        this.DelUnzip(filePath,tempCsaFile,string.Empty);
                                               
                        sr = new StreamReader(tempCsaFile);
                    }
                    else
                    {
                        sr = new StreamReader(filePath);
                    }
                                       
                    xmlTextReader = new XmlTextReader(sr);

                    try
                    {
                        // A null resolver stops the reader from fetching external DTDs or
                        // entities.
                        xmlTextReader.XmlResolver = null;
                        xmlTextReader.WhitespaceHandling = WhitespaceHandling.None;
                        
                        // Only the first nReserved1 element in the document is used. Its integer
                        // content is cast to AnalysisFunctionType and looked up, and non-integer
                        // content throws into the catch below.
                        if (xmlTextReader.ReadToFollowing("nReserved1"))
                        {
                            return this.aftl.Find((AnalysisFunctionType)xmlTextReader.ReadElementContentAsInt());
                        }

                        return string.Empty;

                    }
                    catch
                    {
                        return string.Empty;

                    }
                    finally
                    {
                        sr.Close();
                        
                        xmlTextReader.Close();

                        // Errors while deleting the temp copy are swallowed so they cannot replace
                        // the value already being returned.
                        try
                        {
                            if (!string.IsNullOrEmpty(tempCsaFile) && File.Exists(tempCsaFile))
                            {
                                File.Delete(tempCsaFile);
                            }

                        }
                        catch
                        {
                        }
                    }
                }
                // Reached only when no file exists at filePath.
                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
