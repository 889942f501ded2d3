// Stand-in for the installation package the updater runs: records its arguments, returns the exit code it is told.
using System;
using System.IO;
using System.Reflection;

namespace Installer.Stub
{
    /// <summary>
    /// Writes its command-line arguments, one a line, to <c>&lt;its path&gt;.args</c> and exits with
    /// the number in <c>&lt;its path&gt;.exitcode</c> (0 when that file is absent).
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            var path = Assembly.GetEntryAssembly().Location;
            File.WriteAllLines(path + ".args", args);

            var exitCodeFile = path + ".exitcode";
            return File.Exists(exitCodeFile) ? int.Parse(File.ReadAllText(exitCodeFile).Trim()) : 0;
        }
    }
}
