using System;
using System.Diagnostics;
using System.IO;
using Install.Updater;
using Microsoft.Win32.TaskScheduler;
using Xunit;

namespace Garvanex.Tests.Updater
{
    /// <summary>
    /// Install.Updater.exe as a user runs it: options on the command line, the outcome on stdout
    /// and in the exit code.
    /// </summary>
    public class ProgramTests : TempDirectory
    {
        private static readonly string UpdaterPath = typeof(UpdaterData).Assembly.Location;

        private static (int ExitCode, string Output) Run(string arguments, string updaterPath = null)
        {
            var info = new ProcessStartInfo("mono", "\"" + (updaterPath ?? UpdaterPath) + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using var process = Process.Start(info);
            var output = process.StandardOutput.ReadToEnd().Trim();
            process.WaitForExit();
            return (process.ExitCode, output);
        }

        [Fact]
        public void Version_PrintsFileNameAndVersion()
        {
            var (exitCode, output) = Run("-version");

            Assert.Equal(0, exitCode);
            Assert.Equal("Install.Updater.exe v" + FileVersionInfo.GetVersionInfo(UpdaterPath).FileVersion, output);
        }

        [Fact]
        public void OptionFollowedByOption_GetsNoValue_AndTheNextIsReadAsOption()
        {
            // Were -Version taken as the task's name, the unknown task would fail; an option's
            // value (the directory) is still read.
            var (exitCode, output) = Run($"-Directory \"{Directory}\" -Task -Version");

            Assert.Equal(0, exitCode);
            Assert.StartsWith("Install.Updater.exe v", output);
            Assert.True(File.Exists(Path.Combine(Directory, "Install.Updater.log")));
        }

        [Fact]
        public void RepeatedOption_FailsWithTheErrorCode()
        {
            var (_, output) = Run("-Task Upgrade -Version -Task Upgrade");

            // ArgumentException from the duplicate key: its HResult is printed (and returned).
            Assert.Equal("-2147024809", output);
        }

        [Fact]
        public void Upgrade_RemovesTheBootTaskItFindsAtItsStart()
        {
            Environment.SetEnvironmentVariable(TaskService.FolderVariable, Directory);
            try
            {
                UpgradeSystem.ScheduleTask(UpdaterPath, "job", Directory);

                // No host: the run fails at its initialization, which comes after the removal.
                var (_, output) = Run($"-Task Upgrade -Directory \"{Directory}\"");

                Assert.Equal(new ArgumentNullException().HResult.ToString(), output);
                Assert.Empty(new TaskService().RootFolder.AllTasks);
            }
            finally
            {
                Environment.SetEnvironmentVariable(TaskService.FolderVariable, null);
            }
        }

        [Fact]
        public void ResetConfiguration_GivesTheUpdaterInTheDirectoryItsConfiguration()
        {
            File.Copy(UpdaterPath, Path.Combine(Directory, "Install.Updater.exe"));

            var (exitCode, _) = Run($"-Task resetconfiguration -Directory \"{Directory}\"");

            Assert.Equal(0, exitCode);
            Assert.Equal(File.ReadAllText(UpdaterPath + ".config"), File.ReadAllText(Path.Combine(Directory, "Install.Updater.exe.config")));
        }
    }
}
