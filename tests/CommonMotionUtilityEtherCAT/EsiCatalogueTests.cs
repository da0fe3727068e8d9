/*
 * Checks that ESIList.CreateByFolder turns the XML device descriptions in a folder into entries
 * carrying vendor id, product code and revision. Each test writes into its own fresh temp folder,
 * so the counts depend only on what that test wrote.
 */
using System.IO;
using Advantech.EtherCAT;
using Xunit;

namespace Tests.CommonMotionUtilityEtherCAT
{
    /// <summary>
    /// Job 1, first step of the ring scan: ECATCardTag.CreateSubTreeNode reads the ESI folder with
    /// ESIList.CreateByFolder, and the scanner matches each slave's ids against these entries.
    /// </summary>
    public class EsiCatalogueTests
    {
        /// <summary>
        /// One vendor with two devices. The first gives its ids in #x hex form and the second in
        /// plain decimal, so both spellings are read: 8193 is 0x2001 and 65538 is 0x10002.
        /// </summary>
        const string Esi = @"<?xml version=""1.0""?>
<EtherCATInfo>
  <Vendor><Id>#x13FE</Id><Name>Test</Name></Vendor>
  <Descriptions>
    <Devices>
      <Device><Type ProductCode=""#x1001"" RevisionNo=""#x00010000"">Servo-Drive</Type></Device>
      <Device><Type ProductCode=""8193"" RevisionNo=""65538"">DIO-16</Type></Device>
    </Devices>
  </Descriptions>
</EtherCATInfo>";

        static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "esi_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void CreateByFolder_ListsEachDeviceWithItsIds()
        {
            string dir = NewFolder();
            File.WriteAllText(Path.Combine(dir, "test.xml"), Esi);

            ESIList list = ESIList.CreateByFolder(dir);

            Assert.Equal(2, list.Count);
            Assert.Equal(0x13FEu, list[0].VendorID);
            Assert.Equal(0x1001u, list[0].ProductCode);
            Assert.Equal(0x10000u, list[0].RevisionNo);
            Assert.Equal(0x2001u, list[1].ProductCode);
            Assert.Equal(0x10002u, list[1].RevisionNo);
            Assert.Equal(0, list[1].Type);
        }

        [Fact]
        public void CreateByFolder_SkipsFilesThatAreNotXml()
        {
            string dir = NewFolder();
            // broken.xml is cut off mid-element. The expected count of 2 shows that it adds no
            // entries and does not stop test.xml from being read.
            File.WriteAllText(Path.Combine(dir, "broken.xml"), "<EtherCATInfo><Vendor>");
            File.WriteAllText(Path.Combine(dir, "test.xml"), Esi);

            Assert.Equal(2, ESIList.CreateByFolder(dir).Count);
        }

        [Fact]
        public void CreateByFolder_MissingFolderThrows()
        {
            Assert.Throws<DirectoryNotFoundException>(() => ESIList.CreateByFolder(Path.Combine(Path.GetTempPath(), "no_such_esi_folder_h004b")));
        }
    }
}
