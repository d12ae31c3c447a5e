using BrireDex.Win;
using Xunit;

namespace BrireDex.Tests.Win
{
    public class FormMainTests
    {
        [Fact]
        public void MainWindowHasTitleAndExitCommand()
        {
            using (var form = new FormMain())
            {
                Assert.Equal("BrireDex", form.Text);
                Assert.Equal("&Konec", form.MainMenuStrip.Items[0] is System.Windows.Forms.ToolStripMenuItem m ? m.DropDownItems[0].Text : null);
            }
        }
    }
}
