/*
 * Pairs a value with its index and a checked flag; only IsChecked can change, and the Reactive
 * attribute makes each change raise a property-change notification.
 */
using Ardalis.GuardClauses;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;

namespace PerfectIt.PowerPoint.ViewModels
{
    public class IndexedCheckValue<TValue> : ReactiveObject
    {
        public IndexedCheckValue(int index, TValue value)
        {
            Value = value;
            Index = index;
        }

        public int Index { get; }

        [Reactive]
        public bool IsChecked { get; set; }

        public TValue Value { get; }
    }
}
