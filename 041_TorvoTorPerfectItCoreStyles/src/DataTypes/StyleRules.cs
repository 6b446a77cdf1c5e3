/*
 * Holds one check's four rule lists: choices, options, custom options and fine tuning. The class
 * does not inherit from a LanguageExt Record. Instead it calls the RecordType<StyleRules> helpers
 * directly for hashing, equality and ordering, so two instances with equal lists compare equal.
 * The With overloads follow the same Option pattern as StyleDefinition: None returns this
 * instance, and Some builds a copy with one list replaced. IsEmpty reports whether all four lists
 * have no entries.
 */
using System;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes
{
    public class StyleRules : IEquatable<StyleRules>, IComparable<StyleRules>
    {
        public readonly Lst<StyleChoice> Choices;
        public readonly Lst<StyleOption> Options;
        public readonly Lst<StyleCustomOption> CustomOptions;
        public readonly Lst<StyleFineTuning> FineTuning;

        public StyleRules(
            Lst<StyleChoice> choices,
            Lst<StyleOption> options,
            Lst<StyleCustomOption> customOptions,
            Lst<StyleFineTuning> fineTuning)
        {
            Choices = choices;
            Options = options;
            CustomOptions = customOptions;
            FineTuning = fineTuning;
        }

        /// <summary>
        /// On Some, the matching private overload below is chosen by the type of the lambda
        /// parameter.
        /// </summary>
        public StyleRules With(Option<Lst<StyleChoice>> choices) => choices.Match(Choices => With(Choices), () => this);
        public StyleRules With(Option<Lst<StyleOption>> options) => options.Match(Options => With(Options), () => this);
        public StyleRules With(Option<Lst<StyleCustomOption>> customOptions) => customOptions.Match(CustomOptions => With(CustomOptions), () => this);
        public StyleRules With(Option<Lst<StyleFineTuning>> fineTuning) => fineTuning.Match(FineTuning => With(FineTuning), () => this);

        /// <summary>
        /// Each private overload copies the other three lists into a new instance.
        /// </summary>
        StyleRules With(Lst<StyleChoice> Choices) => new StyleRules(Choices, Options, CustomOptions, FineTuning);
        StyleRules With(Lst<StyleOption> Options) => new StyleRules(Choices, Options, CustomOptions, FineTuning);
        StyleRules With(Lst<StyleCustomOption> CustomOptions) => new StyleRules(Choices, Options, CustomOptions, FineTuning);
        StyleRules With(Lst<StyleFineTuning> FineTuning) => new StyleRules(Choices, Options, CustomOptions, FineTuning);

        /// <summary>
        /// Returns true only when all four lists are empty. A single fine-tuning entry, for
        /// example, makes it false.
        /// </summary>
        public bool IsEmpty() => Choices.Count == 0 && Options.Count == 0 && CustomOptions.Count == 0 && FineTuning.Count == 0;

        /// <summary>
        /// The hash comes from the same RecordType helper family as Equals, so equal instances hash
        /// alike.
        /// </summary>
        public override int GetHashCode() => LanguageExt.RecordType<StyleRules>.Hash(this);

        /// <summary>
        /// Any object that is not a StyleRules, null included, compares unequal.
        /// </summary>
        public override bool Equals(object obj) => obj is StyleRules c && LanguageExt.RecordType<StyleRules>.Equality(this, c);
        public int CompareTo(StyleRules other) => LanguageExt.RecordType<StyleRules>.Compare(this, other);
        public bool Equals(StyleRules other) => LanguageExt.RecordType<StyleRules>.EqualityTyped(this, other);
        /// <summary>
        /// Handles null before calling Equals: two nulls are equal, and one null is not.
        /// </summary>
        public static bool operator == (StyleRules obj1, StyleRules obj2)
        {
            if (ReferenceEquals(obj1, obj2)) return true;
            if (ReferenceEquals(obj1, null)) return false;
            if (ReferenceEquals(obj2, null)) return false;
            return obj1.Equals(obj2);
        }

        public static bool operator != (StyleRules obj1, StyleRules obj2) => !(obj1 == obj2);
    }
}
