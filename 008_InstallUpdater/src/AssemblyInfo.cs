using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// The GUID names the machine-wide mutex that lets one updater run at a time (Program.GetMutexId).
[assembly: Guid("5f0b7c2e-3a41-4d8e-9b6a-1c2d3e4f5a60")]
[assembly: InternalsVisibleTo("Garvanex.Tests")]
