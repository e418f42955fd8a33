using System.Reflection;

//
// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
//

[assembly: AssemblyTitle("Telviro_WinFormsCore_2_CS")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("TELVIRO")]
[assembly: AssemblyProduct("Telviro_WinFormsCore_2_CS")]
[assembly: AssemblyCopyright("Copyright © TELVIRO 2004")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// The following attributes specify the key for the sign of your assembly. See the
// .NET Framework documentation for more information about signing.
// This is not required, if you don't want signing let these attributes like they're.
[assembly: AssemblyDelaySign(false)]
[assembly: AssemblyKeyFile("")]
