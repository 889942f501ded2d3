using System;

namespace CentralServer
{
    /// <summary>
    /// The installation file the server hands out for one package: where it lies, its hash, its
    /// product version and the file name its version resource gives.
    /// </summary>
    [Serializable]
    public class InstallationPackageData
    {
        public string Path { get; set; }

        public string Md5 { get; set; }

        public string Version { get; set; }

        public string OriginalFileName { get; set; }
    }
}
