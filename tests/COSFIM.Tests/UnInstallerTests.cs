/*
 * Runs UnInstaller.exe under mono in a fresh temporary folder that holds only the given guid.ini,
 * and returns what the program writes to standard output. The test checks that output for an
 * msiexec command line built from the product code.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace COSFIM.Tests
{
    using Process = System.Diagnostics.Process;

    public class UnInstallerTests
    {
        private static string Run(string guidIni)
        {
            string folder = TestPaths.NewTempFolder();
            File.WriteAllText(Path.Combine(folder, "guid.ini"), guidIni);
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(TestPaths.Root, "bin", "UnInstaller.exe") + "\"")
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            // Putting stubs/bin first on PATH means any program that UnInstaller.exe starts by
            // bare name is found there before a system copy.
            info.EnvironmentVariables["PATH"] = Path.Combine(TestPaths.Root, "stubs", "bin") + ":" + info.EnvironmentVariables["PATH"];
            using (Process process = Process.Start(info))
            {
                // Standard output is read to the end before WaitForExit, so the child cannot block
                // on a full pipe while the test waits for it to exit.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
                return output;
            }
        }

        [Fact]
        public void GuidIniStartsMsiexecWithTheBracedProductCode()
        {
            // The 32 hex digits on the first line come back lowercase, split 8-4-4-4-12 and
            // wrapped in braces; the second line of the file adds nothing to the output.
            Assert.Equal("msiexec /i{0f8e2a4c-1b3d-4e5f-8a9b-0c1d2e3f4a5b}\n", Run("0F8E2A4C1B3D4E5F8A9B0C1D2E3F4A5B\r\nsecond line\r\n"));
            Assert.Equal("", Run("no product code\r\n"));
        }
    }
}
