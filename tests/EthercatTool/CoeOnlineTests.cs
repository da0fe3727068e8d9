/*
 * Tests CoE SDO access on a motion device. The constructor opens the device and points
 * SdoContentRW at it. Each test writes SDOs and reads them back, either directly or through the
 * online page. Dispose closes the device before it disposes the sandbox. xUnit makes a new
 * instance for each test, so every test gets its own open device and its own sandbox.
 */
using System;
using System.Linq;
using Advantech.Motion;
using Advantech.MotionComponent;
using Aga.Controls.Tree;
using EthercatTool;
using Xunit;

namespace Tests.EthercatTool
{
    /// <summary>CoE online: SDOs of a slave of the card stand-in (PCIE-1203 in advmot-cards.txt), written and read through SdoContentRW.</summary>
    public class CoeOnlineTests : IDisposable
    {
        readonly Sandbox box = new Sandbox();
        readonly MotionDevice device = new MotionDevice();

        public CoeOnlineTests()
        {
            // The open must return 0. InitialDevice then gets the same 1 and 0 that the online
            // page later receives as SlaveId and RingNo.
            Assert.Equal(0u, Motion.mAcm_DevOpen(0x63000000, ref device.Handle));
            SdoContentRW.InitialDevice(device, 1, 0);
        }

        public void Dispose()
        {
            Motion.mAcm_DevClose(ref device.Handle);
            box.Dispose();
        }

        [Fact]
        public void WriteThenReadSdo_GivesValueBackInItsType()
        {
            Assert.Equal(0, SdoContentRW.SetSDOValue(0x6060, 0, 1, "SINT", 8));
            Assert.Equal(0, SdoContentRW.SetSDOValue(0x607A, 0, 4, "DINT", -1000));
            object mode = null, target = null;
            Assert.Equal(0u, SdoContentRW.GetSDOValue(0x6060, 0, 1, "SINT", ref mode));
            Assert.Equal(0u, SdoContentRW.GetSDOValue(0x607A, 0, 4, "DINT", ref target));
            // Values come back boxed in the CLR type of their SDO type: sbyte for SINT and int for
            // DINT.
            Assert.Equal((sbyte)8, mode);
            Assert.Equal(-1000, target);

            Assert.Equal(0, SdoContentRW.SetSDOValue(0x6040, 0, 2, "BITARR16", 40000));
            object control = null;
            Assert.Equal(0u, SdoContentRW.GetSDOValue(0x6040, 0, 2, "BITARR16", ref control));
            // 40000 is 0x9C40, so the text shows the hex form first and the decimal in brackets.
            Assert.Equal("16#9C40(40000)", SdoContentRW.ConvertToCoeValue(2, control, "BITARR16"));
        }

        [Fact]
        public void BoolWrite_AcceptsOnlyTrueOrFalseText()
        {
            // An integer 1 for a BOOL returns -1, while the text "True" returns 0.
            Assert.Equal(-1, SdoContentRW.SetSDOValue(0x2000, 1, 1, "BOOL", 1));
            Assert.Equal(0, SdoContentRW.SetSDOValue(0x2000, 1, 1, "BOOL", "True"));
        }

        [Fact]
        public void OnlinePage_ShowsValueReadFromSlave()
        {
            box.ImportSample();
            var main = new MainForm();
            Sandbox.AddDevice(main, 0, "CD-100 Servo Drive");
            // The value is written before the page exists, so the tree can only show it by reading
            // the slave. As a byte, -5 is 0xFB.
            Assert.Equal(0, SdoContentRW.SetSDOValue(0x6060, 0, 1, "SINT", -5));

            var page = new PageSlaveCoeOnline(0, 2) { SelMotionDev = device, SlaveId = 1, RingNo = 0 };
            var tree = Sandbox.Get<TreeViewAdv>(page, "coeTreeViewAdv");
            tree.ExpandAll();
            page.UpdateValueForCoeOnline(true);

            var mode = tree.AllNodes.Select(n => n.Tag).OfType<CoeParaRootItem>().Single(i => i.Coeindex == "16#6060");
            Assert.Equal("16#FB(-5)", mode.Coevalue);    // a SINT shown signed
        }
    }
}
