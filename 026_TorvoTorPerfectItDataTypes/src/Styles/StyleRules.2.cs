/*
 * Holds an immutable set of style rules in four parts: choice lists keyed by StyleChoiceGroup,
 * plus lists of options, custom options and fine-tuning entries. The fields are readonly, so every
 * change builds a new instance, either through With, through the four field lenses, or through
 * choicesOrEmpty, which reaches one group inside Choices. Equality, ordering, hashing, ToString,
 * binary serialization and GetChecksumHash all visit the parts in the same order (Choices,
 * Options, CustomOptions, FineTuning), so a new part must be added to each of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanguageExt;
using System.Runtime.Serialization;
using System.Text;
using Newtonsoft.Json;
using static LanguageExt.Prelude;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
	[Serializable, ChecksumHash]
	public sealed class StyleRules :
		IEquatable<StyleRules>, IComparable<StyleRules>, IComparable
	{
		/// <summary>
		/// Uses StyleChoiceConverter for JSON instead of the default map handling.
		/// </summary>
		[JsonConverter(typeof(StyleChoiceConverter))]
		public readonly Map<StyleChoiceGroup, Lst<StyleChoice>> Choices;
		public readonly Lst<StyleOption> Options;
		public readonly Lst<StyleCustomOption> CustomOptions;
		public readonly Lst<StyleFineTuning> FineTuning;

		public StyleRules(Map<StyleChoiceGroup, Lst<StyleChoice>> Choices, Lst<StyleOption> Options, Lst<StyleCustomOption> CustomOptions, Lst<StyleFineTuning> FineTuning)
		{
			this.Choices = Choices;
			this.Options = Options;
			this.CustomOptions = CustomOptions;
			this.FineTuning = FineTuning;
		}
		/// <summary>
		/// Rebuilds an instance from binary-serialization data by reading each part under the name
		/// GetObjectData wrote it with, so renaming a field changes the key and stops earlier data
		/// from being read back.
		/// </summary>
		StyleRules(SerializationInfo info, StreamingContext context)
		{
			Choices = (Map<StyleChoiceGroup, Lst<StyleChoice>>)info.GetValue(nameof(Choices), typeof(Map<StyleChoiceGroup, Lst<StyleChoice>>));
			Options = (Lst<StyleOption>)info.GetValue(nameof(Options), typeof(Lst<StyleOption>));
			CustomOptions = (Lst<StyleCustomOption>)info.GetValue(nameof(CustomOptions), typeof(Lst<StyleCustomOption>));
			FineTuning = (Lst<StyleFineTuning>)info.GetValue(nameof(FineTuning), typeof(Lst<StyleFineTuning>));
		}

		/// <summary>
		/// Every part is an empty collection, so it can serve as a base for With or the lenses.
		/// </summary>
		public static readonly StyleRules Empty = new StyleRules(Map<StyleChoiceGroup, Lst<StyleChoice>>.Empty, Lst<StyleOption>.Empty, Lst<StyleCustomOption>.Empty, Lst<StyleFineTuning>.Empty);
		/// <summary>
		/// Getter returns the group's list, or an empty list when the group is absent. Setter
		/// always calls AddOrUpdate, so setting any list, even an empty one, leaves the key
		/// present. Example: on a map without group G, get gives an empty list, and setting [c]
		/// gives a map holding G → [c].
		/// </summary>
		static Lens<Map<StyleChoiceGroup, Lst<StyleChoice>>, Lst<StyleChoice>> choiceOrEmpty(StyleChoiceGroup key) =>
			Lens<Map<StyleChoiceGroup, Lst<StyleChoice>>, Lst<StyleChoice>>.New
			(
				a => a.Find(key).IfNone(Lst<StyleChoice>.Empty),
				a => b => b.AddOrUpdate(key, a)
			);
		/// <summary>
		/// Composes the choices lens with the per-group lens. Reading goes rules → Choices → list
		/// for the key. Setting writes the list back into the map and then into a new StyleRules
		/// through With, leaving the other three parts as they were.
		/// </summary>
		public static Lens<StyleRules, Lst<StyleChoice>> choicesOrEmpty(StyleChoiceGroup key)
		{
			return lens(choices, choiceOrEmpty(key));
		}

		public static StyleRules New(Map<StyleChoiceGroup, Lst<StyleChoice>> Choices, Lst<StyleOption> Options, Lst<StyleCustomOption> CustomOptions, Lst<StyleFineTuning> FineTuning)
		{
			return new StyleRules(Choices, Options, CustomOptions, FineTuning);
		}

		public void Deconstruct(out Map<StyleChoiceGroup, Lst<StyleChoice>> Choices, out Lst<StyleOption> Options, out Lst<StyleCustomOption> CustomOptions, out Lst<StyleFineTuning> FineTuning)
		{
			Choices = this.Choices;
			Options = this.Options;
			CustomOptions = this.CustomOptions;
			FineTuning = this.FineTuning;
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue(nameof(Choices), this.Choices);
			info.AddValue(nameof(Options), this.Options);
			info.AddValue(nameof(CustomOptions), this.CustomOptions);
			info.AddValue(nameof(FineTuning), this.FineTuning);
		}

		/// <summary>
		/// True when both sides are the same reference, including both null. A null left side with
		/// a non-null right side gives false, because the null-conditional falls back to false.
		/// </summary>
		public static bool operator ==(StyleRules x, StyleRules y)
		{
			return ReferenceEquals(x, y) || (x?.Equals(y) ?? false);
		}

		public static bool operator !=(StyleRules x, StyleRules y)
		{
			return !(x == y);
		}

		/// <summary>
		/// Null sorts below everything. A null left side is never greater, and a non-null left side
		/// is greater than null because Comparer.Default ranks null lowest.
		/// </summary>
		public static bool operator >(StyleRules x, StyleRules y)
		{
			return !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && Comparer<StyleRules>.Default.Compare(x, y) > 0;
		}

		public static bool operator <(StyleRules x, StyleRules y)
		{
			// True when only x is null. Otherwise the default comparer decides, which yields false
			// when only y is null.
			return !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || Comparer<StyleRules>.Default.Compare(x, y) < 0);
		}

		public static bool operator >=(StyleRules x, StyleRules y)
		{
			return ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !(Comparer<StyleRules>.Default.Compare(x, y) < 0));
		}

		public static bool operator <=(StyleRules x, StyleRules y)
		{
			return ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || !(Comparer<StyleRules>.Default.Compare(x, y) > 0));
		}

        public bool Equals(StyleRules other)
        {
            // Compares the parts in order with their default equality comparers and stops at the
            // first difference.
            if (isnull(other)) return false;
            if (!EqualityComparer<Map<StyleChoiceGroup, Lst<StyleChoice>>>.Default.Equals(this.Choices, other.Choices)) return false;
            if (!EqualityComparer<Lst<StyleOption>>.Default.Equals(this.Options, other.Options)) return false;
            if (!EqualityComparer<Lst<StyleCustomOption>>.Default.Equals(this.CustomOptions, other.CustomOptions)) return false;
            if (!EqualityComparer<Lst<StyleFineTuning>>.Default.Equals(this.FineTuning, other.FineTuning)) return false;
            return true;
        }
        
        public override bool Equals(object obj)
        {
            return obj is StyleRules t && Equals(t);
        }
        
        public int CompareTo(object obj)
        {
            // Any argument that is not a StyleRules, null included, makes this instance sort after
            // it.
            if (!(obj is StyleRules t)) return 1;
            return CompareTo(t);
        }
        
        public int CompareTo(StyleRules other)
        {
            if (isnull(other)) return 1;
            var temp = 0;
            // Compares lexicographically: a later part only counts when all earlier parts compare
            // equal. Example: if Choices differ, Options are never compared.
            temp = Comparer<Map<StyleChoiceGroup, Lst<StyleChoice>>>.Default.Compare(this.Choices, other.Choices);
            if (temp != 0) return temp;
            temp = Comparer<Lst<StyleOption>>.Default.Compare(this.Options, other.Options);
            if (temp != 0) return temp;
            temp = Comparer<Lst<StyleCustomOption>>.Default.Compare(this.CustomOptions, other.CustomOptions);
            if (temp != 0) return temp;
            temp = Comparer<Lst<StyleFineTuning>>.Default.Compare(this.FineTuning, other.FineTuning);
            if (temp != 0) return temp;
            return 0;
        }
        
        public override int GetHashCode()
        {
            unchecked
            {
                // Uses the FNV-1a offset basis and prime, XOR-ing each part's hash into the
                // running value and then multiplying. Unchecked lets the multiplication wrap
                // instead of throwing. The result depends on part order and uses the same
                // comparers as Equals, so equal instances hash alike.
                int result = -2128831035;
                result = (EqualityComparer<Map<StyleChoiceGroup, Lst<StyleChoice>>>.Default.GetHashCode(Choices) ^ result) * 16777619;
                result = (EqualityComparer<Lst<StyleOption>>.Default.GetHashCode(Options) ^ result) * 16777619;
                result = (EqualityComparer<Lst<StyleCustomOption>>.Default.GetHashCode(CustomOptions) ^ result) * 16777619;
                result = (EqualityComparer<Lst<StyleFineTuning>>.Default.GetHashCode(FineTuning) ^ result) * 16777619;
                return result;
            }
        }
        

        public override string ToString()
        {
            var __sb = new StringBuilder("(");
            // Produces "(Choices, Options, CustomOptions, FineTuning)", writing the word null for
            // any part that isnull reports as null.
            __sb.Append(isnull(Choices) ? "null" : string.Format("{0}", Choices));
            __sb.Append(", "); 
            __sb.Append(isnull(Options) ? "null" : string.Format("{0}", Options));
            __sb.Append(", "); 
            __sb.Append(isnull(CustomOptions) ? "null" : string.Format("{0}", CustomOptions));
            __sb.Append(", "); 
            __sb.Append(isnull(FineTuning) ? "null" : string.Format("{0}", FineTuning));
            __sb.Append(")");
            return __sb.ToString();
        }

        public StyleRules With(
            Map<StyleChoiceGroup, Lst<StyleChoice>>? Choices = default,
            Lst<StyleOption>? Options = default,
            Lst<StyleCustomOption>? CustomOptions = default,
            Lst<StyleFineTuning>? FineTuning = default
        )
        {
            // A parameter left at its default null keeps the current value. Example:
            // r.With(Options: o) copies Choices, CustomOptions and FineTuning from r and takes o
            // as Options.
            var t_Choices = Choices ?? this.Choices;
            var t_Options = Options ?? this.Options;
            var t_CustomOptions = CustomOptions ?? this.CustomOptions;
            var t_FineTuning = FineTuning ?? this.FineTuning;
            return new StyleRules(t_Choices, t_Options, t_CustomOptions, t_FineTuning);
        }
        
		public static Lens<StyleRules, Map<StyleChoiceGroup, Lst<StyleChoice>>> choices => LensClass.choices;
		public static Lens<StyleRules, Lst<StyleOption>> options => LensClass.options;
		public static Lens<StyleRules, Lst<StyleCustomOption>> customOptions => LensClass.customOptions;
		public static Lens<StyleRules, Lst<StyleFineTuning>> fineTuning => LensClass.fineTuning;
		/// <summary>
		/// Each lens reads one part and writes it through With, so a lens set never touches the
		/// other parts.
		/// </summary>
		static class LensClass
		{
			public static readonly Lens<StyleRules, Map<StyleChoiceGroup, Lst<StyleChoice>>> choices = Lens<StyleRules, Map<StyleChoiceGroup, Lst<StyleChoice>>>.New(
	            a => a.Choices,
	            a => b => b.With(Choices: a)
            );
			public static readonly Lens<StyleRules, Lst<StyleOption>> options = Lens<StyleRules, Lst<StyleOption>>.New(
	            a => a.Options,
	            a => b => b.With(Options: a)
            );
			public static readonly Lens<StyleRules, Lst<StyleCustomOption>> customOptions = Lens<StyleRules, Lst<StyleCustomOption>>.New(
	            a => a.CustomOptions,
	            a => b => b.With(CustomOptions: a)
            );
			public static readonly Lens<StyleRules, Lst<StyleFineTuning>> fineTuning = Lens<StyleRules, Lst<StyleFineTuning>>.New(
	            a => a.FineTuning,
	            a => b => b.With(FineTuning: a)
            );
		}
		
		/// <summary>
		/// Separate from GetHashCode. It hands each part, paired with a hash function for that
		/// part's type, to ChecksumHashHelper.Calculate in the fixed order. Value must be non-null
		/// because its fields are read directly.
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
