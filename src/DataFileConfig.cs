/*
 * Lists device data files. The header and element array hold a device's file listing, and
 * FileStartIndex and FileRequestCount record which slice of that listing fileList holds.
 * FindFileIndex maps an element back to its position in the device listing by matching length and
 * offset, and RemoveFileElem uses that position to drop one entry. GenerateFileInfoByExtend works
 * separately, scanning the local DataFiles folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;

namespace DeviceInterface
{
    [Serializable]
    public class DataFileConfig : FileConfig
    {
        public DataFileConfig()
            : base()
        {
            // Start with an empty array so FindFileIndex and RemoveFileElem can read Length before
            // any listing arrives.
            fileList = new Common.FileListElem[0];
            fileHeader = new Common.FileListHeader();

            // Relative path, resolved against the process's current directory.
            MainDirectory = "DataFiles";
            FileStartIndex = 0;
            FileRequestCount = 0;
        }

        public Common.FileListHeader fileHeader;

        [XmlArray("FileLists")]
        [XmlArrayItem("FileListElem", typeof(Common.FileListElem))]
        public Common.FileListElem[] fileList;

        public int FileStartIndex;

        public int FileRequestCount;


        /// <summary>
        /// Reads the count from the header, not from fileList.Length. XmlSerializer skips this
        /// property because fileHeader is serialized on its own.
        /// </summary>
        [XmlIgnore]
        public int FileCount
        {
            get { return (int)fileHeader.nCurFileNum; }
        }

        /// <summary>
        /// A missing folder gives an empty list; each match gets Unknown status and no group
        /// information.
        /// </summary>
        public override List<DeviceFileInfo> GenerateFileInfoByExtend(string ext)
        {
            List<DeviceFileInfo> infos = new List<DeviceFileInfo>();

            if (Directory.Exists(MainDirectory))
            {
                string[] rawDataFiles = Directory.GetFiles(MainDirectory, ext);

                foreach (string dataFile in rawDataFiles)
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

        /// <summary>
        /// 查找文件索引
        /// </summary>
        /// <param name="elem"></param>
        /// <returns></returns>
        public int FindFileIndex(Common.FileListElem elem)
        {
            int curIndex = this.FileStartIndex;

            // With a requested range, fileList holds only that slice. For example, with
            // FileStartIndex 10 and FileRequestCount 5, a match at fileList[2] returns 12, and the
            // scan stops after five entries.
            if (this.FileRequestCount > 0)
            {
                for (int i = 0; i < fileList.Length && curIndex < FileStartIndex + FileRequestCount; i++)
                {
                    Common.FileListElem ele = fileList[i];
                    // Elements count as equal when length and offset both match, so the first such
                    // entry wins.
                    if (ele.nFileLength == elem.nFileLength && ele.nFileOffset == elem.nFileOffset)
                    {
                        return curIndex;
                    }

                    curIndex++;
                }
            }
            else
            {
                // Without a range, curIndex indexes fileList directly, so entries below
                // FileStartIndex are never examined. With FileStartIndex 0, a match at fileList[7]
                // returns 7; no match returns -1.
                for (; curIndex < fileList.Length; curIndex++)
                {
                    Common.FileListElem ele = fileList[curIndex];
                    if (ele.nFileLength == elem.nFileLength && ele.nFileOffset == elem.nFileOffset)
                    {
                        return curIndex;
                    }
                }
            }

            return -1;
        }


        /// <summary>
        /// Finds the first element whose computed index equals fileIndex and rebuilds fileList
        /// without it. Returns false when no element maps there, for example for -1 or an index
        /// outside the requested range.
        /// </summary>
        public bool RemoveFileElem(int fileIndex)
        {
            List<Common.FileListElem> tmpList = new List<Common.FileListElem>(this.fileList);
            Common.FileListElem elem = new Common.FileListElem();
            bool find = false;

            foreach (Common.FileListElem e in tmpList)
            {
                int idx = this.FindFileIndex(e);

                if (idx == fileIndex)
                {
                    elem = e;
                    find = true;
                    break;
                }
            }

            if (find)
            {
                // Remove drops only the first equal element, and every later element's computed
                // index then drops by one.
                tmpList.Remove(elem);
                this.fileList = tmpList.ToArray();

                return true;
            }

            return false;
        }

        public void ParseFileListHeader(byte[] buffer)
        {
        }

        public void ParseFileListHeader(byte[] buffer, int fileNum)
        {
        }

        public void ParseFileListHeaderSec(byte[] buffer, int fileNum)
        {
        }

        public void ParseFileListHeaderEx(byte[] buffer, int fileNum)
        {
        }


        public void ParseFileListElem(byte[] buffer, int index)
        {
        }

        public void ParseFileListElem(byte[] buffer, int index, int elemNum)
        {
        }

        public void ParseFileListAllElem(byte[] buffer, int index, int elemNum)
        {
        }

        public void ExportDspFileListElem(byte[] buffer, int index)
        {
        }

        public void ExportDspFileListElem(byte[] buffer, int index, int elemNum)
        {
        }
    }
}
