using System.Reflection;

[assembly: AssemblyVersion("13.8.11.0")]
