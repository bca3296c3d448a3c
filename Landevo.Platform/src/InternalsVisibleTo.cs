// Lets the test project reach the engine's internal managers (Data, QueryMapper2, Identity, FileManager).
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Landevo.Tests")]
