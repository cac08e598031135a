#pragma warning disable
using System;

#pragma warning restore
using System.CodeDom.Compiler;

/// <summary>Provides access to some information about this particular build.</summary>
[GeneratedCode("Nerdbank.GitVersioning.Tasks", "3.6.146.9529")]
[global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
internal static class ThisAssembly
{
 /// <summary>The value of the MSBuild <c>Configuration</c> property from the build.</summary>
 internal const string AssemblyConfiguration = "Release";

 /// <summary>The value of the MSBuild <c>Version</c> property from the <c>version.json</c> file.</summary>
 internal const string AssemblyInformationalVersion = "0.3.50+15269525a1";

 /// <summary>The value of the MSBuild <c>AssemblyName</c> property.</summary>
 internal const string AssemblyName = "BrateRen.SharpCubeProgrammer";

 /// <summary>The value of the MSBuild <c>RootNamespace</c> property.</summary>
 internal const string RootNamespace = "SharpCubeProgrammer";

 /// <summary>The value of the MSBuild <c>RepositoryCommit</c> property.</summary>
 internal const string GitCommitId = "15269525a1232ffa2dc831696bea03b1ba3f36c0";

 /// <summary>The value of the MSBuild <c>RepositoryCommitDate</c> property.</summary>
 internal static readonly System.DateTime GitCommitDate = new System.DateTime(638651886760000000L, System.DateTimeKind.Utc);

 /// <summary>The value of the MSBuild <c>Version</c> property from the <c>version.json</c> file.</summary>
 internal const string AssemblyVersion = "0.3.0.0";

 /// <summary>The value of the MSBuild <c>FileVersion</c> property from the <c>version.json</c> file.</summary>
 internal const string AssemblyFileVersion = "0.3.50.5414";

 /// <summary>The value of the MSBuild <c>Title</c> property.</summary>
 internal const string AssemblyTitle = "BrateRen.SharpCubeProgrammer";

 /// <summary>The value of the MSBuild <c>PublicRelease</c> property.</summary>
 internal const bool IsPublicRelease = true;

 /// <summary>The value of the MSBuild <c>Version.Prerelease</c> property.</summary>
 internal const bool IsPrerelease = false;

 /// <summary>The value of the MSBuild <c>PublicKey</c> property.</summary>
 internal const string PublicKey = "0024000004800000940000000602000000240000525341310004000001000100692cc7817e012a4b814f3ad5aa7d366daf361f3ef2895d76ffbcc905e59297b065bce5bee365c89c785b2bc2a238799d1e7251309d5df49dae6fc54c38a9d43b22678a7e10fb46c8a4d71172a3950af374b0f827c97262a7ab32515236d7e1d37666c23abe425825280251d0bf1a6ef36480424f3bd302aec104ea52f94aa7ba";

 /// <summary>The value of the MSBuild <c>PublicKeyToken</c> property.</summary>
 internal const string PublicKeyToken = "f1079850f24a50d5";
}
