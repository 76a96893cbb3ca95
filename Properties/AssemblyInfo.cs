using System.Reflection;

[assembly: AssemblyTitle("Radio Programming Software")]
[assembly: AssemblyVersion("1.0.0.0")]
