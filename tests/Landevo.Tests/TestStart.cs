using System;
using System.Runtime.CompilerServices;

namespace System.Runtime.CompilerServices
{
	[AttributeUsage(AttributeTargets.Method, Inherited = false)]
	sealed class ModuleInitializerAttribute : Attribute { }
}

namespace Landevo.Tests
{
	static class TestStart
	{
		// Once a test makes an HttpContext, Mono's System.Web swaps the configuration system and the
		// test host's App.config is no longer read; the platform's Data reads its connection strings
		// in its static constructor, so that runs first, as the test assembly loads.
		[ModuleInitializer]
		internal static void Start()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Landevo.Platform.Data).TypeHandle);
		}
	}
}
