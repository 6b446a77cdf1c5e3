/*
 * Reads the first two members of a tuple-like object by reflection, returning a pair of nulls when
 * it cannot.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.DataTypes.Helpers
{
	public static class ObjectConverterHelper
	{
		public static (object Item1, object Item2) TryConvertToTuple(object field)
		{
			// A null argument throws at GetType and is caught here, so it also yields (null,
			// null).
			try
			{
				var fieldType = field.GetType();

				var item1FieldInfo = fieldType.GetField("Item1");
				var item2FieldInfo = fieldType.GetField("Item2");

				// Public fields are tried first, as ValueTuple exposes them, and both names must
				// exist.
				if (item1FieldInfo != null && item2FieldInfo != null)
				{
					return (item1FieldInfo.GetValue(field), item2FieldInfo.GetValue(field));
				}

				// Otherwise properties are tried, as on System.Tuple.
				var item1PropertyInfo = fieldType.GetProperty("Item1");
				var item2PropertyInfo = fieldType.GetProperty("Item2");

				if (item1PropertyInfo != null && item2PropertyInfo != null)
				{
					return (item1PropertyInfo.GetValue(field), item2PropertyInfo.GetValue(field));
				}

				return (null, null);
			}
			catch (Exception)
			{
				return (null, null);
			}
		}
	}
}
