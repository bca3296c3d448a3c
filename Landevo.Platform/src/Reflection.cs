using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Landevo.Platform.Objects;

namespace Landevo.Platform
{
	/// <summary>
	/// Helps to get loaded types of an assembly
	/// </summary>
	public class Reflection
	{

		/// <summary>
		/// Marker for a name that matched no type, so misses are cached too and the assemblies are
		/// not scanned again.
		/// </summary>
		private static Type typeNone = typeof(DBNull);
		/// <summary>
		/// Marker for a name that matched no method; it is never handed out, callers get null
		/// instead.
		/// </summary>
		private static MethodInfo methodNone = typeof(DBNull).GetMethod("ToString", new Type[0]);

		/// <summary>
		/// Finds a type by full name, ignoring case, across loaded assemblies; returns null when
		/// none is found and caches the result either way.
		/// </summary>
		public static Type GetTypeFromLoadedAssemblies(string strFullName)
		{
			// Null, empty or blank names return null without touching the cache.
			if (string.IsNullOrWhiteSpace(strFullName))
				return null;

			// Types and methods share this cache keyed by the full name string.
			Type type = (Type)Cache.AssemblyCache.Get(strFullName);

			if (type == null)
			{

				// SingleOrDefault throws if two loaded types match the name ignoring case.
				type = AppDomain.CurrentDomain.GetAssemblies()
					.SelectMany(a => GetLoadableTypes(a), (a, t) => new { a, t })
					.Where(a => string.Compare(a.t.FullName, strFullName, true) == 0)
					.Select(a => a.t).SingleOrDefault();

				// Store the marker instead of null so the miss is remembered.
				if (type == null)
					type = typeNone;

				Cache.Set(strFullName, type);
			}

			// Turns the cached marker back into null for the caller.
			if (type == typeNone)
				type = null;

			return type;
		}

		/// <summary>
		/// This will get a method. A method is in the format of Type.MethodName
		/// </summary>
		/// <param name="strFullName"></param>
		/// <returns></returns>
		public static MethodInfo GetMethod(string strFullName) {

			// Null, empty or blank names return null without touching the cache.
			if (string.IsNullOrWhiteSpace(strFullName))
				return null;

			MethodInfo method = (MethodInfo)Cache.AssemblyCache.Get(strFullName);

			if (method == null) {

				// Text after the last dot is the method name and text before it the type name,
				// e.g. "A.B.Run" gives type "A.B" and method "Run".
				int nMethodPos = strFullName.LastIndexOf('.');
				string strFullTypeName = strFullName.Substring(0, nMethodPos);
				string strTypeOnlyName = strFullName.Substring(nMethodPos + 1);

				// The type lookup caches under its own name, apart from the method key.
				Type type = Reflection.GetTypeFromLoadedAssemblies(strFullTypeName);

				// Type.GetMethod throws if the name matches more than one overload.
				if (type != null)
					method = type.GetMethod(strTypeOnlyName);

				// Misses are cached as the marker so the lookup is not repeated.
				if (method == null)
					method = methodNone;

				Cache.Set(strFullName, method);
			}

			// The marker method is reported to callers as null.
			if (method == methodNone)
				return null;

			return method;
		}

		/// <summary>
		/// Gets the types derviedfrom.
		/// </summary>
		/// <param name="type">The type.</param>
		/// <returns>List&lt;Type&gt;.</returns>
		public static Type[] GetTypesDerviedFrom(Type type) {

			// Scans every loaded assembly each call without caching; the base type itself is left
			// out of the result.
			return AppDomain.CurrentDomain.GetAssemblies()
						.SelectMany(a => a.GetTypes(), (a, t) => new { a, t })
						.Where(a => type.IsAssignableFrom(a.t) && type != a.t)
						.Select(a => a.t ).ToArray();
		}

		/// <summary>
		/// Returns the types of an assembly that could be loaded.
		/// </summary>
		private static IEnumerable<Type> GetLoadableTypes(Assembly assembly)
		{
			try
			{
				return assembly.GetTypes();
			}
			catch (ReflectionTypeLoadException e)
			{
				return e.Types.Where(t => t != null);
			}
		}
	}
}
