/*
 * Makes a shallow copy by invoking the object's protected MemberwiseClone through reflection, so
 * referenced objects stay shared with the source.
 */
using System.Reflection;

namespace TorvoTor.PerfectIt.Core.Helpers;

public static class ObjectExtensions
{
	public static T? DeepCopy<T>(this T obj)
	{
	    return (T?)obj.GetType()
	        .GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic)?
	        .Invoke(obj, null);
	}
}
