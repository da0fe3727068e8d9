using System.IO;

namespace Common_Motion_Utility
{
    /// <summary>
    /// The version reads of the install-info dialog, taken before System.Diagnostics.FileVersionInfo:
    /// a file that is not there (the Windows system folder is empty under Mono) reads as an empty
    /// version instead of throwing (so does a file without a version), so the dialog shows the versions it can read.
    /// </summary>
    internal sealed class FileVersionInfo
    {
        public string FileVersion { get; private set; }

        public static FileVersionInfo GetVersionInfo(string fileName)
        {
            return new FileVersionInfo { FileVersion = File.Exists(fileName) ? System.Diagnostics.FileVersionInfo.GetVersionInfo(fileName).FileVersion ?? "" : "" };
        }
    }
}
