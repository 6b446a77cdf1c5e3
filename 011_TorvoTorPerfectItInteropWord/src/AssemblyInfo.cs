using System;
using System.Reflection;

// General Information about an assembly is controlled through the following
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: System.Reflection.AssemblyTitle("PerfectIt.Interop.Word_Interop")]
[assembly: System.Reflection.AssemblyDescription("")]
[assembly: System.Reflection.AssemblyCompany("OBRONOR CIC")]
[assembly: System.Reflection.AssemblyProduct("TorvoTor")]
[assembly: System.Reflection.AssemblyCopyright("Copyright © OBRONOR CIC 2009")]
[assembly: System.Reflection.AssemblyTrademark("")]
[assembly: System.Reflection.AssemblyCulture("")]

[assembly: System.Runtime.InteropServices.ComVisible(false)]
[assembly: System.Runtime.InteropServices.Guid("f5070177-7fd8-434c-9d48-f826eab82169")]
[assembly: System.Runtime.InteropServices.ImportedFromTypeLib("PerfectIt_Word_Interop")]

// Version information for an assembly consists of the following four values:
//
//      Major Version
//      Minor Version 
//      Build Number
//      Revision
//
[assembly: System.Reflection.AssemblyVersion("2.0.0.0")]
[assembly: System.Reflection.AssemblyFileVersion("2.0.0.0")]
