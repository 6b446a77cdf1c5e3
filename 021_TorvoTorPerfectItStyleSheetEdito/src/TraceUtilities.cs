// Written new: the trace helpers that this assembly's files call unqualified (nameofThisMethod) and
// the marker string PInvokeString; SectionsToSkipService names the class (using static TorvoTor.TraceUtilities).
global using static TorvoTor.TraceUtilities;
using System.Runtime.CompilerServices;

namespace TorvoTor
{
    internal static class TraceUtilities
    {
        /// <summary>
        /// Hidden string of the first commit: a placeholder made from its name.
        /// </summary>
        internal const string PInvokeString = "PInvokeString";

        /// <summary>
        /// The calling method's name, followed by its arguments when they are given.
        /// </summary>
        internal static string nameofThisMethod(object arguments = null, [CallerMemberName] string methodName = "")
        {
            return arguments == null ? methodName : methodName + " " + arguments;
        }
    }
}
