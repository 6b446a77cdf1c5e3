/*
 * Copies an object by invoking its protected MemberwiseClone through reflection, which makes a
 * shallow field-by-field copy.
 */
using System.Reflection;

namespace TorvoTor.PerfectIt.Core.Helpers
{
    public static class ObjectExtensions
    {
        public static T DeepCopy<T>(this T obj) =>
            (T)obj.GetType().GetMethod("MemberwiseClone", BindingFlags.NonPublic | BindingFlags.Instance)
                ?.Invoke(obj, null);
    }
}
