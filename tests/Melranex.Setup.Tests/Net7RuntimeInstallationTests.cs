/*
 * Each case builds a temporary folder of symbolic links to stub shell scripts plus empty runtime
 * directories, puts it first on PATH and compares IsNet7RuntimeInstalled's result.
 */
using System;
using System.IO;
using Melranex.Setup.Net7Runtime;
using Xunit;

namespace Melranex.Setup.Tests
{
    public class Net7RuntimeInstallationTests
    {
        /// <summary>
        /// Read once when the class loads, so each case prepends its folder to the starting PATH
        /// rather than to earlier cases' folders.
        /// </summary>
        private static readonly string StartPath = Environment.GetEnvironmentVariable("PATH");

        private static readonly string Stubs = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../../stubs"));

        /// <summary>
        /// Arguments: expected result, whether the cmd.exe stub is linked, then runtime folders as
        /// name/version.
        /// </summary>
        [Theory]
        [InlineData(true, true, "Microsoft.WindowsDesktop.App/6.0.25", "Microsoft.WindowsDesktop.App/7.0.5")]
        [InlineData(true, true, "Microsoft.WindowsDesktop.App/10.0.1")]
        [InlineData(false, true, "Microsoft.WindowsDesktop.App/6.0.25", "Microsoft.NETCore.App/8.0.1")]
        [InlineData(false, false, "Microsoft.WindowsDesktop.App/7.0.5")]
        public void IsNet7RuntimeInstalled_ReadsWindowsDesktopRuntimesListedByDotnet(bool expected, bool withCmd, params string[] runtimes)
        {
            var folder = Directory.CreateTempSubdirectory().FullName;
            if (withCmd)
            {
                // On Unix, backslash is not a separator, so this Windows-style path becomes one
                // file name inside the folder.
                File.CreateSymbolicLink(Path.Combine(folder, @"C:\Windows\System32\cmd.exe"), Path.Combine(Stubs, "cmd.sh"));
            }
            File.CreateSymbolicLink(Path.Combine(folder, @"C:\PROGRA~1\dotnet\dotnet.exe"), Path.Combine(Stubs, "dotnet.sh"));
            foreach (var runtime in runtimes)
            {
                Directory.CreateDirectory(Path.Combine(folder, "shared", runtime));
            }
            Environment.SetEnvironmentVariable("PATH", folder + Path.PathSeparator + StartPath);

            Assert.Equal(expected, Net7RuntimeInstallation.IsNet7RuntimeInstalled());
        }
    }
}
