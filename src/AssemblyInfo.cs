using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("ReestrImu")]
[assembly: AssemblyProduct("ReestrImu")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: InternalsVisibleTo("ReestrImu.Tests")]
