using System.Collections.Generic;
using System.IO;

namespace Advantech.EtherCAT
{
    /// <summary>
    /// The list of device entries collected from description files; each file can add one entry per
    /// device.
    /// </summary>
    public class ESIList : List<SimpleESI>
    {
        public static ESIList CreateByFolder(string folderPath)
        {
            ESIList esiList = new ESIList();
            // Files that fail to parse are skipped, because Scan returns false and the result is
            // ignored.
            esiList.ScanFolder(folderPath);
            return esiList;
        }

        /// <summary>
        /// This is private and not used by the code shown.
        /// </summary>
        private static ESIList CreateByFile(string filepath)
        {
            ESIList esiList = new ESIList();
            esiList.Scan(filepath);
            return esiList;
        }

        /// <summary>
        ///filepath for esi file.
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        public bool Scan(string filepath)
        {
            return SimpleESI.Scan(this, filepath);
        }

        /// <summary>
        /// Scan a folder to find all esi files inside and add them to ESIList.
        /// </summary>
        /// <param name="folderPath"></param>
        public void ScanFolder(string folderPath)
        {
            DirectoryInfo dir = new DirectoryInfo(folderPath);
            // This takes only *.xml files directly in the folder, with no subfolders; a missing
            // folder throws from GetFiles.
            FileInfo[] allfile = dir.GetFiles("*.xml");
            foreach (FileInfo file in allfile)
            {
                Scan(file.FullName);
            }
        }
    }
}
