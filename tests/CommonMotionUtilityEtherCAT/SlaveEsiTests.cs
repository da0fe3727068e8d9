/*
 * Checks that a slave identified by vendor id, product code and revision is found in an ESI
 * catalogue read from a temporary folder. It also checks that a modular slave gets its modules
 * named from the module file that the ESI's InfoReference points to. Each test builds its own
 * catalogue with Catalogue and calls ImportESI first, then AddModules and LoadModuleESI in that
 * order.
 */
using System.IO;
using Advantech.EtherCAT;
using Xunit;

namespace Tests.CommonMotionUtilityEtherCAT
{
    /// <summary>
    /// Job 1, a slave of the scanned ring matched to its ESI (SlaveInfo.ImportESI, as
    /// EtherCATScanner.ScanSlave calls it) and, for a modular device, its modules named from the
    /// module file that the ESI references (ImportModuleESI, LoadModuleESI).
    /// </summary>
    public class SlaveEsiTests
    {
        /// <summary>
        /// One device, product #x2001 revision #x10002 of vendor #x13FE, with profile 5001; after
        /// import the tests expect IsMDPDevice to be true. InfoReference names the module file that
        /// Catalogue may write beside it.
        /// </summary>
        const string Esi = @"<?xml version=""1.0""?>
<EtherCATInfo>
  <InfoReference>modules.xml</InfoReference>
  <Vendor><Id>#x13FE</Id><Name>Test</Name></Vendor>
  <Descriptions>
    <Groups><Group><Type>IO</Type><Name>IO</Name></Group></Groups>
    <Devices>
      <Device>
        <Type ProductCode=""#x2001"" RevisionNo=""#x10002"">DIO-16</Type>
        <Name>DIO 16</Name>
        <GroupType>IO</GroupType>
        <Profile><ProfileNo>5001</ProfileNo></Profile>
      </Device>
    </Devices>
  </Descriptions>
</EtherCATInfo>";

        /// <summary>
        /// Two modules keyed by ModuleIdent; 0x5017 and 0x5082 are the idents the tests pass to
        /// AddModules.
        /// </summary>
        const string Modules = @"<?xml version=""1.0""?>
<EtherCATModule>
  <Vendor><Id>#x13FE</Id></Vendor>
  <Modules>
    <Module><Type ModuleIdent=""#x5082"">ADAM-5082</Type><Name>Counter</Name></Module>
    <Module><Type ModuleIdent=""#x5017"">ADAM-5017</Type><Name>AI</Name></Module>
  </Modules>
</EtherCATModule>";

        /// <summary>
        /// Gives each call a fresh, randomly named temp folder holding the ESI as dio.xml, plus
        /// modules.xml only when withModules is set, so no two tests read the same files.
        /// </summary>
        static ESIList Catalogue(bool withModules, string esi = Esi)
        {
            string dir = Path.Combine(Path.GetTempPath(), "esi_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "dio.xml"), esi);
            if (withModules)
                File.WriteAllText(Path.Combine(dir, "modules.xml"), Modules);
            return ESIList.CreateByFolder(dir);
        }

        [Fact]
        public void ImportESI_NamesTheSlaveAndItsModules()
        {
            SlaveInfo slave = new SlaveInfo();

            Assert.True(slave.ImportESI(Catalogue(true), 0x13FE, 0x2001, 0x10002));
            Assert.True(slave.IsMDPDevice);
            // The 0 between the two idents yields no module: the list ends with two modules, and
            // 0x5082 keeps slot index 2 from its array position.
            Assert.True(slave.AddModules(new uint[] { 0x5017, 0, 0x5082 }));
            Assert.True(slave.LoadModuleESI());

            Assert.Equal(2, slave.Modules.Count);
            Assert.Equal("ADAM-5017", slave.Modules[0].Name);
            Assert.Equal("ADAM-5082", slave.Modules[1].Name);
            Assert.Equal(2u, slave.Modules[1].SlotIndex);
        }

        [Fact]
        public void ImportESI_UnknownRevisionFindsNoFile()
        {
            SlaveInfo slave = new SlaveInfo();

            // Revision #x10003 is one above the file's #x10002, so no device matches and ImportESI
            // returns false, yet the requested revision is still stored.
            Assert.False(slave.ImportESI(Catalogue(true), 0x13FE, 0x2001, 0x10003));
            Assert.Equal(0x10003u, slave.RevisionNo);
        }

        [Fact]
        public void ImportESI_ReadsTheProfileAfterAnInfoWithADeviceFeature()
        {
            SlaveInfo slave = new SlaveInfo();
            // Puts an Info block with a nested DeviceFeature ahead of GroupType; the Profile after
            // it must still be read, so IsMDPDevice stays true.
            string esi = Esi.Replace("<GroupType>", "<Info><DeviceFeature><Name>Feature</Name><Register><StartAddress>#x1000</StartAddress></Register></DeviceFeature></Info><GroupType>");

            Assert.True(slave.ImportESI(Catalogue(true, esi), 0x13FE, 0x2001, 0x10002));
            Assert.True(slave.IsMDPDevice);
        }

        [Fact]
        public void LoadModuleESI_WithoutTheModuleFileLeavesModulesUnknown()
        {
            SlaveInfo slave = new SlaveInfo();
            // Without modules.xml the device itself still imports; only the module lookup fails.
            Assert.True(slave.ImportESI(Catalogue(false), 0x13FE, 0x2001, 0x10002));
            slave.AddModules(new uint[] { 0x5082 });

            // LoadModuleESI reports false and the module added by ident 0x5082 keeps the name
            // Unknown.
            Assert.False(slave.LoadModuleESI());
            Assert.Equal("Unknown", slave.Modules[0].Name);
        }
    }
}
