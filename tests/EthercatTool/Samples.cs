/*
 * Holds two hand-written XML texts as constants. One is an ESI device description naming two
 * devices of one vendor. The other is an ENI ring configuration whose two slaves refer back to
 * those devices by vendor id, product code and revision. The ESI is written under EsiFileName, and
 * the ENI's ProductRevision fields carry that same file name. Changing any one of these three
 * values therefore means checking the other two.
 */
namespace Tests.EthercatTool
{
    /// <summary>Hand-made test files: an ESI file with two devices and an eni.xml with one slave of each.</summary>
    static class Samples
    {
        /// <summary>
        /// Also appears after the % in each ProductRevision of Eni, after the vendor name; a
        /// different name here would no longer match those entries.
        /// </summary>
        public const string EsiFileName = "Contoso_Drive.xml";

        /// <summary>
        /// Vendor #x00000ABC with one group, Drives, holding both devices. CD-100 (product #x1001,
        /// revision 2) is the full one: profile 402 with a dictionary whose DT1C12 type spans 48
        /// bits in two subitems at bit offsets 0 and 16, objects 0x6060 and 0x1C12 with defaults,
        /// four Sm, a fixed RxPdo 0x1600 on Sm 2, an optional RxPdo 0x1601 that excludes 0x1600, a
        /// fixed TxPdo 0x1A00 on Sm 3, one PS init command writing 08 to 0x6060, and two DC op
        /// modes. CIO-16 (product #x2001, revision 1) has no profile or mailbox, only two Sm with
        /// one PDO each.
        /// </summary>
        public const string Esi = @"<?xml version=""1.0"" encoding=""utf-8""?>
<EtherCATInfo Version=""1.2"">
  <Vendor>
    <Id>#x00000ABC</Id>
    <Name LcId=""1033"">Contoso</Name>
  </Vendor>
  <Descriptions>
    <Groups>
      <Group>
        <Type>Drives</Type>
        <Name LcId=""1033"">Contoso Drives</Name>
      </Group>
    </Groups>
    <Devices>
      <Device Physics=""YY"">
        <Type ProductCode=""#x00001001"" RevisionNo=""#x00000002"">CD-100</Type>
        <Name LcId=""1033"">CD-100 Servo Drive</Name>
        <GroupType>Drives</GroupType>
        <Profile>
          <ProfileNo>402</ProfileNo>
          <Dictionary>
            <DataTypes>
              <DataType><Name>UINT</Name><BitSize>16</BitSize></DataType>
              <DataType>
                <Name>DT1C12</Name><BitSize>48</BitSize>
                <SubItem><SubIdx>0</SubIdx><Name>SubIndex 000</Name><Type>USINT</Type><BitSize>8</BitSize><BitOffs>0</BitOffs><Flags><Access>rw</Access></Flags></SubItem>
                <SubItem><SubIdx>1</SubIdx><Name>SubIndex 001</Name><Type>UINT</Type><BitSize>16</BitSize><BitOffs>16</BitOffs><Flags><Access>rw</Access></Flags></SubItem>
              </DataType>
            </DataTypes>
            <Objects>
              <Object>
                <Index>#x6060</Index><Name>Modes of operation</Name><Type>SINT</Type><BitSize>8</BitSize>
                <Info><DefaultData>08</DefaultData></Info>
                <Flags><Access>rw</Access><PdoMapping>R</PdoMapping></Flags>
              </Object>
              <Object>
                <Index>#x1C12</Index><Name>RxPDO assign</Name><Type>DT1C12</Type><BitSize>48</BitSize>
                <Info>
                  <SubItem><Name>SubIndex 000</Name><Info><DefaultData>01</DefaultData></Info></SubItem>
                  <SubItem><Name>SubIndex 001</Name><Info><DefaultData>0016</DefaultData></Info></SubItem>
                </Info>
                <Flags><Access>rw</Access></Flags>
              </Object>
            </Objects>
          </Dictionary>
        </Profile>
        <Sm DefaultSize=""128"" StartAddress=""#x1000"" ControlByte=""#x26"" Enable=""1"">MBoxOut</Sm>
        <Sm DefaultSize=""128"" StartAddress=""#x1080"" ControlByte=""#x22"" Enable=""1"">MBoxIn</Sm>
        <Sm StartAddress=""#x1100"" ControlByte=""#x64"" Enable=""1"">Outputs</Sm>
        <Sm StartAddress=""#x1400"" ControlByte=""#x20"" Enable=""1"">Inputs</Sm>
        <RxPdo Fixed=""1"" Mandatory=""1"" Sm=""2"">
          <Index>#x1600</Index>
          <Name>Outputs</Name>
          <Entry><Index>#x6040</Index><SubIndex>0</SubIndex><BitLen>16</BitLen><Name>Controlword</Name><DataType>UINT</DataType></Entry>
          <Entry><Index>#x607A</Index><SubIndex>0</SubIndex><BitLen>32</BitLen><Name>Target position</Name><DataType>DINT</DataType></Entry>
        </RxPdo>
        <RxPdo>
          <Index>#x1601</Index>
          <Name>Outputs 2</Name>
          <Exclude>#x1600</Exclude>
          <Entry><Index>#x60FF</Index><SubIndex>0</SubIndex><BitLen>32</BitLen><Name>Target velocity</Name><DataType>DINT</DataType></Entry>
        </RxPdo>
        <TxPdo Fixed=""1"" Mandatory=""1"" Sm=""3"">
          <Index>#x1A00</Index>
          <Name>Inputs</Name>
          <Entry><Index>#x6041</Index><SubIndex>0</SubIndex><BitLen>16</BitLen><Name>Statusword</Name><DataType>UINT</DataType></Entry>
          <Entry><Index>#x6064</Index><SubIndex>0</SubIndex><BitLen>32</BitLen><Name>Position actual value</Name><DataType>DINT</DataType></Entry>
        </TxPdo>
        <Mailbox>
          <CoE>
            <InitCmd><Transition>PS</Transition><Index>#x6060</Index><SubIndex>0</SubIndex><Data>08</Data><Comment>Mode of operation</Comment></InitCmd>
          </CoE>
        </Mailbox>
        <Dc>
          <OpMode><Name>DC</Name><Desc>DC-Synchron</Desc><AssignActivate>#x0300</AssignActivate><CycleTimeSync0 Factor=""1"">0</CycleTimeSync0></OpMode>
          <OpMode><Name>FreeRun</Name><Desc>FreeRun/SM-Synchron</Desc><AssignActivate>#x0000</AssignActivate></OpMode>
        </Dc>
      </Device>
      <Device Physics=""YY"">
        <Type ProductCode=""#x00002001"" RevisionNo=""#x00000001"">CIO-16</Type>
        <Name LcId=""1033"">CIO-16 Digital IO</Name>
        <GroupType>Drives</GroupType>
        <Sm StartAddress=""#x0F00"" ControlByte=""#x44"" Enable=""1"">Outputs</Sm>
        <Sm StartAddress=""#x1000"" ControlByte=""#x00"" Enable=""1"">Inputs</Sm>
        <RxPdo Sm=""0""><Index>#x1600</Index><Name>DO</Name><Entry><Index>#x7000</Index><SubIndex>1</SubIndex><BitLen>16</BitLen><Name>Outputs</Name><DataType>UINT</DataType></Entry></RxPdo>
        <TxPdo Sm=""1""><Index>#x1A00</Index><Name>DI</Name><Entry><Index>#x6000</Index><SubIndex>1</SubIndex><BitLen>16</BitLen><Name>Inputs</Name><DataType>UINT</DataType></Entry></TxPdo>
      </Device>
    </Devices>
  </Descriptions>
</EtherCATInfo>
";

        /// <summary>
        /// Numbers are decimal here where the ESI writes hex: VendorId 2748 is #xABC, ProductCode
        /// 4097 is #x1001 and 8193 is #x2001. Drive A's Sm2 and Sm3 start at 4352 and 5120 (#x1100,
        /// #x1400), with control bytes 100 and 32 (#x64, #x20), and carry PDOs 5632 and 6656
        /// (#x1600, #x1A00); its init command index 24672 is #x6060. IO B sits at AutoIncAddr 1
        /// with Sm0 at 3840 (#x0F00) and Sm1 at 4096 (#x1000), no init commands and an empty DC.
        /// Drive A's DC cycle of 1000 equals the Cyclic CycleTime.
        /// </summary>
        public const string Eni = @"<?xml version=""1.0"" encoding=""utf-8""?>
<EtherCATConfig Version=""1.0.0"">
  <Config>
    <Master>
      <Info><Name>Hand Master</Name><Destination>010105010000</Destination><Source>000C290BC37A</Source><EtherType>A488</EtherType></Info>
    </Master>
    <Slave>
      <Info><Name>Drive A</Name><PhysAddr>1000</PhysAddr><AutoIncAddr>0</AutoIncAddr><Physics>YY</Physics><VendorId>2748</VendorId><ProductCode>4097</ProductCode><RevisionNo>2</RevisionNo><ProductRevision>Contoso%Contoso_Drive.xml</ProductRevision></Info>
      <ProcessData>
        <Sm2><Type>Outputs</Type><StartAddress>4352</StartAddress><ControlByte>100</ControlByte><Enable>true</Enable><Pdo>5632</Pdo></Sm2>
        <Sm3><Type>Inputs</Type><StartAddress>5120</StartAddress><ControlByte>32</ControlByte><Enable>true</Enable><Pdo>6656</Pdo></Sm3>
        <RxPdo Fixed=""true"" Sm=""2""><Index>#x1600</Index><Name>Outputs</Name>
          <Entry><Index>#x6040</Index><SubIndex>0</SubIndex><BitLen>16</BitLen><Name>Controlword</Name><DataType>UINT</DataType></Entry></RxPdo>
        <RxPdo><Index>#x1601</Index><Name>Outputs 2</Name>
          <Entry><Index>#x60FF</Index><SubIndex>0</SubIndex><BitLen>32</BitLen><Name>Target velocity</Name><DataType>DINT</DataType></Entry></RxPdo>
        <TxPdo Fixed=""true"" Sm=""3""><Index>#x1A00</Index><Name>Inputs</Name>
          <Entry><Index>#x6041</Index><SubIndex>0</SubIndex><BitLen>16</BitLen><Name>Statusword</Name><DataType>UINT</DataType></Entry></TxPdo>
      </ProcessData>
      <Mailbox><CoE><InitCmds>
        <InitCmd Fixed=""true"" CompleteAccess=""true""><Comment>Mode of operation</Comment><Index>24672</Index><SubIndex>0</SubIndex><Data>08</Data></InitCmd>
      </InitCmds></CoE></Mailbox>
      <DC><ReferenceClock>true</ReferenceClock><CycleTime0>1000</CycleTime0><ShiftTime>0</ShiftTime></DC>
    </Slave>
    <Slave>
      <Info><Name>IO B</Name><PhysAddr>1001</PhysAddr><AutoIncAddr>1</AutoIncAddr><Physics>YY</Physics><VendorId>2748</VendorId><ProductCode>8193</ProductCode><RevisionNo>1</RevisionNo><ProductRevision>Contoso%Contoso_Drive.xml</ProductRevision></Info>
      <ProcessData>
        <Sm0><Type>Outputs</Type><StartAddress>3840</StartAddress><ControlByte>68</ControlByte><Enable>true</Enable><Pdo>5632</Pdo></Sm0>
        <Sm1><Type>Inputs</Type><StartAddress>4096</StartAddress><ControlByte>0</ControlByte><Enable>true</Enable><Pdo>6656</Pdo></Sm1>
        <RxPdo Sm=""0""><Index>#x1600</Index><Name>DO</Name>
          <Entry><Index>#x7000</Index><SubIndex>1</SubIndex><BitLen>16</BitLen><Name>Outputs</Name><DataType>UINT</DataType></Entry></RxPdo>
        <TxPdo Sm=""1""><Index>#x1A00</Index><Name>DI</Name>
          <Entry><Index>#x6000</Index><SubIndex>1</SubIndex><BitLen>16</BitLen><Name>Inputs</Name><DataType>UINT</DataType></Entry></TxPdo>
      </ProcessData>
      <Mailbox><CoE><InitCmds /></CoE></Mailbox>
      <DC />
    </Slave>
    <Cyclic><Comment>Cyclic</Comment><CycleTime>1000</CycleTime></Cyclic>
  </Config>
</EtherCATConfig>
";
    }
}
