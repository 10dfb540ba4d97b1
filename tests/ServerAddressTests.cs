/*
 * Checks how FormMain fills the server box from the installed client's EyeVision.ini, which it
 * finds through the path value under the client's HKCU key. It also tests InifileUtils writing,
 * reading and deleting ini values.
 */
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace EyeVisionCheck.Tests
{
    public class ServerAddressTests
    {
        private const string ClientKey = @"Software\BRITEREL\EyeVision";

        /// <summary>
        /// Writes the ini into a new temp folder, points the key's path value at that folder, and
        /// returns the server box text of a form built then. The key and folder are deleted
        /// afterwards, even on failure.
        /// </summary>
        private static string ServerBoxWith(string ini)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "EyeVision.ini"), ini);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ClientKey))
            {
                key.SetValue("path", folder);
            }
            try
            {
                using (FormMain form = Ui.Show())
                {
                    return form.TextboxServer.Text;
                }
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(ClientKey);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ServerBoxIsFilledFromTheInstalledClientsIni()
        {
            // SERVER1's IP is used when it is set, even when ALLOCATESERVER also has one.
            Assert.Equal("server1.example", ServerBoxWith("[SERVER1]\r\nIP=server1.example\r\n[ALLOCATESERVER]\r\nIP=allocate.example\r\n"));
            // Section and key names match whatever their case, spaces around = are allowed, and an
            // empty SERVER1 IP falls through to ALLOCATESERVER.
            Assert.Equal("allocate.example", ServerBoxWith("[Server1]\r\nIP=\r\n[allocateserver]\r\nip = allocate.example\r\n"));
            using (FormMain form = Ui.Show())
            {
                // With no client key, the server box stays empty.
                Assert.Equal(string.Empty, form.TextboxServer.Text);
            }
        }

        [Fact]
        public void IniValuesAreWrittenReadAndDeleted()
        {
            string file = Path.GetTempFileName();
            try
            {
                InifileUtils ini = new InifileUtils(file);
                ini.SetValue("SERVER1", "IP", "server1.example");
                ini.SetValueInt("SERVER1", "Port", 9002);
                ini.SetValue("Other", "Name", "not a number");

                // A lookup in lower case finds names written in upper case.
                Assert.Equal("server1.example", ini.GetValueString("server1", "ip"));
                Assert.Equal(9002, ini.GetValueInt("SERVER1", "Port"));
                // A value that is not a number reads as 0, as does a missing section. A missing
                // key read as a string gives an empty string.
                Assert.Equal(0, ini.GetValueInt("Other", "Name"));
                Assert.Equal(string.Empty, ini.GetValueString("SERVER1", "Missing"));
                Assert.Equal(0, ini.GetValueInt("Missing", "Port"));

                Assert.True(ini.IsExistProfileKey("SERVER1", "Port"));
                ini.DeleteValue("SERVER1", "Port");
                Assert.False(ini.IsExistProfileKey("SERVER1", "Port"));
                // Deleting one key leaves the other keys of its section in place.
                Assert.Equal("server1.example", ini.GetValueString("SERVER1", "IP"));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
