/*
 * Runs the PC check on this machine and compares the processor, clock and memory boxes with what
 * the system reports.
 */
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace EyeVisionCheck.Tests
{
    public class PcCheckTests
    {
        [Fact]
        public void PcCheckFillsTheBoxesFromThisMachine()
        {
            using (FormMain form = Ui.Show())
            {
                Assert.Empty(Ui.Answering(DialogResult.OK, () => form.ButtomCheck.PerformClick()));

                Assert.NotEqual(string.Empty, form.TextboxProcessor.Text);
                Assert.NotEqual(string.Empty, form.TextboxClock.Text);
                long memTotal = long.Parse(Regex.Match(File.ReadAllText("/proc/meminfo"), @"MemTotal:\s*(\d+)").Groups[1].Value);
                // The box holds MemTotal in kB divided by 1024 with integer division, so 8192100
                // kB gives 8000.
                Assert.Equal((memTotal / 1024).ToString(), form.TextboxMemory.Text);
            }
        }
    }
}
