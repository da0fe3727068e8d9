// INI file access for every caller (axis setup pages, the main program, the G-code settings):
// Axis.IniFile, plus a read with a default.
using System.Runtime.InteropServices;
using System.Text;

public class IniFile : Advantech.MotionComponent.Axis.IniFile
{
    [DllImport("kernel32")]
    private static extern int GetPrivateProfileString(string section,
             string key, string def, StringBuilder retVal,
        int size, string filepath);

    public IniFile(string INIPath) : base(INIPath)
    {
    }

    public string IniReadValue(string Section, string Key, string Default)
    {
        StringBuilder temp = new StringBuilder(255);
        GetPrivateProfileString(Section, Key, Default, temp, 255, this.path);
        return temp.ToString();
    }
}
