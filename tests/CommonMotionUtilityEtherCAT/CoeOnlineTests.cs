/*
 * Tests the CoE online page against a PCIE-1203 device that is opened and set as
 * GlobalVar.SelectedMotionDevice for each test, then closed in Dispose. The first test writes an
 * ESI with the single object 0x6081 to a fresh temporary folder and imports it for vendor 0x13FE,
 * product 0x1001 and revision 0x10000. It writes 1234 to that object on slave 1 of master 0 by
 * SDO, then expects the page's grid to show the index, name and value read back. The second test
 * initializes the page on a card tag instead of a slave and checks that a double-click on its
 * empty grid adds nothing.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Advantech.EtherCAT;
using Advantech.Motion;
using Advantech.MotionComponent;
using Common_Motion_Utility;
using Common_Motion_Utility.EtherCAT;
using Common_Motion_Utility.EtherCAT.View;
using Xunit;

namespace Tests.CommonMotionUtilityEtherCAT
{
    /// <summary>
    /// Job 5, the CoE online page (PageCoeOnline): the slave's object dictionary from its ESI, each
    /// value read from the slave on the card stand-in's PCIE-1203.
    /// </summary>
    public class CoeOnlineTests : IDisposable
    {
        /// <summary>
        /// ESI of one device whose Type attributes match the ImportESI arguments below, with a
        /// dictionary of one 32-bit rw object, so grid row 0 is that object.
        /// </summary>
        const string Esi = @"<?xml version=""1.0""?>
<EtherCATInfo>
  <Vendor><Id>#x13FE</Id><Name>Test</Name></Vendor>
  <Descriptions>
    <Groups><Group><Type>Drive</Type><Name>Drive</Name></Group></Groups>
    <Devices>
      <Device>
        <Type ProductCode=""#x1001"" RevisionNo=""#x10000"">Servo-Drive</Type>
        <Name>Servo Drive</Name>
        <GroupType>Drive</GroupType>
        <Profile>
          <ProfileNo>402</ProfileNo>
          <Dictionary>
            <DataTypes><DataType><Name>UDINT</Name><BitSize>32</BitSize></DataType></DataTypes>
            <Objects>
              <Object><Index>#x6081</Index><Name>Profile velocity</Name><Type>UDINT</Type><BitSize>32</BitSize>
                <Info><DefaultData>00000000</DefaultData></Info><Flags><Access>rw</Access></Flags></Object>
            </Objects>
          </Dictionary>
        </Profile>
      </Device>
    </Devices>
  </Descriptions>
</EtherCATInfo>";

        /// <summary>
        /// xUnit makes a new instance for each test, so each test opens and closes its own device.
        /// </summary>
        private readonly MotionDevice device = new MotionDevice { DeviceType = "PCIE-1203" };

        public CoeOnlineTests()
        {
            Assert.Equal(0u, device.Open());
            GlobalVar.SelectedMotionDevice = device;
        }

        public void Dispose()
        {
            GlobalVar.SelectedMotionDevice = null;
            device.Close();
        }

        [Fact]
        public void CoePage_ShowsTheValueTheSlaveHolds()
        {
            // A random folder name, so the ESI list built from the folder holds only this one
            // file.
            string dir = Path.Combine(Path.GetTempPath(), "esi_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "drive.xml"), Esi);
            SlaveInfo slave = new SlaveInfo();
            Assert.True(slave.ImportESI(ESIList.CreateByFolder(dir), 0x13FE, 0x1001, 0x10000));
            slave.Master = new MasterInfo(0, "Motion Ring");
            slave.SlaveID = 1;
            // Written before the page is built, because the asserts follow Initialize directly
            // with no further read.
            Assert.Equal(0u, Motion.mAcm_DevWriteSDOData(device.Handle, 0, 1, 0x6081, 0, (uint)1234));

            PageCoeOnline page = new PageCoeOnline();
            page.Initialize(new SlaveTag(0x63000000, new ECATCardTag(0x63000000)) { SlaveInfo = slave });

            DataGridView grid = (DataGridView)page.Controls.Find("coeDataGrid", true).Single();
            Assert.Equal("6081", grid.Rows[0].Cells[0].Value);
            Assert.Equal("Profile velocity", grid.Rows[0].Cells[1].Value);
            // Column 3 shows the value in decimal with its hex form in parentheses: 1234 is 0x4D2.
            Assert.Equal("1234 (0x4D2)", grid.Rows[0].Cells[3].Value.ToString());
        }

        [Fact]
        public void CoePage_DoubleClickOnTheEmptyGridOfANonSlaveDoesNothing()
        {
            PageCoeOnline page = new PageCoeOnline();
            page.Initialize(new ECATCardTag(0x63000000));

            // The handler is invoked by reflection with a null sender; it must return without
            // throwing and leave the grid with no rows.
            page.GetType().GetMethod("coeDataGrid_DoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(page, new object[] { null, EventArgs.Empty });
            Assert.Equal(0, ((DataGridView)page.Controls.Find("coeDataGrid", true).Single()).Rows.Count);
        }
    }
}
