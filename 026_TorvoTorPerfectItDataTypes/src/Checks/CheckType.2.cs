/*
 * Defines an immutable record for a check on LanguageExt's Record base, holding 22 readonly fields
 * that the constructor sets once. Changed copies come from With, which rebuilds the whole object
 * and keeps any field whose argument is null. Every lens setter in the nested Lenses class goes
 * through With, so lenses follow the same rule. Equality and the checksum hash depend on Id alone,
 * because every other field is marked NonStructural and GetChecksumHash reads only Id. Empty is a
 * default instance built from each field type's own Empty value, zeros, None and false.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using TorvoTor.PerfectIt.DataTypes.Json;
using LanguageExt;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;

namespace TorvoTor.PerfectIt.DataTypes.Checks
{
    [ChecksumHash]
    public class CheckType : Record<CheckType>
    {
        /// <summary>
        /// Id is the only field without NonStructural, so under Record's structural equality,
        /// hashing and ordering, two instances with equal Id count as equal even if every other
        /// field differs. NonShow drops it from the record's generated text form.
        /// </summary>
        [NonShow]
        public readonly CheckId Id;
        /// <summary>
        /// Json.NET serializes ParentId through JsonOptionStringConverter instead of its default
        /// handling of the Option struct. Empty sets this field to None.
        /// </summary>
        [NonStructural, NonShow, JsonConverter(typeof(JsonOptionStringConverter<CheckId>))]
        public readonly Option<CheckId> ParentId;
        /// <summary>
        /// Order and StyleIndex are plain ints with no range check anywhere in this class, and
        /// Empty sets both to 0.
        /// </summary>
        [NonStructural, NonShow] public readonly int Order;
        /// <summary>
        /// Name keeps Show but, like all fields after Id, is NonStructural, so it does not affect
        /// equality. ToString returns its Value.
        /// </summary>
        [NonStructural] public readonly CheckName Name;
        [NonStructural, NonShow] public readonly CheckDisplayName DisplayName;
        [NonStructural, NonShow] public readonly string WordDescription;
        [NonStructural, NonShow] public readonly int StyleIndex;
        [NonStructural, NonShow] public readonly CheckDescription Description;
        [NonStructural, NonShow] public readonly CheckCategory Category;
        [NonStructural, NonShow] public readonly string SelectorDescription;
        [NonStructural, NonShow] public readonly string WorkingAreaTitle;
        [NonStructural, NonShow] public readonly string WorkingAreaTitleBespoke;
        [NonStructural, NonShow] public readonly string WorkingAreaDescription;
        [NonStructural, NonShow] public readonly string WorkingAreaDescriptionBespoke;
        [NonStructural, NonShow] public readonly string NoErrorsMessage;
        [NonStructural, NonShow] public readonly string StyleTip;
        /// <summary>
        /// Lst is a LanguageExt immutable list struct. With takes it as a nullable, so an empty
        /// list can still be passed to replace the current one.
        /// </summary>
        [NonStructural, NonShow] public readonly Lst<CheckOptionType> Options;
        [NonStructural, NonShow] public readonly Lst<CheckPreferenceType> IncludeCheckPreferences;
        [NonStructural, NonShow] public readonly bool BasedOnParagraph;
        [NonStructural, NonShow] public readonly bool GenerateStyleSettings;
        [NonStructural, NonShow] public readonly bool GenerateStyleFindReplace;
        [NonStructural, NonShow] public readonly bool TrimSearchStrings;

        /// <summary>
        /// Stores each argument unchanged with no validation, so null references are kept as given.
        /// Empty, New and With all call this positionally. With seven string parameters in a row
        /// from selectorDescription to styleTip and four bools at the end, a swapped argument still
        /// compiles, so keep every call site aligned with this order.
        /// </summary>
        public CheckType(CheckId id, Option<CheckId> parentId, int order, CheckName name, CheckDisplayName displayName, string wordDescription, int styleIndex, CheckDescription description, CheckCategory category, string selectorDescription, string workingAreaTitle, string workingAreaTitleBespoke, string workingAreaDescription, string workingAreaDescriptionBespoke, string noErrorsMessage, string styleTip, Lst<CheckOptionType> options, Lst<CheckPreferenceType> includeCheckPreferences, bool basedOnParagraph, bool generateStyleSettings, bool generateStyleFindReplace, bool trimSearchStrings)
        {
            Id = id;
            ParentId = parentId;
            Order = order;
            Name = name;
            DisplayName = displayName;
            WordDescription = wordDescription;
            StyleIndex = styleIndex;
            Description = description;
            Category = category;
            SelectorDescription = selectorDescription;
            WorkingAreaTitle = workingAreaTitle;
            WorkingAreaTitleBespoke = workingAreaTitleBespoke;
            WorkingAreaDescription = workingAreaDescription;
            WorkingAreaDescriptionBespoke = workingAreaDescriptionBespoke;
            NoErrorsMessage = noErrorsMessage;
            StyleTip = styleTip;
            Options = options;
            IncludeCheckPreferences = includeCheckPreferences;
            BasedOnParagraph = basedOnParagraph;
            GenerateStyleSettings = generateStyleSettings;
            GenerateStyleFindReplace = generateStyleFindReplace;
            TrimSearchStrings = trimSearchStrings;
        }

        /// <summary>
        /// Serialization constructor for Record's ISerializable support. The body is empty because
        /// restoring the fields is left entirely to the base constructor.
        /// </summary>
        private CheckType(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// The new modifier hides an inherited member named Empty, so CheckType.Empty is typed as
        /// CheckType. Its Id is CheckId.Empty, so it compares equal to any instance whose Id is
        /// also CheckId.Empty.
        /// </summary>
        public static new readonly CheckType Empty = new CheckType(
            CheckId.Empty,
            Option<CheckId>.None,
            0,
            CheckName.Empty,
            CheckDisplayName.Empty,
            string.Empty,
            0,
            CheckDescription.Empty,
            CheckCategory.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            Lst<CheckOptionType>.Empty,
            Lst<CheckPreferenceType>.Empty,
            false,
            false,
            false,
            false);

        /// <summary>
        /// Returns only the name's Value instead of the record's field listing. If Name is null,
        /// which the constructor accepts, this throws.
        /// </summary>
        public override string ToString() => Name.Value;

        /// <summary>
        /// Works like the constructor except that parentId is a plain CheckId. LanguageExt's
        /// implicit conversion wraps it, so a non-null id becomes Some and null becomes None.
        /// </summary>
        public static CheckType New(CheckId id, CheckId parentId, int order, CheckName name, CheckDisplayName displayName, string wordDescription, int styleIndex, CheckDescription description, CheckCategory category, string selectorDescription, string workingAreaTitle, string workingAreaTitleBespoke, string workingAreaDescription, string workingAreaDescriptionBespoke, string noErrorsMessage, string styleTip, Lst<CheckOptionType> options, Lst<CheckPreferenceType> includeCheckPreferences, bool basedOnParagraph, bool generateStyleSettings, bool generateStyleFindReplace, bool trimSearchStrings) =>
            new CheckType(id, parentId, order, name, displayName, wordDescription, styleIndex, description, category, selectorDescription, workingAreaTitle, workingAreaTitleBespoke, workingAreaDescription, workingAreaDescriptionBespoke, noErrorsMessage, styleTip, options,includeCheckPreferences, basedOnParagraph, generateStyleSettings, generateStyleFindReplace, trimSearchStrings);

        /// <summary>
        /// Each parameter defaults to null, and null means "keep this instance's value", so With
        /// cannot clear a reference field: With(StyleTip: null) returns a copy with the old
        /// StyleTip. Value-typed fields use nullables so that zero and false still count as
        /// changes: With(Order: 0) on an instance with Order 5 gives Order 0. The parameters share
        /// the field names, so the body needs this. to reach the fields. It builds a new instance
        /// even when no argument is passed.
        /// </summary>
        public CheckType With(CheckId Id = null, Option<CheckId>? ParentId = null, int? Order = null, CheckName Name = null, CheckDisplayName DisplayName = null, string WordDescription = null, int? StyleIndex = null, CheckDescription Description = null, CheckCategory Category = null, string SelectorDescription = null, string WorkingAreaTitle = null, string WorkingAreaTitleBespoke = null, string WorkingAreaDescription = null, string WorkingAreaDescriptionBespoke = null, string NoErrorsMessage = null, string StyleTip = null, Lst<CheckOptionType>? Options = null, Lst<CheckPreferenceType>? IncludeCheckPreferences = null, bool? BasedOnParagraph = null, bool? GenerateStyleSettings = null, bool? GenerateStyleFindReplace = null, bool? TrimSearchStrings = null) =>
            new CheckType(
                Id ?? this.Id,
                ParentId ?? this.ParentId,
                Order ?? this.Order,
                Name ?? this.Name,
                DisplayName ?? this.DisplayName,
                WordDescription ?? this.WordDescription,
                StyleIndex ?? this.StyleIndex,
                Description ?? this.Description,
                Category ?? this.Category,
                SelectorDescription ?? this.SelectorDescription,
                WorkingAreaTitle ?? this.WorkingAreaTitle,
                WorkingAreaTitleBespoke ?? this.WorkingAreaTitleBespoke,
                WorkingAreaDescription ?? this.WorkingAreaDescription,
                WorkingAreaDescriptionBespoke ?? this.WorkingAreaDescriptionBespoke,
                NoErrorsMessage ?? this.NoErrorsMessage,
                StyleTip ?? this.StyleTip,
                Options ?? this.Options,
                IncludeCheckPreferences ?? this.IncludeCheckPreferences,
                BasedOnParagraph ?? this.BasedOnParagraph,
                GenerateStyleSettings ?? this.GenerateStyleSettings,
                GenerateStyleFindReplace ?? this.GenerateStyleFindReplace,
                TrimSearchStrings ?? this.TrimSearchStrings);

        /// <summary>
        /// These public accessors return the cached lens instances from the private Lenses class,
        /// so repeated reads return the same object.
        /// </summary>
        public static Lens<CheckType, CheckId> id => Lenses.Id;
        public static Lens<CheckType, Option<CheckId>> parentId => Lenses.ParentId;
        public static Lens<CheckType, int> order => Lenses.Order;
        public static Lens<CheckType, CheckName> name => Lenses.Name;
        public static Lens<CheckType, CheckDisplayName> displayName => Lenses.DisplayName;
        public static Lens<CheckType, string> wordDescription => Lenses.WordDescription;
        public static Lens<CheckType, int> styleIndex => Lenses.StyleIndex;
        public static Lens<CheckType, CheckDescription> description => Lenses.Description;
        public static Lens<CheckType, CheckCategory> category => Lenses.Category;
        public static Lens<CheckType, string> selectorDescription => Lenses.SelectorDescription;
        public static Lens<CheckType, string> workingAreaTitle => Lenses.WorkingAreaTitle;
        public static Lens<CheckType, string> workingAreaTitleBespoke => Lenses.WorkingAreaTitleBespoke;
        public static Lens<CheckType, string> workingAreaDescription => Lenses.WorkingAreaDescription;
        public static Lens<CheckType, string> workingAreaDescriptionBespoke => Lenses.WorkingAreaDescriptionBespoke;
        public static Lens<CheckType, string> noErrorsMessage => Lenses.NoErrorsMessage;
        public static Lens<CheckType, string> styleTip => Lenses.StyleTip;
        public static Lens<CheckType, Lst<CheckOptionType>> options => Lenses.Options;
        public static Lens<CheckType, Lst<CheckPreferenceType>> includeCheckPreferences => Lenses.IncludeCheckPreferences;
        public static Lens<CheckType, bool> basedOnParagraph => Lenses.BasedOnParagraph;
        public static Lens<CheckType, bool> generateStyleSettings => Lenses.GenerateStyleSettings;
        public static Lens<CheckType, bool> generateStyleFindReplace => Lenses.GenerateStyleFindReplace;
        public static Lens<CheckType, bool> trimSearchStrings => Lenses.TrimSearchStrings;

        /// <summary>
        /// Passes ChecksumHashHelper a single pair, the CheckId hasher and the boxed Id. Only Id
        /// enters the calculation, so changing any other field leaves its input the same, which
        /// matches the Id-only structural equality.
        /// </summary>
        public static int GetChecksumHash(CheckType value) =>
            ChecksumHashHelper.Calculate(
                        (ChecksumHashHelper.HashCalculator<CheckId>.Hash, (object)value.Id));

        /// <summary>
        /// Each lens pairs a getter with a setter of the form value =&gt; x =&gt; x.With(Field:
        /// value). Setting returns a new CheckType and leaves x untouched. As with With, setting a
        /// reference field to null through a lens keeps the old value.
        /// </summary>
        private static class Lenses
        {
            public static readonly Lens<CheckType, CheckId> Id =
                Lens<CheckType, CheckId>.New(x => x.Id, value => x => x.With(Id: value));
            /// <summary>
            /// The value here is a non-null Option once wrapped in the nullable parameter, so
            /// setting None does replace a Some.
            /// </summary>
            public static readonly Lens<CheckType, Option<CheckId>> ParentId =
                Lens<CheckType, Option<CheckId>>.New(x => x.ParentId, value => x => x.With(ParentId: value));
            public static readonly Lens<CheckType, int> Order =
                Lens<CheckType, int>.New(x => x.Order, value => x => x.With(Order: value));
            public static readonly Lens<CheckType, CheckName> Name =
                Lens<CheckType, CheckName>.New(x => x.Name, value => x => x.With(Name: value));
            public static readonly Lens<CheckType, CheckDisplayName> DisplayName =
                Lens<CheckType, CheckDisplayName>.New(x => x.DisplayName, value => x => x.With(DisplayName: value));
            public static readonly Lens<CheckType, string> WordDescription =
                Lens<CheckType, string>.New(x => x.WordDescription, value => x => x.With(WordDescription: value));
            public static readonly Lens<CheckType, int> StyleIndex =
                Lens<CheckType, int>.New(x => x.StyleIndex, value => x => x.With(StyleIndex: value));
            public static readonly Lens<CheckType, CheckDescription> Description =
                Lens<CheckType, CheckDescription>.New(x => x.Description, value => x => x.With(Description: value));
            public static readonly Lens<CheckType, CheckCategory> Category =
                Lens<CheckType, CheckCategory>.New(x => x.Category, value => x => x.With(Category: value));
            public static readonly Lens<CheckType, string> SelectorDescription =
                Lens<CheckType, string>.New(x => x.SelectorDescription, value => x => x.With(SelectorDescription: value));
            public static readonly Lens<CheckType, string> WorkingAreaTitle =
                Lens<CheckType, string>.New(x => x.WorkingAreaTitle, value => x => x.With(WorkingAreaTitle: value));
            public static readonly Lens<CheckType, string> WorkingAreaTitleBespoke =
                Lens<CheckType, string>.New(x => x.WorkingAreaTitleBespoke, value => x => x.With(WorkingAreaTitleBespoke: value));
            public static readonly Lens<CheckType, string> WorkingAreaDescription =
                Lens<CheckType, string>.New(x => x.WorkingAreaDescription, value => x => x.With(WorkingAreaDescription: value));
            public static readonly Lens<CheckType, string> WorkingAreaDescriptionBespoke =
                Lens<CheckType, string>.New(x => x.WorkingAreaDescriptionBespoke, value => x => x.With(WorkingAreaDescriptionBespoke: value));
            public static readonly Lens<CheckType, string> NoErrorsMessage =
                Lens<CheckType, string>.New(x => x.NoErrorsMessage, value => x => x.With(NoErrorsMessage: value));
            public static readonly Lens<CheckType, string> StyleTip =
                Lens<CheckType, string>.New(x => x.StyleTip, value => x => x.With(StyleTip: value));
            /// <summary>
            /// Lst values are likewise non-null once wrapped, so setting an empty list replaces the
            /// existing one.
            /// </summary>
            public static readonly Lens<CheckType, Lst<CheckOptionType>> Options =
                Lens<CheckType, Lst<CheckOptionType>>.New(x => x.Options, value => x => x.With(Options: value));
            public static readonly Lens<CheckType, Lst<CheckPreferenceType>> IncludeCheckPreferences =
                Lens<CheckType, Lst<CheckPreferenceType>>.New(x => x.IncludeCheckPreferences, value => x => x.With(IncludeCheckPreferences: value));
            public static readonly Lens<CheckType, bool> BasedOnParagraph =
                Lens<CheckType, bool>.New(x => x.BasedOnParagraph, value => x => x.With(BasedOnParagraph: value));
            public static readonly Lens<CheckType, bool> GenerateStyleSettings =
                Lens<CheckType, bool>.New(x => x.GenerateStyleSettings, value => x => x.With(GenerateStyleSettings: value));
            public static readonly Lens<CheckType, bool> GenerateStyleFindReplace =
                Lens<CheckType, bool>.New(x => x.GenerateStyleFindReplace, value => x => x.With(GenerateStyleFindReplace: value));
            /// <summary>
            /// A new field needs a constructor parameter, a With argument, a lens here and a public
            /// accessor above to be reachable in the same way as the others.
            /// </summary>
            public static readonly Lens<CheckType, bool> TrimSearchStrings =
                Lens<CheckType, bool>.New(x => x.TrimSearchStrings, value => x => x.With(TrimSearchStrings: value));
        }
    }
}
