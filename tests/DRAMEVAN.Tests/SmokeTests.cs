using System.Configuration;
using System.Windows.Forms;
using Xunit;

namespace DRAMEVAN.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void ConfigIsRead()
        {
            Assert.Equal("01", ConfigurationManager.AppSettings["PlaceID"]);
        }

        [Fact]
        public void MessageBoxIsAnswered()
        {
            DialogResult r = DialogResult.None;
            var seen = Dialogs.Run(() => r = MessageBox.Show("hello there", "t", MessageBoxButtons.YesNo), f => DialogResult.Yes);
            Assert.Contains(seen, s => s.Contains("hello there"));
            Assert.Equal(DialogResult.Yes, r);
        }
    }
}
