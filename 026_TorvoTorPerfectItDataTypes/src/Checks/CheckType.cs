/*
 * Defines an immutable record for one check: its id, optional parent, order, names, the texts for
 * the selector and working area, its option and preference lists, and four behaviour flags.
 * Equality, ordering and hashing rest on Id alone, because every other field is marked
 * NonStructural and LanguageExt's Record builds those operations from the remaining fields. Every
 * instance comes from the main constructor, reached directly, through New, through the shorter
 * feature-pack constructor or through With. With and the static lenses return changed copies and
 * never mutate a record. The nested Ids enum holds fixed numeric ids, and the serialization
 * constructor and GetChecksumHash support persisting records.
 */
using LanguageExt;
using Newtonsoft.Json;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Checks
{
    using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;

    using TorvoTor.PerfectIt.DataTypes.Json;

    /// <summary>
    /// The checksum attribute pairs with GetChecksumHash at the end of the class, which hashes only
    /// Id. That matches the structural equality, so two records that differ only in texts, options
    /// or flags give the same checksum.
    /// </summary>
    [ChecksumHash]
    public class CheckType : Record<CheckType>
    {
        #region Empty

        /// <summary>
        /// Built through the main constructor with every field at its empty value: ParentId is
        /// None, Order and StyleIndex are 0, every string is string.Empty, both lists are empty and
        /// all four flags are false. Equality uses Id only, so any record whose Id equals
        /// CheckId.Empty compares equal to Empty, whatever its other fields hold.
        /// </summary>
        public static readonly CheckType
        Empty = new CheckType(CheckId.Empty, Option<CheckId>.None, 0, CheckName.Empty, CheckDisplayName.Empty, string.Empty, 0, CheckDescription.Empty, CheckCategory.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, LanguageExt.List.empty<CheckOptionType>(), LanguageExt.List.empty<CheckPreferenceType>(), false, false, false, false);

        #endregion

        /// <summary>
        /// Shows only the name's value, not the Record's field listing. The constructor does not
        /// check Name, so a record built with a null Name throws NullReferenceException here.
        /// </summary>
        public override string ToString() => Name.Value;

        /// <summary>
        /// The only field without NonStructural, so it alone decides Equals, GetHashCode and
        /// ordering. Two records with the same Id are equal even if every text differs. NonShow
        /// keeps it out of the Record's generated text form.
        /// </summary>
        [NonShow]
        public readonly CheckId Id;
        /// <summary>
        /// None means the check has no parent, as in Empty. The value goes through
        /// JsonOptionStringConverter rather than Newtonsoft's default handling of the Option
        /// struct.
        /// </summary>
        [NonStructural, NonShow, JsonConverter(typeof(JsonOptionStringConverter<CheckId>))]
        public readonly Option<CheckId> ParentId;
        /// <summary>
        /// Takes no part in equality, so it orders checks only where a caller sorts by this field
        /// explicitly.
        /// </summary>
        [NonStructural, NonShow]
        public readonly int Order;
        /// <summary>
        /// Not structural but, unlike the other NonStructural fields, not marked NonShow, and
        /// ToString reads it.
        /// </summary>
        [NonStructural]
        public readonly CheckName Name;
        [NonStructural, NonShow]
        public readonly CheckDisplayName DisplayName;
        [NonStructural, NonShow]
        public readonly string WordDescription;
        [NonStructural, NonShow]
        public readonly int StyleIndex;
        [NonStructural, NonShow]
        public readonly CheckDescription Description;
        [NonStructural, NonShow]
        public readonly CheckCategory Category;
        [NonStructural, NonShow]
        public readonly string SelectorDescription;
        [NonStructural, NonShow]
        public readonly string WorkingAreaTitle;
        /// <summary>
        /// The shorter constructor always sets this to string.Empty, together with
        /// WorkingAreaDescriptionBespoke, NoErrorsMessage and StyleTip.
        /// </summary>
        [NonStructural, NonShow]
        public readonly string WorkingAreaTitleBespoke;
        [NonStructural, NonShow]
        public readonly string WorkingAreaDescription;
        [NonStructural, NonShow]
        public readonly string WorkingAreaDescriptionBespoke;
        [NonStructural, NonShow]
        public readonly string NoErrorsMessage;
        [NonStructural, NonShow]
        public readonly string StyleTip;
        /// <summary>
        /// Lst is a LanguageExt value type, so this field cannot be null, and With tests it through
        /// a nullable wrapper.
        /// </summary>
        [NonStructural, NonShow]
        public readonly Lst<CheckOptionType> Options;
        [NonStructural, NonShow]
        public readonly Lst<CheckPreferenceType> IncludeCheckPreferences;
        /// <summary>
        /// The shorter constructor sets this flag and TrimSearchStrings to true and the two
        /// Generate flags to false. Empty sets all four flags to false.
        /// </summary>
        [NonStructural, NonShow]
        public readonly bool BasedOnParagraph;
        [NonStructural, NonShow]
        public readonly bool GenerateStyleSettings;
        [NonStructural, NonShow]
        public readonly bool GenerateStyleFindReplace;
        [NonStructural, NonShow]
        public readonly bool TrimSearchStrings;

        /// <summary>
        /// The constructor assigns arguments as given and validates nothing. Null strings or a
        /// default Lst are stored unchanged.
        /// </summary>
        /// <summary>
        /// The form the feature-pack checks use: texts by name, the instruction and option texts
        /// in the selector and working-area fields, paragraph based. The pack's method and action
        /// kinds are not held by this record.
        /// </summary>
        public CheckType(CheckId id, Option<CheckId> parentId, int order, string name, string displayName, string wordDescription, int styleIndex, CheckDescription description, CheckCategory category,
            string Instruction, Styles.MethodTypes.MethodType Method, Styles.ActionTypes.ActionType Action, string OptionButton, string OptionInstruction, Lst<CheckOptionType> OptionTypes, Lst<CheckPreferenceType> ConfigurationPreferences)
            : this(id, parentId, order, CheckName.New(name), CheckDisplayName.New(displayName), wordDescription, styleIndex, description, category, Instruction, OptionButton, string.Empty, OptionInstruction, string.Empty, string.Empty, string.Empty, OptionTypes, ConfigurationPreferences, true, false, false, true)
        {
        }

        /// <summary>
        /// Assigns each argument to the field of the same name in declaration order. New, With, the
        /// shorter constructor and Empty all end here, so a new field must be added to every one of
        /// them and to its lens.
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
        /// Takes a plain CheckId for the parent and relies on LanguageExt's implicit conversion to
        /// Option&lt;CheckId&gt;. A check with no parent is built through the constructor with
        /// Option&lt;CheckId&gt;.None, as Empty does.
        /// </summary>
        public static CheckType New(CheckId id, CheckId parentId, int order, CheckName name, CheckDisplayName displayName, string wordDescription, int styleIndex, CheckDescription description, CheckCategory category, string selectorDescription, string workingAreaTitle, string workingAreaTitleBespoke, string workingAreaDescription, string workingAreaDescriptionBespoke, string noErrorsMessage, string styleTip, Lst<CheckOptionType> options, Lst<CheckPreferenceType> includeCheckPreferences, bool basedOnParagraph, bool generateStyleSettings, bool generateStyleFindReplace, bool trimSearchStrings)
        => new CheckType(id, parentId, order, name, displayName, wordDescription, styleIndex, description, category, selectorDescription, workingAreaTitle, workingAreaTitleBespoke, workingAreaDescription, workingAreaDescriptionBespoke, noErrorsMessage, styleTip, options, includeCheckPreferences, basedOnParagraph, generateStyleSettings, generateStyleFindReplace, trimSearchStrings);

        /// <summary>
        /// Each argument left at null keeps the current value through ??, so check.With(Order: 5)
        /// copies every field and changes only Order to 5. For the same reason With cannot set a
        /// reference field such as StyleTip to null: passing null keeps the old text. Value fields
        /// use nullable wrappers, so passing ParentId: Option&lt;CheckId&gt;.None does clear the
        /// parent, because that wrapped None is not null.
        /// </summary>
        public CheckType With(CheckId Id = null, Option<CheckId>? ParentId = default(Option<CheckId>?), int? Order = null, CheckName Name = null, CheckDisplayName DisplayName = null, string WordDescription = null, int? StyleIndex = null, CheckDescription Description = null, CheckCategory Category = null, string SelectorDescription = null, string WorkingAreaTitle = null, string WorkingAreaTitleBespoke = null, string WorkingAreaDescription = null, string WorkingAreaDescriptionBespoke = null, string NoErrorsMessage = null, string StyleTip = null, Lst<CheckOptionType>? Options = default(Lst<CheckOptionType>?), Lst<CheckPreferenceType>? IncludeCheckPreferences = default(Lst<CheckPreferenceType>?), bool? BasedOnParagraph = null, bool? GenerateStyleSettings = null, bool? GenerateStyleFindReplace = null, bool? TrimSearchStrings = null)
        => new CheckType(Id ?? this.Id, ParentId ?? this.ParentId, Order ?? this.Order, Name ?? this.Name, DisplayName ?? this.DisplayName, WordDescription ?? this.WordDescription, StyleIndex ?? this.StyleIndex, Description ?? this.Description, Category ?? this.Category, SelectorDescription ?? this.SelectorDescription, WorkingAreaTitle ?? this.WorkingAreaTitle, WorkingAreaTitleBespoke ?? this.WorkingAreaTitleBespoke, WorkingAreaDescription ?? this.WorkingAreaDescription, WorkingAreaDescriptionBespoke ?? this.WorkingAreaDescriptionBespoke, NoErrorsMessage ?? this.NoErrorsMessage, StyleTip ?? this.StyleTip, Options ?? this.Options, IncludeCheckPreferences ?? this.IncludeCheckPreferences, BasedOnParagraph ?? this.BasedOnParagraph, GenerateStyleSettings ?? this.GenerateStyleSettings, GenerateStyleFindReplace ?? this.GenerateStyleFindReplace, TrimSearchStrings ?? this.TrimSearchStrings);

        /// <summary>
        /// Each lens pairs a getter with a setter that calls With for its one field and returns a
        /// new record. A lens set to null therefore leaves a reference field unchanged. These are
        /// properties, so each read builds a fresh Lens instance.
        /// </summary>
        public static Lens<CheckType, CheckId> id => Lens<CheckType, CheckId>.New(a => a.Id, a => b => b.With(Id: a));

        /// <summary>
        /// Unlike the reference-typed lenses, this one can set the parent to None, because With
        /// receives the Option wrapped in a nullable.
        /// </summary>
        public static Lens<CheckType, Option<CheckId>> parentId => Lens<CheckType, Option<CheckId>>.New(a => a.ParentId, a => b => b.With(ParentId: a));

        public static Lens<CheckType, int> order => Lens<CheckType, int>.New(a => a.Order, a => b => b.With(Order: a));

        public static Lens<CheckType, CheckName> name => Lens<CheckType, CheckName>.New(a => a.Name, a => b => b.With(Name: a));

        public static Lens<CheckType, CheckDisplayName> displayName => Lens<CheckType, CheckDisplayName>.New(a => a.DisplayName, a => b => b.With(DisplayName: a));

        public static Lens<CheckType, string> wordDescription => Lens<CheckType, string>.New(a => a.WordDescription, a => b => b.With(WordDescription: a));

        public static Lens<CheckType, int> styleIndex => Lens<CheckType, int>.New(a => a.StyleIndex, a => b => b.With(StyleIndex: a));

        public static Lens<CheckType, CheckDescription> description => Lens<CheckType, CheckDescription>.New(a => a.Description, a => b => b.With(Description: a));

        public static Lens<CheckType, CheckCategory> category => Lens<CheckType, CheckCategory>.New(a => a.Category, a => b => b.With(Category: a));

        public static Lens<CheckType, string> selectorDescription => Lens<CheckType, string>.New(a => a.SelectorDescription, a => b => b.With(SelectorDescription: a));

        public static Lens<CheckType, string> workingAreaTitle => Lens<CheckType, string>.New(a => a.WorkingAreaTitle, a => b => b.With(WorkingAreaTitle: a));

        public static Lens<CheckType, string> workingAreaTitleBespoke => Lens<CheckType, string>.New(a => a.WorkingAreaTitleBespoke, a => b => b.With(WorkingAreaTitleBespoke: a));

        public static Lens<CheckType, string> workingAreaDescription => Lens<CheckType, string>.New(a => a.WorkingAreaDescription, a => b => b.With(WorkingAreaDescription: a));

        public static Lens<CheckType, string> workingAreaDescriptionBespoke => Lens<CheckType, string>.New(a => a.WorkingAreaDescriptionBespoke, a => b => b.With(WorkingAreaDescriptionBespoke: a));

        public static Lens<CheckType, string> noErrorsMessage => Lens<CheckType, string>.New(a => a.NoErrorsMessage, a => b => b.With(NoErrorsMessage: a));

        public static Lens<CheckType, string> styleTip => Lens<CheckType, string>.New(a => a.StyleTip, a => b => b.With(StyleTip: a));

        /// <summary>
        /// Setting an empty Lst replaces the options, since the empty list is a value and not null.
        /// </summary>
        public static Lens<CheckType, Lst<CheckOptionType>> options => Lens<CheckType, Lst<CheckOptionType>>.New(a => a.Options, a => b => b.With(Options: a));

        public static Lens<CheckType, Lst<CheckPreferenceType>> includeCheckPreferences => Lens<CheckType, Lst<CheckPreferenceType>>.New(a => a.IncludeCheckPreferences, a => b => b.With(IncludeCheckPreferences: a));

        public static Lens<CheckType, bool> basedOnParagraph => Lens<CheckType, bool>.New(a => a.BasedOnParagraph, a => b => b.With(BasedOnParagraph: a));

        public static Lens<CheckType, bool> generateStyleSettings => Lens<CheckType, bool>.New(a => a.GenerateStyleSettings, a => b => b.With(GenerateStyleSettings: a));

        public static Lens<CheckType, bool> generateStyleFindReplace => Lens<CheckType, bool>.New(a => a.GenerateStyleFindReplace, a => b => b.With(GenerateStyleFindReplace: a));

        public static Lens<CheckType, bool> trimSearchStrings => Lens<CheckType, bool>.New(a => a.TrimSearchStrings, a => b => b.With(TrimSearchStrings: a));

        /// <summary>
        /// Ids of the older check catalogue that the legacy analyzer switches on. A name with a
        /// built-in check takes that check's number (the built-in name follows it); the reference,
        /// caption and find-link names have no built-in check and each take their own number from
        /// 4001, which no built-in check carries.
        /// </summary>
        public enum Ids
        {
            /// <summary>
            /// Every member has an explicit value, so reordering or adding members does not
            /// renumber existing ones. Values that do not appear, such as 5 to 20, belong to no
            /// member.
            /// </summary>
            Hyphens = 1, // HyphenationSpaces
            HyphenNoSpelling = 2, // HyphenationWords
            HyphensAndDashes = 3, // EnDashHyphens
            HyphenNoSpellingOpt = 4, // EnDashSpaces
            InconsistentUseOfPunctInTermOrAcron = 21, // AbbrevInTwoForms
            TermsAcronymsHyphen = 23, // AbbrevWithTwoDefinitions
            TermOrAcronymFirstUse = 25, // AbbrevUsedBeforeDefinition
            TermsAcronymsPlural = 27, // AbbrevDefinedTwice
            TermsAndAcronyms = 29, // AbbrevWithoutDefinitions
            UnusedTermOrAcronyms = 31, // AbbrevNotUsed
            TermOrAcronyms = 33, // AbbrevUsedOnlyOnce
            Acron1LetUpperCase = 35, // CapOfPhrases
            MultipleSpaces = 36, // CapOfHeadings
            TerminalPunctBullets = 44, // BulletPuncWithinAList
            TerminalPuncMixBullets = 45, // PuncWithinANoList
            RedundantFullStopsAndWhiteSpace = 46, // BulletCapWithinAList
            ConsistentWhiteSpaceAtStartAndEndOfBullets = 47, // CapWithinANoList
            TableTitleDefinite = 48, // TablePunc
            FullPointAfterTableCaption = 49, // CapInTables
            TableHeaderCaption = 50, // TableTitlesConsistency
            TableFigureMissingCaptionOpt = 51, // TableBoxFigureOrder
            TableFigureMissingCaption = 52, // TableTitlesMissing
            AcronymFormat = 58, // GenerateAbbrevTable
            /// <summary>
            /// From here the values run one by one from 4001 to 4022 with no gaps. A new member of
            /// this group would take 4023.
            /// </summary>
            ReferenceFormat = 4001,
            Refs = 4002,
            Table = 4003,
            TableCaption = 4004,
            TableFormat = 4005,
            TableNumbering = 4006,
            TableMention = 4007,
            Figure = 4008,
            FigureCaption = 4009,
            FigureNumbering = 4010,
            FigureMention = 4011,
            BookRefs = 4012,
            JournalRefs = 4013,
            RefNumber = 4014,
            RefDate = 4015,
            DOIAndURL = 4016,
            CapForRefs = 4017,
            ReferencesAreBookOrJournal = 4018,
            ReferencesAreJournalOrBook = 4019,
            ReferncesDifference = 4020,
            RefAllAuth = 4021,
            FindLinkReplace = 4022
        }

        #region Serialization support

        /// <summary>
        /// Passes deserialization to the Record base, which restores the readonly fields. It is
        /// private, so only the serializer can reach it.
        /// </summary>
        private CheckType(System.Runtime.Serialization.SerializationInfo a, System.Runtime.Serialization.StreamingContext b) : base(a, b) { }

        /// <summary>
        /// Feeds only Id to the checksum helper, through the CheckId hash calculator, so renaming a
        /// check or changing its options does not change the result.
        /// </summary>
        public static int GetChecksumHash(CheckType value) => TorvoTor.PerfectIt.DataTypes.Helpers.ChecksumHashHelper.Calculate(
            (TorvoTor.PerfectIt.DataTypes.Helpers.ChecksumHashHelper.HashCalculator<CheckId>.Hash, value.Id)
        );

        #endregion
    }
}
