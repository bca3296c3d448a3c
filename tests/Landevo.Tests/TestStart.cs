using System;
using System.Runtime.CompilerServices;

// The parts share process-wide state (landevo.platform.Main's application and connection, the
// served sites' databases), so the test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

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
		// in its static constructor, so that runs first, as the test assembly loads (not in the
		// site's own domain that a test hosts, whose web.config has no such connections).
		[ModuleInitializer]
		internal static void Start()
		{
			if (System.Configuration.ConfigurationManager.ConnectionStrings["Master"] != null)
				RuntimeHelpers.RunClassConstructor(typeof(Landevo.Platform.Data).TypeHandle);
		}
	}
}
