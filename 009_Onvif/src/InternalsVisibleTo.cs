using System.Runtime.CompilerServices;

// DeviceEventMonitor is internal: the tests and the example start it on the stand-in camera.
[assembly: InternalsVisibleTo("Garvanex.Tests")]
[assembly: InternalsVisibleTo("OnvifExample")]
