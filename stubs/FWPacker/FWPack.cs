// Stand-in for the firmware package library (namespace Advantech.FWPacker) that FormFWUpdate uses.
// A package file is: a 4-byte length, then PackInfo as XML (UTF-8) of that length, then the bytes
// of each file in FileInfos order (FileInfo.Size bytes each).
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Advantech.FWPacker
{
    public class PackInfo
    {
        public List<FileInfo> FileInfos = new List<FileInfo>();

        public class FileInfo
        {
            public string Filename;
            public string Version;
            public string Description;
            public int Size;
            public List<DeviceType> SupportedDevices = new List<DeviceType>();

            public class DeviceType
            {
                /// <summary>
                /// Card type as in GlobalVar.DeviceType, e.g. "PCIE1203".
                /// </summary>
                public string Type;
            }
        }
    }

    public class FWPack
    {
        private PackInfo info;
        private byte[][] files;

        public PackInfo Info { get { return info; } }

        /// <summary>
        /// Reads a package; throws when the file is not one.
        /// </summary>
        public void Load(string path)
        {
            using (BinaryReader reader = new BinaryReader(File.OpenRead(path)))
            {
                int infoLength = reader.ReadInt32();
                using (MemoryStream ms = new MemoryStream(reader.ReadBytes(infoLength)))
                {
                    info = (PackInfo)new XmlSerializer(typeof(PackInfo)).Deserialize(ms);
                }
                files = new byte[info.FileInfos.Count][];
                for (int i = 0; i < files.Length; i++)
                {
                    files[i] = reader.ReadBytes(info.FileInfos[i].Size);
                    if (files[i].Length != info.FileInfos[i].Size)
                        throw new EndOfStreamException();
                }
            }
        }

        /// <summary>
        /// Writes file number index of the package to target.
        /// </summary>
        public void Extract(int index, string target)
        {
            File.WriteAllBytes(target, files[index]);
        }
    }
}
