// INI file access for every caller (axis setup pages, the main program, the G-code settings);
// the same pattern as the nested Axis.IniFile and Counter.IniFile, plus a read with a default.
using System.Runtime.InteropServices;
using System.Text;

public class IniFile
{
    public string path;

    [DllImport("kernel32")]
    private static extern long WritePrivateProfileString(string section,
        string key, string val, string filepath);
    [DllImport("kernel32")]
    private static extern int GetPrivateProfileString(string section,
             string key, string def, StringBuilder retVal,
        int size, string filepath);

    public IniFile(string INIPath)
    {
        path = INIPath;
    }

    public void IniWriteValue(string Section, string Key, string Value)
    {
        WritePrivateProfileString(Section, Key, Value, this.path);
    }

    public string IniReadValue(string Section, string Key)
    {
        return IniReadValue(Section, Key, "");
    }

    public string IniReadValue(string Section, string Key, string Default)
    {
        StringBuilder temp = new StringBuilder(255);
        GetPrivateProfileString(Section, Key, Default, temp, 255, this.path);
        return temp.ToString();
    }
}
