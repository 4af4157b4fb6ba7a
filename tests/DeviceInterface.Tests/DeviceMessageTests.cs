/*
 * Checks DSPErrorCode.GetSequenceID and how DataFileConfig maps entries of its fileList slice to
 * indexes in the device's whole listing. The mapping is tested before and after a requested range
 * is set, and after an entry is removed.
 */
using Common;
using Xunit;

namespace DeviceInterface.Tests
{
    public class DeviceMessageTests
    {
        private static FileListElem Elem(uint length, uint offset)
        {
            return new FileListElem { nFileLength = length, nFileOffset = offset };
        }

        [Fact]
        public void SequenceIdKeepsLowSixteenBits()
        {
            int seqID = 0;
            string errorString = null;
            // 0x00AB1234 masked to its low sixteen bits is 0x1234, which is 4660 in the decimal
            // text.
            DSPErrorCode.GetSequenceID(0x00AB1234, ref seqID, ref errorString);

            Assert.Equal(0x1234, seqID);
            Assert.Equal("4660", errorString);
        }

        [Fact]
        public void FileSliceMapsElementsToDeviceListingIndexes()
        {
            DataFileConfig data = new DataFileConfig();
            data.fileHeader.nCurFileNum = 40;
            data.fileList = new[] { Elem(100, 0), Elem(200, 100), Elem(300, 300), Elem(400, 600) };
            // FileCount follows the header's nCurFileNum, here 40, not the four entries held in
            // fileList.
            Assert.Equal(40, data.FileCount);

            // Without a requested range the index is the position in fileList.
            Assert.Equal(2, data.FindFileIndex(Elem(300, 300)));
            // An entry matches only when both length and offset are equal.
            Assert.Equal(-1, data.FindFileIndex(Elem(300, 0)));

            // With one, fileList holds entries 10 to 14 of the device listing.
            data.FileStartIndex = 10;
            data.FileRequestCount = 5;
            // The index is FileStartIndex plus the position: 10 + 2 = 12.
            Assert.Equal(12, data.FindFileIndex(Elem(300, 300)));
            Assert.False(data.RemoveFileElem(-1));
            // Device index 11 is position 1, so Elem(200, 100) is dropped, while -1 is refused.
            Assert.True(data.RemoveFileElem(11));
            Assert.Equal(new[] { Elem(100, 0), Elem(300, 300), Elem(400, 600) }, data.fileList);
            Assert.Equal(12, data.FindFileIndex(Elem(400, 600)));

            data.FileRequestCount = 2;
            // Index 12 is past FileStartIndex + FileRequestCount = 12, so the entry counts as not
            // found.
            Assert.Equal(-1, data.FindFileIndex(Elem(400, 600)));
        }
    }
}
