using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace PrivoVan
{
    //This Class contains the functions to save an ini file to the disk allowing to save parameters of the
    //controller
    [System.Runtime.InteropServices.ComVisible(false)]
    public class IniFile
    {
        /// <summary>
        /// The path is handed to the Windows profile functions unchanged. A relative path is
        /// resolved by Windows, not against the working directory.
        /// </summary>
        public string path; 
        // Functions can be used to write and read from an INI file below.

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section,
            string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section,
                 string key, string def, StringBuilder retVal,
            int size, string filePath);

        /// <summary>
        /// INIFile Constructor.
        /// </summary>
        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        public void IniWriteValue(string Section,string Key, string Value)
        {
            // The result is ignored, so a failed write goes unreported.
            WritePrivateProfileString(Section, Key, Value, this.path);
        }

        public string IniReadValue(string Section, string Key)
        {
            // Values longer than 254 characters are cut off, since the buffer also holds the
            // terminating null.
            StringBuilder temp = new StringBuilder(255);
            // A missing key or file returns the empty default; the length in i is not used.
            int i = GetPrivateProfileString(Section, Key, "", temp,
                                            255, this.path);
            return temp.ToString();

        }
    }
}
