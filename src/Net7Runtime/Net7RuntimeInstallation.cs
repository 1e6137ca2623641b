/*
 * Detects whether a Windows Desktop runtime with major version 7 or higher is installed. It runs
 * dotnet --list-runtimes through cmd, keeps the output lines naming Microsoft.WindowsDesktop.App,
 * and parses the number before the first dot. Any exception along the way makes the public check
 * report false.
 */
using System;
using System.Diagnostics;
using System.Linq;

namespace Melranex.Setup.Net7Runtime
{
    public static class Net7RuntimeInstallation
    {

        private const string DotnetRuntimeName = "Microsoft.WindowsDesktop.App";

        private const string CmdLocation = @"C:\Windows\System32\cmd.exe";

        /// <summary>
        /// The 8.3 short form of the Program Files folder keeps spaces out of the command path.
        /// </summary>
        private const string CmdCommand = @"/c C:\PROGRA~1\dotnet\dotnet.exe --list-runtimes";

        public static bool IsNet7RuntimeInstalled()
        {
            try
            {
                return CheckNet7OrHigherRuntimeInstalled();
            }
            catch
            {
                return false;
            }
        }

        private static bool CheckNet7OrHigherRuntimeInstalled()
        {
            // get all with name Microsoft.WindowsDesktop.App
            var dotNetList = GetDotNetVersions().Where(x => x.Contains(DotnetRuntimeName)).ToArray();

            // With no matching lines, FirstOrDefault yields null and the method returns false.
            if (dotNetList.Length == 0 || dotNetList.Length == 1)
            {
                // if first is empty return false
                if (string.IsNullOrEmpty(dotNetList.FirstOrDefault()))
                {
                    return false;
                }
            }

            if (CheckNet7OrHigherRuntimeInstalled(dotNetList))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Example: "Microsoft.WindowsDesktop.App 7.0.5 [path]" becomes "7.0.5 [path]" and then
        /// "7", which passes. A line without a dot makes Substring throw, and
        /// IsNet7RuntimeInstalled catches it.
        /// </summary>
        private static bool CheckNet7OrHigherRuntimeInstalled(string[] dotNetList)
        {
            // trim to first '.', leaving just first number
            var majorVersions = dotNetList.Select(x => x.Replace(DotnetRuntimeName, "").Trim())
                .Select(x => x.Substring(0, x.IndexOf('.')));

            // get if any 7 or higher
            var majorVersions7OrHigher = majorVersions.Where(x => int.Parse(x) >= 7).ToArray();

            return majorVersions7OrHigher.Length != 0;
        }

        private static string[] GetDotNetVersions()
        {
            using (var proc = Process.Start(new ProcessStartInfo(CmdLocation)
            {
                Arguments = CmdCommand,
                RedirectStandardOutput = true,
                UseShellExecute = false,
                CreateNoWindow = true
            }))
            {
                // Output is read fully before WaitForExit, so the child cannot stall on a full
                // pipe. Empty lines are kept but dropped later by the name filter.
                var output = proc.StandardOutput.ReadToEnd().Split(new []{ Environment.NewLine }, StringSplitOptions.None);

                proc.WaitForExit();

                return output;
            }
        }
    }
}
