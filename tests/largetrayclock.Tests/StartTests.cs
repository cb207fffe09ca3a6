using System.Diagnostics;
using System.IO;
using System.Threading;
using largetrayclock;
using Xunit;

namespace largetrayclock.Tests
{
    public class StartTests
    {
        [Fact]
        public void AcceptingTheTermsLetsForm1StartAndStaysAccepted()
        {
            var settings = Properties.Settings.Default;
            settings.Reset();
            Ui.WhenShown<FormAccept>(form => Ui.Click(form, "buttonAccept"));
            var form1 = new Form1();
            Assert.True(settings.accept);
            settings.Reload();
            Assert.True(settings.accept);
            form1.Dispose();
        }
    }
}
