/*
 * Keeps one cached set of WinForms tab pages and hands them to a FormOperate through AddTabPage.
 * Initialize must run first: it creates the single instance whose fields form the cache and stores
 * the map file that most page constructors receive. Every Add method follows one pattern: check
 * its own private TabPage field, and if it is null, build the content control and wrap it with
 * TabPageTools.CreateEmptyTabPage; then add the cached page to the form. Device-bound pages read
 * GlobalVar.SelectedDAQDevice or GlobalVar.SelectedMotionDevice only while being built, and later
 * calls reuse the page without passing a device again.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using Common_Motion_Utility.EtherCAT.View;

namespace Common_Motion_Utility.EtherCAT
{
    /// <summary>
    /// Process-wide holder of lazily created tab pages. Each page is built once per Initialize and
    /// then reused on every Add call.
    /// </summary>
    class OpPages
    {
        /// <summary>
        /// Holds every cached page as an instance field. Replacing this object in Initialize is
        /// what drops the whole cache at once.
        /// </summary>
        private static OpPages inst;
        /// <summary>
        /// Static and separate from the cache. Pages read it only while they are first built, so a
        /// page sees the map file that was current at its first Add call after the last Initialize.
        /// </summary>
        private static MapTableFile mapFile;

        /// <summary>
        /// Private, so the only instances are the ones Initialize creates.
        /// </summary>
        private OpPages()
        {
            
        }

        /// <summary>
        /// Must be called before any Add method, since they all dereference inst and read mapFile.
        /// Calling it again disposes every page of the previous instance, so pages are rebuilt
        /// against the new map file.
        /// </summary>
        public static void Initialize(MapTableFile map)
        {
            // On the first call there is no previous instance and nothing to dispose.
            if (inst != null)
            {
                // Gathers the cached pages through reflection over private instance fields, so a
                // newly added TabPage field is disposed without further changes.
                foreach (FieldInfo fi in typeof(OpPages).GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
                {
                    // Every private instance field is read, whatever its type. Only values that
                    // are Controls reach Dispose, so a field of another type would be left
                    // untouched.
                    object obj = fi.GetValue(inst);
                    // Fields that are still null or already disposed are skipped.
                    if (obj is Control && !(obj as Control).IsDisposed)
                    {
                        (obj as Control).Dispose();
                    }
                }
            }
            // The assignment of null is immediately overwritten by the new instance.
            inst = null;
            // The new instance starts with all page fields null, so each Add method builds a fresh
            // page on its next call.
            inst = new OpPages();
            // Stored after the new instance exists. Since pages are built lazily, every page
            // created from now on receives this map file.
            mapFile = map;
        }

        /// <summary>
        /// Null until AddMainDIPage first runs, and null again after each Initialize.
        /// </summary>
        private TabPage diPage;
        public static void AddMainDIPage(FormOperate form)
        {
            // The page and its content control are built on the first call only. Later calls
            // re-add the same TabPage, so its state persists between selections.
            if (inst.diPage == null)
            {
                // True selects the input side of PageMainDIO; AddMainDOPage passes false for the
                // output side.
                PageMainDIO diPage = new PageMainDIO(GlobalVar.SelectedDAQDevice, mapFile, true);
                // The three texts are the English, Simplified Chinese and Traditional Chinese
                // captions for this tab.
                inst.diPage = TabPageTools.CreateEmptyTabPage("DI", "数字输入", "數位輸入", diPage);
            }
            // Runs on every call, cached or not, so the form receives the same TabPage object each
            // time the DI page is requested.
            form.AddTabPage(inst.diPage);
        }
        private TabPage doPage;
        /// <summary>
        /// Cached apart from diPage, so the input and output pages are two separate PageMainDIO
        /// controls even though they share a class.
        /// </summary>
        public static void AddMainDOPage(FormOperate form)
        {
            if (inst.doPage == null)
            {
                PageMainDIO doPage = new PageMainDIO(GlobalVar.SelectedDAQDevice, mapFile, false);
                inst.doPage = TabPageTools.CreateEmptyTabPage("DO", "数字输出", "數位輸出", doPage);
            }
            form.AddTabPage(inst.doPage);
        }
        private TabPage aiPage;
        public static void AddMainAIPage(FormOperate form)
        {
            if (inst.aiPage == null)
            {
                // Built with whatever DAQ device is selected at the first call. A later selection
                // does not rebuild this control until Initialize clears the cache.
                PageMainAI aiPage = new PageMainAI(GlobalVar.SelectedDAQDevice, mapFile);
                inst.aiPage = TabPageTools.CreateEmptyTabPage("AI", "模拟输入", "類比輸入", aiPage);
            }
            form.AddTabPage(inst.aiPage);
        }
        private TabPage aoPage;
        public static void AddMainAOPage(FormOperate form)
        {
            if (inst.aoPage == null)
            {
                PageMainAO aoPage = new PageMainAO(GlobalVar.SelectedDAQDevice, mapFile);
                inst.aoPage = TabPageTools.CreateEmptyTabPage("AO", "模拟输出", "類比輸出", aoPage);
            }
            form.AddTabPage(inst.aoPage);
        }
        private TabPage mapPage;
        public static void AddMainMapPage(FormOperate form)
        {
            if (inst.mapPage == null)
            {
                // Gets only the map file and no device, so building it does not depend on which
                // DAQ device is selected.
                PageMapTable mapPage = new PageMapTable(mapFile);
                inst.mapPage = TabPageTools.CreateEmptyTabPage("Mapping Table", "IO 映射表", "IO 映射表", mapPage);
            }
            form.AddTabPage(inst.mapPage);
        }

        private TabPage devInfoPage;
        public static void AddDevInfoPage(FormOperate form)
        {
            if (inst.devInfoPage == null)
            {
                PageDeviceInfo deviceInfoPage = new PageDeviceInfo();
                // The device, master and slave information pages share the same caption but are
                // cached in separate fields, so each one is a separate page.
                inst.devInfoPage = TabPageTools.CreateEmptyTabPage("Information", "信息", "資訊", deviceInfoPage);
            }
            form.AddTabPage(inst.devInfoPage);
        }
        private TabPage masterInfoPage;
        public static void AddMasterInfoPage(FormOperate form)
        {
            if (inst.masterInfoPage == null)
            {
                // Like the device and slave information pages, its constructor takes no arguments,
                // so neither the map file nor a selected device is passed here.
                PageMasterInfo masterInfoPage = new PageMasterInfo();
                inst.masterInfoPage = TabPageTools.CreateEmptyTabPage("Information", "信息", "資訊", masterInfoPage);
            }
            form.AddTabPage(inst.masterInfoPage);
        }
        private TabPage masterOnlinePage;
        public static void AddMasterOnlinePage(FormOperate form)
        {
            if (inst.masterOnlinePage == null)
            {
                // Also built without arguments. It is created once and shown again on later
                // selections until the next Initialize.
                PageMasterOnline masterOnlinePage = new PageMasterOnline();
                inst.masterOnlinePage = TabPageTools.CreateEmptyTabPage("Online", "状态监测", "狀態監測", masterOnlinePage);
            }
            form.AddTabPage(inst.masterOnlinePage);
        }
        private TabPage slaveInfoPage;
        public static void AddSlaveInfoPage(FormOperate form)
        {
            if (inst.slaveInfoPage == null)
            {
                PageSlaveInfo slaveInfoPage = new PageSlaveInfo();
                inst.slaveInfoPage = TabPageTools.CreateEmptyTabPage("Information", "信息", "資訊", slaveInfoPage);
            }
            form.AddTabPage(inst.slaveInfoPage);
        }
        private TabPage slave5080Page;
        public static void AddSlave5080_81Page(FormOperate form)
        {
            // A single cached page serves every call to this method, whichever slave led to the
            // call.
            if (inst.slave5080Page == null)
            {
                // Receives the map file but no device argument, unlike the DIO and analog pages.
                PageAMAX5080 eNCPage = new PageAMAX5080(mapFile);
                inst.slave5080Page = TabPageTools.CreateEmptyTabPage("Encoder", "Encoder", "Encoder", eNCPage);
            }
            form.AddTabPage(inst.slave5080Page);
        }
        private TabPage slave4270Page;
        public static void AddSlave4270Page(FormOperate form)
        {
            if (inst.slave4270Page == null)
            {
                PageAMAX4270 cmpPage = new PageAMAX4270(mapFile);
                // The three captions are identical, so this tab shows the same label in every
                // language.
                inst.slave4270Page = TabPageTools.CreateEmptyTabPage("Compare & Latch", "Compare & Latch", "Compare & Latch", cmpPage);
            }
            form.AddTabPage(inst.slave4270Page);
        }
        private TabPage coeOnlinePage;
        public static void AddCoeOnlinePage(FormOperate form)
        {
            if (inst.coeOnlinePage == null)
            {
                // Like the master online page, it is built with no arguments and depends on no
                // selected device.
                PageCoeOnline cia402Page = new PageCoeOnline();
                inst.coeOnlinePage = TabPageTools.CreateEmptyTabPage("CoE Online(beta)", "CoE 在线(beta)", "CoE Online(beta)", cia402Page);
            }
            form.AddTabPage(inst.coeOnlinePage);
        }
        private TabPage slaveAdamDIPage;
        public static void AddSlaveAdamDIPage(FormOperate form)
        {
            if (inst.slaveAdamDIPage == null)
            {
                // The EntryType argument picks the input or output side of the shared page class.
                // The DI and DO pages are cached separately.
                PageSlaveDIO dioPage = new PageSlaveDIO(Advantech.EtherCAT.EntryType.DI, GlobalVar.SelectedDAQDevice, mapFile);
                // Cached in slaveAdamDIPage, separate from diPage used by AddMainDIPage, although
                // both tabs carry the same captions.
                inst.slaveAdamDIPage = TabPageTools.CreateEmptyTabPage("DI", "数字输入", "數位輸入", dioPage);
            }
            form.AddTabPage(inst.slaveAdamDIPage);
        }
        private TabPage slaveAdamDOPage;
        public static void AddSlaveAdamDOPage(FormOperate form)
        {
            if (inst.slaveAdamDOPage == null)
            {
                PageSlaveDIO dioPage = new PageSlaveDIO(Advantech.EtherCAT.EntryType.DO, GlobalVar.SelectedDAQDevice, mapFile);
                inst.slaveAdamDOPage = TabPageTools.CreateEmptyTabPage("DO", "数字输出", "數位輸出", dioPage);
            }
            form.AddTabPage(inst.slaveAdamDOPage);
        }
        private TabPage slaveGeneralAIPage;
        public static void AddSlaveGeneralAIPage(FormOperate form)
        {
            if (inst.slaveGeneralAIPage == null)
            {
                // This is one of three AI pages (main, slave general and ADAM), each with its own
                // class and field. Showing one of them never reuses another.
                PageGeneralAI aiPage = new PageGeneralAI(GlobalVar.SelectedDAQDevice, mapFile);
                inst.slaveGeneralAIPage = TabPageTools.CreateEmptyTabPage("AI", "模拟输入", "類比輸入", aiPage);
            }
            form.AddTabPage(inst.slaveGeneralAIPage);
        }
        private TabPage slaveGeneralAOPage;
        public static void AddSlaveGeneralAOPage(FormOperate form)
        {
            if (inst.slaveGeneralAOPage == null)
            {
                PageGeneralAO aoPage = new PageGeneralAO(GlobalVar.SelectedDAQDevice, mapFile);
                inst.slaveGeneralAOPage = TabPageTools.CreateEmptyTabPage("AO", "模拟输出", "類比輸出", aoPage);
            }
            form.AddTabPage(inst.slaveGeneralAOPage);
        }
        private TabPage slaveInputPage;
        public static void AddSlaveInputPage(FormOperate form)
        {
            if (inst.slaveInputPage == null)
            {
                // As with PageSlaveDIO, EntryType.DI and EntryType.DO choose input or output. The
                // DI and DO pages are cached in separate fields, but their captions differ from
                // the DIO pages.
                PageSlaveInputOutput ioPage = new PageSlaveInputOutput(Advantech.EtherCAT.EntryType.DI, GlobalVar.SelectedDAQDevice, mapFile);
                inst.slaveInputPage = TabPageTools.CreateEmptyTabPage("Input", "输入", "輸入", ioPage);
            }
            form.AddTabPage(inst.slaveInputPage);
        }
        private TabPage slaveOutputPage;
        public static void AddSlaveOutputPage(FormOperate form)
        {
            if (inst.slaveOutputPage == null)
            {
                PageSlaveInputOutput ioPage = new PageSlaveInputOutput(Advantech.EtherCAT.EntryType.DO, GlobalVar.SelectedDAQDevice, mapFile);
                inst.slaveOutputPage = TabPageTools.CreateEmptyTabPage("Output", "输出", "輸出", ioPage);
            }
            form.AddTabPage(inst.slaveOutputPage);
        }
        private TabPage slaveIoListPage;
        public static void AddSlaveMapPage(FormOperate form)
        {
            if (inst.slaveIoListPage == null)
            {
                // Stored in slaveIoListPage, not mapPage, so this IO list and the main mapping
                // table are separate pages built from the same map file.
                PageSlaveIOList ioListPage = new PageSlaveIOList(mapFile);
                inst.slaveIoListPage = TabPageTools.CreateEmptyTabPage("IO List", "IO 列表", "IO 列表", ioListPage);
            }
            form.AddTabPage(inst.slaveIoListPage);
        }
        private TabPage axisMotionIOPage;
        public static void AddAxisMotionIOPage(FormOperate form)
        {
            if (inst.axisMotionIOPage == null)
            {
                // Built from the map file only, with no device argument.
                PageAxisMotionIO axisMotionIOPage = new PageAxisMotionIO(mapFile);
                inst.axisMotionIOPage = TabPageTools.CreateEmptyTabPage("Motion IO", "运动 IO", "運動 IO", axisMotionIOPage);
            }
            form.AddTabPage(inst.axisMotionIOPage);
        }
        private TabPage adamAOPage;
        public static void AddAdamAOPage(FormOperate form)
        {
            if (inst.adamAOPage == null)
            {
                // This is one of three AO pages (main, slave general and ADAM), each cached in its
                // own field.
                PageAdamAO adamAOPage = new PageAdamAO(GlobalVar.SelectedDAQDevice, mapFile);
                inst.adamAOPage = TabPageTools.CreateEmptyTabPage("AO", "模拟输出", "類比輸出", adamAOPage);
            }
            form.AddTabPage(inst.adamAOPage);
        }
        private TabPage adamAIPage;
        public static void AddAdamAIPage(FormOperate form)
        {
            if (inst.adamAIPage == null)
            {
                PageAdamAI adamAIPage = new PageAdamAI(GlobalVar.SelectedDAQDevice, mapFile);
                inst.adamAIPage = TabPageTools.CreateEmptyTabPage("AI", "模拟输入", "類比輸入", adamAIPage);
            }
            form.AddTabPage(inst.adamAIPage);
        }
        private TabPage PCI1203localPage;
        public static void AddPCI1203localPage(FormOperate form)
        {
            if (inst.PCI1203localPage == null)
            {
                // The two local IO pages share captions but use different classes and fields, so
                // each board type keeps its own page.
                Page1203Local localPage = new Page1203Local(GlobalVar.SelectedDAQDevice, mapFile);
                inst.PCI1203localPage = TabPageTools.CreateEmptyTabPage("Local IO", "本地 IO", "本地端子", localPage);
            }
            form.AddTabPage(inst.PCI1203localPage);
        }
        private TabPage PCIE1203localPage;
        public static void AddPCIE1203localPage(FormOperate form)
        {
            if (inst.PCIE1203localPage == null)
            {
                // Cached in PCIE1203localPage, so requesting this page never returns the page
                // built by AddPCI1203localPage.
                PagePCIE1203Local localPage = new PagePCIE1203Local(GlobalVar.SelectedDAQDevice, mapFile);
                inst.PCIE1203localPage = TabPageTools.CreateEmptyTabPage("Local IO", "本地 IO", "本地端子", localPage);
            }
            form.AddTabPage(inst.PCIE1203localPage);
        }
        private TabPage Adam5082Page0;
        private TabPage Adam5082Page1;
        public static void AddAdam5082Page(FormOperate form)
        {
            // Both channel pages are created together under the check of the first one, so they
            // always exist as a pair. Channels 0 and 1 are always added in that order.
            if (inst.Adam5082Page0 == null)
            {
                // The third argument is the channel index. The two instances get 0 and 1 so that
                // each tab works on its own channel.
                PageAdam5082 channel0Page = new PageAdam5082(GlobalVar.SelectedDAQDevice, mapFile, 0);
                inst.Adam5082Page0 = TabPageTools.CreateEmptyTabPage("Channel 0", "通道 0", "通道 0", channel0Page);

                PageAdam5082 channel1Page = new PageAdam5082(GlobalVar.SelectedDAQDevice, mapFile, 1);
                inst.Adam5082Page1 = TabPageTools.CreateEmptyTabPage("Channel 1", "通道 1", "通道 1", channel1Page);
            }
            form.AddTabPage(inst.Adam5082Page0);
            // Both pages are added on every call, so this method shows both channels and never
            // just one.
            form.AddTabPage(inst.Adam5082Page1);
        }
        private TabPage AmaxMultiCmpPage;
        public static void AddAmaxMultiCmpPage(FormOperate form)
        {
            if (inst.AmaxMultiCmpPage == null)
            {
                // Unlike most pages, this one is bound to the selected motion device rather than
                // the selected DAQ device, and it gets no map file.
                PageMultiCompare multiCmpPage = new PageMultiCompare(GlobalVar.SelectedMotionDevice);
                inst.AmaxMultiCmpPage = TabPageTools.CreateEmptyTabPage("Multi-Compare", "多轴比较触发", "多軸比較觸發", multiCmpPage);
            }
            form.AddTabPage(inst.AmaxMultiCmpPage);
        }
        private TabPage MotionRingConfigPage;
        public static void AddMotionRingConfigPage(FormOperate form)
        {
            if (inst.MotionRingConfigPage == null)
            {
                // Like AddAmaxMultiCmpPage, this page is bound to GlobalVar.SelectedMotionDevice
                // as it stood at the first call, and it gets no map file.
                PageMotionRingConfig multiCmpPage = new PageMotionRingConfig(GlobalVar.SelectedMotionDevice);
                inst.MotionRingConfigPage = TabPageTools.CreateEmptyTabPage("MDevice Config", "主站配置", "主站配置", multiCmpPage);
            }
            form.AddTabPage(inst.MotionRingConfigPage);
        }
    }
}
