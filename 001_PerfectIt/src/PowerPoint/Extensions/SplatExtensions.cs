/*
 * Resolves a service through Splat unless one was injected, and throws rather than return null.
 */
using System;
using TorvoTor.Logging.NLog.Tracer.Helpers;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using Splat;

namespace PerfectIt.PowerPoint.Extensions;

public static class SplatExtensions
{
    [LogMethod]
    public static T EnsureGetService<T>(this IReadonlyDependencyResolver resolver, T? injected, string? contract = null)
    {
        // A non-null injected value wins, and the resolver, given the optional contract, is asked
        // only when injected is null.
        var result = injected ?? resolver.GetService<T>(contract);
        if (result is null)
        {
            throw new InvalidOperationException($"Service '{typeof(T).FullName}' was not registered in Splat.");
        }

        return result;
    }
}
