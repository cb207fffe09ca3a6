/*
 * Checks the terms gate at startup. The accept path runs in this process, and the decline path
 * runs in a separate mono process that has an empty HOME, so it starts with no saved settings.
 * That process is found by its window with xdotool.
 */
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
            // Reset clears accept, so constructing Form1 shows FormAccept modally, and the
            // callback registered just before clicks Accept.
            settings.Reset();
            Ui.WhenShown<FormAccept>(form => Ui.Click(form, "buttonAccept"));
            var form1 = new Form1();
            Assert.True(settings.accept);
            // Reload rereads the stored settings, so accept must have been saved, not only set in
            // memory.
            settings.Reload();
            Assert.True(settings.accept);
            form1.Dispose();
        }

        [Fact]
        public void AnotherRunningInstanceIsNamedAndDecliningTheTermsEndsTheProgram()
        {
            var home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(home);
            var info = new ProcessStartInfo("mono", "\"" + typeof(Form1).Assembly.Location + "\"") { UseShellExecute = false };
            info.EnvironmentVariables["HOME"] = home;
            using (var process = Process.Start(info))
            {
                Ui.Run("xdotool", "search --sync --onlyvisible --pid " + process.Id + " --name largetrayclock");
                Assert.Contains("largetrayclock.exe [" + process.Id + "]", ClassInstances.getConcurrentApps());
                // Escape is expected to decline the terms, ending the process with code 0, after
                // which no instance is listed.
                Ui.Run("xdotool", "search --onlyvisible --pid " + process.Id + " --name largetrayclock windowfocus --sync key Escape");
                Assert.True(process.WaitForExit(10000));
                Assert.Equal(0, process.ExitCode);
            }
            Assert.DoesNotContain("largetrayclock.exe", ClassInstances.getConcurrentApps());
        }
    }
}
