using System.Reflection;
using System.Runtime.CompilerServices;
[assembly: AssemblyTitle("OptiDriver")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyProduct("OptiDriver")]
[assembly: AssemblyCopyright("Copyright ©  2013-2015")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
