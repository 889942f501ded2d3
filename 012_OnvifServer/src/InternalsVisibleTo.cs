using System.Runtime.CompilerServices;

// The tests drive the request handler, the digest check and the device factory directly.
[assembly: InternalsVisibleTo("Garvanex.Tests")]
