/*
 * Copies an object by calling its protected MemberwiseClone through reflection, so referenced
 * objects are shared; a null object throws.
 */
using System.Reflection;

namespace TorvoTor.PerfectIt.Core
{
    public static class ObjectExtensions
    {
        public static T DeepCopy<T>(this T obj)
        {
            return (T)obj.GetType().GetMethod(
                    @"MemberwiseClone",
                    BindingFlags.Instance | BindingFlags.NonPublic)
                ?.Invoke(obj, null);
        }
    }
}
