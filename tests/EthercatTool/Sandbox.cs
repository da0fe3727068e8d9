using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Aga.Controls.Tree;
using EthercatTool;
using EthercatTool.EtherCAT.ENI;

namespace Tests.EthercatTool
{
    /// <summary>
    /// Gives each test its own config folder (%APPDATA% is $XDG_CONFIG_HOME under Mono) and fresh
    /// shared slave state, and helps reach the program's private handlers.
    /// </summary>
    public class Sandbox : IDisposable
    {
        readonly string oldXdg = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        readonly object oldInstall;
        public readonly string Root = Path.Combine(Path.GetTempPath(), "h005test_" + Guid.NewGuid().ToString("N"));

        public Sandbox()
        {
            Directory.CreateDirectory(Root);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Root);
            FieldInfo install = typeof(GlobalVar).GetField("InstallSlavePath", BindingFlags.NonPublic | BindingFlags.Static);
            oldInstall = install.GetValue(null);
            install.SetValue(null, Path.Combine(GlobalVar.GetConfigDirectory(), @"Cache/EsiFiles"));
            ResetState();
        }

        /// <summary>The shared slave state as a fresh start of the program has it.</summary>
        public void ResetState()
        {
            GlobalVar.slvdDviceCount = 0;
            GlobalVar.slaveDevice = new SlaveDevice[1000];
            GlobalVar.SlaveDeviceEsiInfo = new global::EthercatTool.EtherCAT.ESI.EtherCATInfoDescriptionsDevice[1000];
            GlobalVar.AM3120 = new EtherCATConfig();
            GlobalVar.AM3120Load = new EtherCATConfig();
        }

        public string Config { get { return GlobalVar.GetConfigDirectory(); } }

        /// <summary>Writes a file under the sandbox and returns its path.</summary>
        public string Write(string name, string text)
        {
            string path = Path.Combine(Root, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>Imports the sample ESI into the repository.</summary>
        public void ImportSample()
        {
            Assert(FrmDeviceRepository.ImportEsi(Write(Samples.EsiFileName, Samples.Esi)));
        }

        /// <summary>Adds a repository device through the add dialog, as the Add Device button does.</summary>
        public static void AddDevice(MainForm main, int anchor, string deviceName)
        {
            using (var add = new FrmAddSlaveDevice(main, anchor, false))
            {
                var tree = Get<TreeViewAdv>(add, "deviceTreeViewAdv");
                tree.ExpandAll();
                tree.SelectedNode = tree.AllNodes.First(n => n.Tag is BaseItem && ((BaseItem)n.Tag).Name == deviceName);
                Call(add, "btn_AddDevice_Click", null, EventArgs.Empty);
            }
        }

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(o);
        }

        public static object Call(object o, string method, params object[] args)
        {
            try
            {
                return o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Tree nodes under the master root of the main window.</summary>
        public static string[] TreeSlaves(MainForm main)
        {
            return Get<TreeView>(main, "DeviceTree").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        static void Assert(bool ok)
        {
            if (!ok) throw new InvalidOperationException("sample ESI import failed");
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldXdg);
            typeof(GlobalVar).GetField("InstallSlavePath", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, oldInstall);
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }
}
