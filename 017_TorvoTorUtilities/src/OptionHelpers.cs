/*
 * Wraps a value in Some when the predicate accepts it and in None otherwise, running the predicate
 * once.
 */
using System;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.Utilities
{
    public static class OptionHelpers
    {
        public static Option<T> ToOption<T>(this T value, Func<T, bool> predicate)
        {
            if (!predicate(value))
                return None;

            return Some(value);
        }
    }
}
