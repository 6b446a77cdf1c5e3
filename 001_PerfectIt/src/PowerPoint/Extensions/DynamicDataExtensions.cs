/*
 * Replaces the whole content of a DynamicData SourceCache or SourceList with a new sequence. The
 * clear and the refill run inside one Edit call, so subscribers get a single change set and never
 * see an empty intermediate state.
 */
using DynamicData;
using TorvoTor.Logging.NLog.Tracer.Helpers;
using TorvoTor.Logging.NLog.Tracer.Adapters;

using System;
using System.Collections.Generic;

namespace PerfectIt.PowerPoint.Extensions;

public static class DynamicDataExtensions
{
    [LogMethod]
    public static void Refill<TObject, TKey>(this SourceCache<TObject, TKey> cache, IEnumerable<TObject> objects)
    {
        if (cache is null)
        {
            throw new ArgumentNullException(nameof(cache));
        }

        if (objects is null)
        {
            throw new ArgumentNullException(nameof(objects));
        }

        // The cache places items by key, so objects sharing a key leave only the last one, while
        // the list keeps every item in order.
        cache.Edit(updater =>
        {
            updater.Clear();
            updater.AddOrUpdate(objects);
        });
    }

    [LogMethod]
    public static void Refill<TObject>(this SourceList<TObject> list, IEnumerable<TObject> objects)
    {
        if (list is null)
        {
            throw new ArgumentNullException(nameof(list));
        }

        if (objects is null)
        {
            throw new ArgumentNullException(nameof(objects));
        }

        list.Edit(updater =>
        {
            updater.Clear();
            updater.AddRange(objects);
        });
    }
}
