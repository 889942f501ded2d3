// The tests call the module's helpers directly.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Garvanex.Tests")]
