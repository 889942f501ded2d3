using System;
using System.IO;

namespace Ralsavel
{
    /// <summary>
    /// The machine-wide data folder of the programs: their logs and databases go under it.
    /// </summary>
    public static class ProgramData
    {
        public static string GetDirectory()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Ralsavel");
        }
    }
}
