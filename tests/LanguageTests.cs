/*
 * Checks that choosing a language from the menu shows one message box, saves nextLanguage in the
 * settings, and gives the next FormMain its texts in that language. Japanese is tried first, then
 * English, and afterwards the setting and the thread's UI culture are restored.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using EyeVisionCheck.Properties;
using Xunit;

namespace EyeVisionCheck.Tests
{
    public class LanguageTests
    {
        /// <summary>Chooses the language in the menu, closes the form, and gives back a form started afterwards.</summary>
        private static FormMain ChooseAndRestart(string menuItem)
        {
            using (FormMain form = Ui.Show())
            {
                // Exactly one message box must appear; its text is not checked.
                Assert.Single(Ui.Answering(DialogResult.OK, () => Ui.Find<ToolStripMenuItem>(form, menuItem).PerformClick()));
                form.Close();
            }
            return Ui.Show();
        }

        [Fact]
        public void ChosenLanguageIsSavedAndUsedAtTheNextStart()
        {
            // Starting a form in another language can change the thread's UI culture, so it is
            // saved here and put back in finally.
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                using (FormMain form = ChooseAndRestart("JapaneseToolStripMenuItem"))
                {
                    // Reload rereads the stored settings, so the assertion sees what was saved
                    // rather than what is still in memory.
                    Settings.Default.Reload();
                    Assert.Equal("Japanese", Settings.Default.nextLanguage);
                    Assert.Equal("接続・PCチェック", form.Text);
                    Assert.Equal("接続確認", form.ButtonConnect.Text);
                    Assert.True(Ui.Find<ToolStripMenuItem>(form, "JapaneseToolStripMenuItem").Checked);
                }
                using (FormMain form = ChooseAndRestart("EnglishToolStripMenuItem"))
                {
                    Settings.Default.Reload();
                    Assert.Equal("English", Settings.Default.nextLanguage);
                    Assert.Equal("Connection and PC check", form.Text);
                    Assert.Equal("Connection check", form.ButtonConnect.Text);
                }
            }
            finally
            {
                Settings.Default.nextLanguage = "Auto";
                Settings.Default.Save();
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }
    }
}
