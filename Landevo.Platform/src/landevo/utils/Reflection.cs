namespace landevo.utils
{
	using System;
	using System.Reflection;

	public class Reflection
	{
		/// <summary>
		/// A new object of the given type with each public property and field copied from obj
		/// where the names match and the value fits the target's type. Null gives null.
		/// </summary>
		public static object Convert(object obj, Type type)
		{
			if (obj == null)
				return null;

			object result = Activator.CreateInstance(type);
			foreach (PropertyInfo source in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))	{
				PropertyInfo target = type.GetProperty(source.Name, BindingFlags.Public | BindingFlags.Instance);
				if (source.CanRead && source.GetIndexParameters().Length == 0 && target != null && target.CanWrite
					&& target.PropertyType.IsAssignableFrom(source.PropertyType))
					target.SetValue(result, source.GetValue(obj, null), null);
			}
			foreach (FieldInfo source in obj.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))	{
				FieldInfo target = type.GetField(source.Name, BindingFlags.Public | BindingFlags.Instance);
				if (target != null && !target.IsInitOnly && target.FieldType.IsAssignableFrom(source.FieldType))
					target.SetValue(result, source.GetValue(obj));
			}
			return result;
		}
	}
}
