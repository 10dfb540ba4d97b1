/*
 * Reads, writes and deletes keys in one INI file whose path is fixed when the object is built, by
 * calling the Win32 private profile functions directly. Each call reopens the file through the
 * API, so nothing is cached between calls.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EyeVisionCheck
{
    /// <summary>
    /// INIファイルユーティリティ
    /// </summary>
    class InifileUtils
    {
        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileString")]
        private static extern uint GetPrivateProfileString(string sectionName,
                                                    string keyName,
                                                    string defaultValue,
                                                    StringBuilder returnedValue,
                                                    uint bufferSize,
                                                    string inifileName);

        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileInt")]
        private static extern uint GetPrivateProfileInt(string sectionName,
                                                 string keyName,
                                                 int defaultValue,
                                                 string inifileName);

        [DllImport("KERNEL32.DLL", EntryPoint = "WritePrivateProfileString")]
        private static extern uint WritePrivateProfileString(string sectionName,
                                                    string keyName,
                                                    string parameterValue,
                                                    string inifileName);

        public InifileUtils(string filepath)
        {
            FilePath = filepath;
        }

        private string FilePath { get; set; }

        public bool IsExistProfileKey(string section, string key)
        {
            // The key is read as an integer twice with different defaults, 0 and 1. A missing key
            // returns each default, so the reads differ and the result is false. A present key
            // returns the same stored value both times, so the result is true.
            return GetPrivateProfileInt(section, key, 0, FilePath) == GetPrivateProfileInt(section, key, 1, FilePath);
        }

        public string GetValueString(string section, string key)
        {
            StringBuilder buffer = new StringBuilder(1024);
            // The API writes at most the buffer's 1024 characters, including the terminator, so
            // longer values come back cut short. A missing key yields the empty default.
            GetPrivateProfileString(section, key, string.Empty, buffer, Convert.ToUInt32(buffer.Capacity), FilePath);
            return buffer.ToString();
        }

        public int GetValueInt(string section, string key)
        {
            // A missing key returns the default 0, so it can't be told apart from a stored 0
            // without IsExistProfileKey.
            return (int)GetPrivateProfileInt(section, key, 0, FilePath);
        }

        /// <summary>
        /// iniファイルに設定を書き込む
        /// </summary>
        /// <param name="section">セクション</param>
        /// <param name="key">キー</param>
        /// <param name="value">値</param>
        public void SetValueInt(string section, string key, int value)
        {
            // The value is stored as its decimal text, so 42 is written as "42" and GetValueInt
            // reads it back as 42.
            SetValue(section, key, value.ToString());
        }

        public void SetValue(string section, string key, string value)
        {
            // The API's return value is not passed on, so the caller gets no sign of whether the
            // write succeeded.
            WritePrivateProfileString(section, key, value, FilePath);
        }

        public void DeleteValue(string section, string key)
        {
            // Passing null as the value makes WritePrivateProfileString remove the key from the
            // section.
            WritePrivateProfileString(section, key, null, FilePath);
        }
    }
}
