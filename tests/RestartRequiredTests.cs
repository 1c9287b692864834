/*
 * Starts RestartRequired.exe from the test output directory with arbitrary arguments and expects
 * exit code zero.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests
{
    public class RestartRequiredTests
    {
        [Fact]
        public void IgnoresArgumentsAndExitsWithZero()
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RestartRequired.exe");
            // With UseShellExecute false the file is started directly, and WaitForExit then blocks
            // with no timeout.
            var process = Process.Start(new ProcessStartInfo(exe, "any arguments") { UseShellExecute = false });
            process.WaitForExit();
            Assert.Equal(0, process.ExitCode);
        }
    }
}
