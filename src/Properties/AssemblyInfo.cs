using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("SbAdmin")]
[assembly: AssemblyDescription("Administration client of the batch job scheduler")]
[assembly: AssemblyProduct("SbAdmin")]
[assembly: AssemblyCopyright("Copyright © SbAdmin developers")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("SbAdmin.Tests")]
