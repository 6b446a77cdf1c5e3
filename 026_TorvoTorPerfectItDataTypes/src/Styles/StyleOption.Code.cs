using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
	/// <summary>
	/// Represents a style check option - a combination of a check type and a value
	/// </summary>
	[ChecksumHash]
	public class StyleOption : Record<StyleOption>
	{
		/// <summary>
		/// Key identifying the type of check
		/// </summary>
		public readonly CheckOptionTypeKey Key;

		/// <summary>
		/// Value for the check option
		/// </summary>
		public readonly CheckPreferenceTypeKey Value;

		/// <summary>
		/// Optional exceptions to be considered 'correct' for this style option
		/// </summary>
		public readonly ExceptTerms ExceptTerms;

		/// <summary>
		/// Additional instructions to the LLMs on how to apply this style option
		/// </summary>
		public readonly StyleInstructions Instructions;

		/// <summary>
		/// Optional annotations from the author
		/// </summary>
		public readonly StyleAnnotations Annotations;

		/// <summary>
		/// Whether this style option is hidden
		/// </summary>
		public readonly bool Hidden;

		/// <summary>
		/// Detailed explanation
		/// </summary>
		public readonly DetailedExplanation DetailedExplanation;

		/// <summary>
		/// Unique identifier for this style option
		/// </summary>
		[JsonProperty(Order = -2)]
		public readonly StyleUniqueId UniqueId;

		/// <summary>
		/// Default instance
		/// </summary>
		public static readonly StyleOption Empty = new StyleOption(
			key: CheckOptionTypeKey.New(-1),
			value: CheckPreferenceTypeKey.New(-1),
			exceptTerms: ExceptTerms.Empty,
			instructions: StyleInstructions.Empty,
			annotations: StyleAnnotations.Empty,
			hidden: false,
			detailedExplanation: DetailedExplanation.Empty,
			uniqueId: StyleUniqueId.Empty
		);

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="key">Key identifying the type of check</param>
		/// <param name="value">Value for the check option</param>
		/// <param name="exceptTerms">Optional exceptions to be considered 'correct' for this style option</param>
		/// <param name="instructions">Additional instructions to the LLMs on how to apply this style option</param>
		/// <param name="annotations">Optional annotations from the author</param>
		/// <param name="hidden">Whether this style option is hidden</param>
		/// <param name="detailedExplanation">Detailed explanation</param>
		/// <param name="uniqueId">Unique identifier for this style option</param>
		[JsonConstructor]
		public StyleOption(CheckOptionTypeKey key, CheckPreferenceTypeKey value, ExceptTerms exceptTerms, StyleInstructions instructions, StyleAnnotations annotations, bool hidden, DetailedExplanation detailedExplanation, StyleUniqueId uniqueId)
		{
			// Key, Value and UniqueId are stored as given, so a null argument stays null. Only the
			// four detail fields below fall back to their Empty instances.
			UniqueId = uniqueId;
			Key = key;
			Value = value;
			// A missing detail becomes its Empty instance. After this constructor these four
			// fields are never null, so callers may pass null to mean none.
			ExceptTerms = exceptTerms ?? Styles.ExceptTerms.Empty;
			Instructions = instructions ?? StyleInstructions.Empty;
			Annotations = annotations ?? StyleAnnotations.Empty;
			DetailedExplanation = detailedExplanation ?? Styles.DetailedExplanation.Empty;
			Hidden = hidden;
		}

		/// <summary>
		/// Ctor for deserialisation
		/// </summary>
		private StyleOption(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Construct
		/// </summary>
		public static StyleOption New(CheckOptionTypeKey key, CheckPreferenceTypeKey value, ExceptTerms exceptTerms, StyleInstructions instructions, StyleAnnotations annotations, bool hidden, DetailedExplanation detailedExplanation, StyleUniqueId uniqueId) =>
			new StyleOption(key, value, exceptTerms, instructions, annotations, hidden, detailedExplanation, uniqueId);

		/// <summary>
		/// Json.NET calls these ShouldSerialize methods and leaves the property out of the output
		/// when they return false, so an empty or null explanation or exception list is not
		/// written. Reading such JSON passes null to the JsonConstructor, which turns it back into
		/// Empty.
		/// </summary>
		public bool ShouldSerializeDetailedExplanation() => DetailedExplanation != Styles.DetailedExplanation.Empty && DetailedExplanation != null;
		public bool ShouldSerializeExceptTerms() => ExceptTerms != Styles.ExceptTerms.Empty && ExceptTerms != null;

		/// <summary>
		/// Each argument left null keeps the current value, so With can never clear a field to
		/// null; pass the Empty instance instead. Hidden is nullable so that false can still be set
		/// explicitly. The result goes through the constructor, so its null defaults apply again.
		/// </summary>
		public StyleOption With(
			CheckOptionTypeKey Key = null,
			CheckPreferenceTypeKey Value = null,
			ExceptTerms ExceptTerms = null,
			StyleInstructions Instructions = null,
			StyleAnnotations Annotations = null,
			bool? Hidden = null,
			DetailedExplanation DetailedExplanation = null,
			StyleUniqueId UniqueId = null
		)
		{
			return new StyleOption(
				Key ?? this.Key,
				Value ?? this.Value,
				ExceptTerms ?? this.ExceptTerms,
				Instructions ?? this.Instructions,
				Annotations ?? this.Annotations,
				Hidden ?? this.Hidden,
				DetailedExplanation ?? this.DetailedExplanation,
				UniqueId ?? this.UniqueId
			);
		}

		/// <summary>
		/// Each setter goes through With, so setting a lens to null leaves the field unchanged
		/// rather than clearing it. A new lens is built on every access of these properties.
		/// </summary>
		public static Lens<StyleOption, CheckOptionTypeKey> key => Lens<StyleOption, CheckOptionTypeKey>.New(a => a.Key, a => b => b.With(Key: a));
		public static Lens<StyleOption, CheckPreferenceTypeKey> value => Lens<StyleOption, CheckPreferenceTypeKey>.New(a => a.Value, a => b => b.With(Value: a));
		public static Lens<StyleOption, ExceptTerms> exceptTerms => Lens<StyleOption, ExceptTerms>.New(a => a.ExceptTerms, a => b => b.With(ExceptTerms: a));
		public static Lens<StyleOption, StyleInstructions> instructions => Lens<StyleOption, StyleInstructions>.New(a => a.Instructions, a => b => b.With(Instructions: a));
		public static Lens<StyleOption, StyleAnnotations> annotations => Lens<StyleOption, StyleAnnotations>.New(a => a.Annotations, a => b => b.With(Annotations: a));
		public static Lens<StyleOption, bool> hidden => Lens<StyleOption, bool>.New(a => a.Hidden, a => b => b.With(Hidden: a));
		public static Lens<StyleOption, DetailedExplanation> detailedExplanation => Lens<StyleOption, DetailedExplanation>.New(a => a.DetailedExplanation, a => b => b.With(DetailedExplanation: a));
		public static Lens<StyleOption, StyleUniqueId> uniqueId => Lens<StyleOption, StyleUniqueId>.New(a => a.UniqueId, a => b => b.With(UniqueId: a));

		/// <summary>
		/// Checksum hash
		/// </summary>
		public static int GetChecksumHash(StyleOption value) =>
			ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[]
			{
				(ChecksumHashHelper.HashCalculator<CheckOptionTypeKey>.Hash, value.Key),
				(ChecksumHashHelper.HashCalculator<CheckPreferenceTypeKey>.Hash, value.Value),
				(ChecksumHashHelper.HashCalculator<ExceptTerms>.Hash, value.ExceptTerms),
				(ChecksumHashHelper.HashCalculator<StyleInstructions>.Hash, value.Instructions),
				(ChecksumHashHelper.HashCalculator<StyleAnnotations>.Hash, value.Annotations),
				(ChecksumHashHelper.HashCalculator<bool>.Hash, value.Hidden),
				(ChecksumHashHelper.HashCalculator<DetailedExplanation>.Hash, value.DetailedExplanation),
				(ChecksumHashHelper.HashCalculator<StyleUniqueId>.Hash, value.UniqueId)
			});
	}
}
