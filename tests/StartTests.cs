/*
 * Shows a new FormMain and checks that its title and connection button carry the English texts of
 * its resources.
 */
using Xunit;

namespace EyeVisionCheck.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowShowsTheTextsOfItsResources()
        {
            using (FormMain form = Ui.Show())
            {
                Assert.Equal("Connection and PC check", form.Text);
                Assert.Equal("Connection check", form.ButtonConnect.Text);
            }
        }
    }
}
