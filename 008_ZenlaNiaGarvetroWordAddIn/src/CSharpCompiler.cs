using System.CodeDom.Compiler;
using System.Threading.Tasks;
using Microsoft.CSharp;
using ZenlaNia.ApplicationInsights;

namespace ZenlaNia.Garvetro.WordAddIn
{
	/// <summary>
	/// The C# compiler that compiles the script parts of citation styles. Starting it takes a
	/// while, so it is started once in the background when the add-in starts.
	/// </summary>
	internal static class CSharpCompiler
	{
		static Task<CodeDomProvider> _provider;

		/// <summary>
		/// The compiler, once it has started.
		/// </summary>
		internal static CodeDomProvider Provider => _provider?.Result;

		internal static void Initalize()
		{
			if (_provider != null) return;
			_provider = Task.Run(() =>
			{
				CodeDomProvider provider = new CSharpCodeProvider();
				Telemetry.TrackTrace("CSharpCompiler started", SeverityLevel.Verbose, ("Language", provider.FileExtension));
				return provider;
			});
		}
	}
}
