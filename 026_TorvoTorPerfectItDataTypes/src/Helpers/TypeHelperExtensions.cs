/*
 * Reflection helpers for classifying types: project versus framework types, value tuples,
 * key-value pairs, LanguageExt containers and a fixed set of project union bases, plus
 * element-type lookup and assembly-qualified names.
 */
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using TorvoTor.PerfectIt.DataTypes.DraftModel.Headers;
using TorvoTor.PerfectIt.DataTypes.DraftModel.Tables;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using LanguageExt;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace TorvoTor.PerfectIt.DataTypes.Helpers
{
	public static class TypeHelperExtensions
	{
		public static bool IsBuiltInType(this Type type)
		{
			// A type whose namespace lacks the substring TorvoTor counts as built in; a type
			// without a namespace has a null Namespace, so this call throws.
			return !type.Namespace.Contains("TorvoTor");
		}

		public static bool IsValueTuple(this Type tuple)
		{
			if (!tuple.IsGenericType)
				return false;
			Type openType = tuple.GetGenericTypeDefinition();
			// The eight-argument form counts only if its eighth slot is itself a value tuple,
			// checked recursively; a ten-element tuple keeps ValueTuple<T8,T9,T10> there.
			return openType == typeof(ValueTuple<>)
				|| openType == typeof(ValueTuple<,>)
				|| openType == typeof(ValueTuple<,,>)
				|| openType == typeof(ValueTuple<,,,>)
				|| openType == typeof(ValueTuple<,,,,>)
				|| openType == typeof(ValueTuple<,,,,,>)
				|| openType == typeof(ValueTuple<,,,,,,>)
				|| (openType == typeof(ValueTuple<,,,,,,,>) && IsValueTuple(tuple.GetGenericArguments()[7]));
		}

		public static bool IsKeyValuePair(this Type kvp)
		{
			if (kvp == null)
				return false;

			return kvp.IsGenericType && kvp.GetGenericTypeDefinition() == typeof(KeyValuePair<,>);
		}

		// LanguageExt specific
		public static bool IsOption(this Type type)
		{
			return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Option<>);
		}

		public static bool IsLst(this Type type)
		{
			return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Lst<>);
		}

		public static bool IsSeq(this Type type)
		{
			return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Seq<>);
		}

		public static bool IsMap(this Type type)
		{
			return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Map<,>);
		}

		public static bool IsArrayOfValueTuples(this Type type)
		{
			return type.IsArray && IsValueTuple(GetEnumeratedType(type));
		}

		public static Type GetEnumeratedType(this Type type)
		{
			var et = type.GetElementType(); // Gets the type of the elements of an array.
			if (et != null)
			{
				return et;
			}

			// Non-array types fall back to their first generic argument, so Map<K,V> gives K and a
			// non-generic type gives null.
			var enumType = type.GetEnumeratedTypes();

			if (enumType == null || enumType.Length == 0)
				return null;

			return enumType[0];
		}

		public static Type[] GetEnumeratedTypes(this Type type)
		{
			Type[] genTypes = type.GetGenericArguments(); // i.e. T

			if (genTypes.Length == 0)
				return null;

			return genTypes;
		}

		public static string ActivatorName(this Type type)
		{
			// Core library types use the full name alone, and others append the assembly simple
			// name, as in "Ns.Foo, Lib".
			if (type.Module.ScopeName == "CommonLanguageRuntimeLibrary" || type.Assembly.GetName().Name == $"mscorlib")
				return type.FullName;

			return type.FullName + ", " + type.Assembly.GetName().Name;
		}

		public static bool IsDiscriminatedUnion(this Type type)
		{
			return type.IsOfType<HeaderLevel>()
				|| type.IsOfType<HeaderType>()
				|| type.IsOfType<TableCellType>()
				|| type.IsOfType<TextBlockType>()
				|| type.IsOfType<StyleCommand>()
				|| type.IsOfType<StyleEvent>();
		}

		public static bool IsOfType<T>(this Type type)
		{
			// Matches the type itself or its base up to two levels, so deeper descendants do not
			// match; a null type gives false.
			return type == typeof(T)
				|| type?.BaseType == typeof(T)
				|| type?.BaseType?.BaseType == typeof(T);
		}
	}
}
