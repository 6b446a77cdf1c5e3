using System;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using System.Text;
using LanguageExt;
using LanguageExt.ClassInstances;
using TorvoTor.DataTypes.Json;
using Newtonsoft.Json;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    /// <summary>
    /// A complete collection of style rules that fully defines a style which may include
    /// multiple Style Choices, Style Options, Custom Options and Fine Tuning.
    /// </summary>
    [Serializable]
    // this auto generates the GetChecksumHash method
    [SourceGenerators.Utilities.ChecksumHash]
    public sealed partial class StyleRules : IEquatable<StyleRules>, IComparable<StyleRules>, IComparable
    {
        /// <summary>
        /// Choices that the user has made in the editor tab. The key is a concatenation of InterfaceText and ResetTag from
        /// the StyleChoice class to prevent clashes. The value is the current choice the user has made.
        /// </summary>
        /// <remarks> Also note that user choices can be empty for Style Defaults that do not require a choice. </remarks>
        /// <remarks> Custom JsonConverter is used here as the key is a complex object which is not yet supported by Newtonsoft. </remarks>
        /// <seealso cref="StyleDefault.GetChoices"/>
        [JsonConverter (typeof (StyleChoiceGroupJsonConverter))]
        public readonly Map<StyleChoiceGroup, Lst<StyleChoice>> Choices;

        /// <summary>
        /// Style Options that the user has selected in the editor tab.
        /// </summary>
        public readonly Lst<StyleOption> Options;

        /// <summary>
        /// Custom Options that the user has created in the editor tab - they are ad hoc combinations
        /// of Options and will be conjoined explicitly with the style.
        /// </summary>
        public readonly Lst<StyleCustomOption> CustomOptions;

        /// <summary>
        /// Fine-tuning elements of how the style is used
        /// </summary>
        public readonly Lst<StyleFineTuning> FineTuning;


        /// <summary>
        /// Constructor
        /// </summary>
        public StyleRules(
            Map<StyleChoiceGroup, Lst<StyleChoice>> Choices,
            Lst<StyleOption> Options,
            Lst<StyleCustomOption> CustomOptions,
            Lst<StyleFineTuning> FineTuning)
        {
            // Values are stored as given, without validation. With passes each existing member
            // back through here for any argument left as null.
            this.Choices = Choices;
            this.Options = Options;
            this.CustomOptions = CustomOptions;
            this.FineTuning = FineTuning;
        }

        /// <summary>
        /// Deserialisation constructor. Each key must match the name written in GetObjectData.
        /// Because keys come from nameof, renaming a field changes the key and stops previously
        /// serialised data from loading.
        /// </summary>
        private StyleRules(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
        {
            // The casts assume each stored value has exactly the declared LanguageExt type. A
            // value of any other type throws an InvalidCastException here.
            Choices = (Map<StyleChoiceGroup, Lst<StyleChoice>>)info.GetValue(nameof(Choices), typeof(Map<StyleChoiceGroup, Lst<StyleChoice>>));
            Options = (Lst<StyleOption>)info.GetValue(nameof(Options), typeof(Lst<StyleOption>));
            CustomOptions = (Lst<StyleCustomOption>)info.GetValue(nameof(CustomOptions), typeof(Lst<StyleCustomOption>));
            FineTuning = (Lst<StyleFineTuning>)info.GetValue(nameof(FineTuning), typeof(Lst<StyleFineTuning>));
        }

        /// <summary>
        /// Empty value with no choices, options, custom options or fine tuning.
        /// </summary>
        public static readonly StyleRules Empty = new StyleRules(
                LanguageExt.Map<StyleChoiceGroup, Lst<StyleChoice>>.Empty,
                Lst<StyleOption>.Empty,
                Lst<StyleCustomOption>.Empty,
                Lst<StyleFineTuning>.Empty);

        /// <summary>
        /// Returns the existing Style Choices associated with a group, else returns an
        /// empty collection
        /// </summary>
        /// <param name="key">StyleChoiceGroup object defining the group.</param>
        /// <returns>A collection of previously made user choices or an empty set.</returns>
        public static Lens<StyleRules, Lst<StyleChoice>> choicesOrEmpty(StyleChoiceGroup key) =>
            lens(choices,
                Lens<Map<StyleChoiceGroup, Lst<StyleChoice>>, Lst<StyleChoice>>
                .New(
                    a => a.Find(key).IfNone(Lst<StyleChoice>.Empty),
                    b => a => a.AddOrUpdate(key, b)));

        /// <summary>
        /// Factory method
        /// </summary>
        public static StyleRules New(
            Map<StyleChoiceGroup, Lst<StyleChoice>> Choices,
            Lst<StyleOption> Options,
            Lst<StyleCustomOption> CustomOptions,
            Lst<StyleFineTuning> FineTuning) =>
            new StyleRules(
                Choices,
                Options,
                CustomOptions,
                FineTuning);


        /// <summary>
        /// Deconstruction operator
        /// </summary>
        /// <remarks>
        /// This allows exploded assignments such as:
        ///     (var Choices, var Options, var CustomOptions, var FineTuning) = StyleRulesInstance;
        /// </remarks>
        public void Deconstruct(
            out Map<StyleChoiceGroup, Lst<StyleChoice>> Choices,
            out Lst<StyleOption> Options,
            out Lst<StyleCustomOption> CustomOptions,
            out Lst<StyleFineTuning> FineTuning)
        {
            (Choices, Options, CustomOptions, FineTuning) = (this.Choices, this.Options, this.CustomOptions, this.FineTuning);
        }

        /// <summary>
        /// Serialize into Binary stream
        /// </summary>
        public void GetObjectData(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
        {
            // These keys are read back by the private serialisation constructor. Keep the two sets
            // of names in step.
            info.AddValue(nameof(Choices), Choices);
            info.AddValue(nameof(Options), Options);
            info.AddValue(nameof(CustomOptions), CustomOptions);
            info.AddValue(nameof(FineTuning), FineTuning);
        }

        /// <summary>
        /// Equality operator
        /// </summary>
        public static bool operator ==(StyleRules x, StyleRules y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        /// <summary>
        /// Not-equal operator
        /// </summary>
        public static bool operator !=(StyleRules x, StyleRules y) =>
            !(x == y);

        /// <summary>
        /// Greater-than operator
        /// </summary>
        public static bool operator >(StyleRules x, StyleRules y) =>
            !ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0;

        /// <summary>
        /// Less-than operator
        /// </summary>
        public static bool operator <(StyleRules x, StyleRules y) =>
            !ReferenceEquals(x, y) && (x == null && y != null || x.CompareTo(y) < 0);

        /// <summary>
        /// Greater-than or equal operator
        /// </summary>
        public static bool operator >=(StyleRules x, StyleRules y) =>
            ReferenceEquals(x, y) || x != null && x.CompareTo(y) >= 0;

        /// <summary>
        /// Less-than or equal operator
        /// </summary>
        public static bool operator <=(StyleRules x, StyleRules y) =>
            ReferenceEquals(x, y) || x == null && y != null || x.CompareTo(y) <= 0;

        /// <summary>
        /// Equality test
        /// </summary>
        public bool Equals(StyleRules other)
        {
            // A null argument is never equal. The == operator handles the case where both sides
            // are null through ReferenceEquals before this is reached.
            if (isnull(other)) return false;
            // Members are compared by value using LanguageExt's default equality, so two
            // separately built instances with the same contents are equal. The first mismatch
            // returns early.
            if (!default(EqDefault<Map<StyleChoiceGroup, Lst<StyleChoice>>>).Equals(Choices, other.Choices)) return false;
            if (!default(EqDefault<Lst<StyleOption>>).Equals(Options, other.Options)) return false;
            if (!default(EqDefault<Lst<StyleCustomOption>>).Equals(CustomOptions, other.CustomOptions)) return false;
            if (!default(EqDefault<Lst<StyleFineTuning>>).Equals(FineTuning, other.FineTuning)) return false;
            return true;
        }

        /// <summary>
        /// Equality test
        /// </summary>
        public override bool Equals(object obj) =>
            obj is StyleRules instance && Equals(instance);

        /// <summary>
        /// Comparison test
        /// </summary>
        public int CompareTo(object obj) =>
            obj is StyleRules instance
                ? CompareTo(instance)
                : 1;

        /// <summary>
        /// Comparison test
        /// </summary>
        public int CompareTo(StyleRules other)
        {
            // A non-null instance sorts after null, which matches CompareTo(object) returning 1
            // for anything that is not a StyleRules.
            if (isnull(other)) return 1;
            var cmp = 0;
            // The ordering is lexicographic by member: Choices decides first, then Options,
            // CustomOptions and FineTuning only break ties. Reordering these steps changes how
            // lists of styles sort.
            cmp = default(OrdDefault<Map<StyleChoiceGroup, Lst<StyleChoice>>>).Compare(Choices, other.Choices);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<Lst<StyleOption>>).Compare(Options, other.Options);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<Lst<StyleCustomOption>>).Compare(CustomOptions, other.CustomOptions);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<Lst<StyleFineTuning>>).Compare(FineTuning, other.FineTuning);
            if (cmp != 0) return cmp;
            // Zero is reached only when all four members compare equal.
            return 0;
        }

        /// <summary>
        /// Hash code
        /// </summary>
        public override int GetHashCode()
        {
            // This is FNV-1a mixing: start from the offset basis 2166136261, then for each field
            // XOR in its hash and multiply by the prime 16777619. Overflow wraps silently, so the
            // result can be any int, including negative. The field order feeds into the result,
            // and the set of fields must stay the same as the ones Equals compares.
            int hash = unchecked((int)2166136261);
            // Choices is mixed in first. Reordering these four lines changes every hash value,
            // even though equality is unaffected.
            hash = (default(HashableDefault<Map<StyleChoiceGroup, Lst<StyleChoice>>>).GetHashCode(Choices) ^ hash) * 16777619;
            hash = (default(HashableDefault<Lst<StyleOption>>).GetHashCode(Options) ^ hash) * 16777619;
            hash = (default(HashableDefault<Lst<StyleCustomOption>>).GetHashCode(CustomOptions) ^ hash) * 16777619;
            hash = (default(HashableDefault<Lst<StyleFineTuning>>).GetHashCode(FineTuning) ^ hash) * 16777619;
            // Equal instances give equal hashes because both this method and Equals use the same
            // four members and LanguageExt's default instances.
            return hash;
        }

        /// <summary>
        /// To string
        /// </summary>
        public override string ToString()
        {
            // The output has the form "StyleRules(choices ,options ,customOptions ,fineTuning)",
            // with the members in declaration order.
            var builder = new StringBuilder("StyleRules(");
            // A null member is printed as "None" instead of throwing.
            builder.Append(isnull(Choices) ? "None" : $"{Choices}");
            builder.Append(" ,");
            builder.Append(isnull(Options) ? "None" : $"{Options}");
            builder.Append(" ,");
            builder.Append(isnull(CustomOptions) ? "None" : $"{CustomOptions}");
            builder.Append(" ,");
            builder.Append(isnull(FineTuning) ? "None" : $"{FineTuning}");
            // A single char is appended to close the bracket opened in the StringBuilder's initial
            // text.
            builder.Append(')');
            return builder.ToString();
        }

        /// <summary>
        /// With method - used to make a new version of the object with
        /// one or more values changed/overridden.
        /// Used to do immutable updates to the object.
        /// </summary>
        public StyleRules With(Map<StyleChoiceGroup, Lst<StyleChoice>>? Choices = null,
                             Lst<StyleOption>? Options = null,
                             Lst<StyleCustomOption>? CustomOptions = null,
                             Lst<StyleFineTuning>? FineTuning = null) =>
            new StyleRules(
                Choices ?? this.Choices, 
                Options ?? this.Options, 
                CustomOptions ?? this.CustomOptions, 
                FineTuning ?? this.FineTuning);

        /// <summary>
        /// Lens to access the Choices member
        /// </summary>
        public static Lens<StyleRules, Map<StyleChoiceGroup, Lst<StyleChoice>>> choices => 
            Lens<StyleRules, Map<StyleChoiceGroup, Lst<StyleChoice>>>
            .New(
                a => a.Choices,
                b => a => a.With(Choices: b));

        /// <summary>
        /// Lens to access the Options member
        /// </summary>
        public static Lens<StyleRules, Lst<StyleOption>> options => 
            Lens<StyleRules, Lst<StyleOption>>
            .New(
                a => a.Options,
                b => a => a.With(Options: b));

        /// <summary>
        /// Lens to access the CustomOptions member
        /// </summary>
        public static Lens<StyleRules, Lst<StyleCustomOption>> customOptions =>
            Lens<StyleRules, Lst<StyleCustomOption>>
            .New(
                a => a.CustomOptions,
                b => a => a.With(CustomOptions: b));

        /// <summary>
        /// Lens to access the FineTuning member
        /// </summary>
        public static Lens<StyleRules, Lst<StyleFineTuning>> fineTuning => 
            Lens<StyleRules, Lst<StyleFineTuning>>
            .New(
                a => a.FineTuning,
                b => a => a.With(FineTuning: b));

		/// <summary>
		/// Reads the fields of value directly, so value must not be null. The fields are passed in
		/// the same order as in Equals.
		/// </summary>
		public static int GetChecksumHash(StyleRules value)
		{
			return ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[]
			{
			 (ChecksumHashHelper.HashCalculator<Map<StyleChoiceGroup, Lst<StyleChoice>>>.Hash, value.Choices),
			 (ChecksumHashHelper.HashCalculator<Lst<StyleOption>>.Hash, value.Options),
			 (ChecksumHashHelper.HashCalculator<Lst<StyleCustomOption>>.Hash, value.CustomOptions),
			 (ChecksumHashHelper.HashCalculator<Lst<StyleFineTuning>>.Hash, value.FineTuning)
			});
		}
    }
}
