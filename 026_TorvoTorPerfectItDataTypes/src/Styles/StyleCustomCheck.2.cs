/*
 * An immutable description of a custom check, holding seven readonly fields that are set only by
 * the constructor. A value is made through the JSON constructor, New or Empty, and is changed only
 * by copying it through With. The lenses wrap With as one-field getter and setter pairs.
 * GetChecksumHash reads the same seven fields to produce a single hash.
 */
using System;
using System.Runtime.Serialization;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;
using Newtonsoft.Json;
using LanguageExt;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Helpers;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    // This class models a custom check
    [ChecksumHash()]
    public class StyleCustomCheck : Record<StyleCustomCheck>
    {
        public readonly Guid CheckId;
        public readonly CheckName Name;
        public readonly CustomCheckDescription Description;
        /// <summary>
        /// None stands for a check without a parent.
        /// </summary>
        public readonly Option<CheckId> ParentCheck;
        public readonly StyleAnnotations Annotations;
        public readonly bool Hidden;
        public readonly StyleUniqueId UniqueId;

        [JsonConstructor]
        public StyleCustomCheck(Guid checkId, CheckName name, CustomCheckDescription description, Option<CheckId> parentCheck, StyleAnnotations annotations, bool hidden, StyleUniqueId uniqueId)
        {
            UniqueId = uniqueId;

            CheckId = checkId;
            Name = name;
            // A null description or null annotations become the Empty instances, so readers never
            // see null in those two fields. Name and UniqueId are stored as given, even if null.
            Description = description ?? CustomCheckDescription.Empty;
            ParentCheck = parentCheck;
            Annotations = annotations ?? StyleAnnotations.Empty;
            Hidden = hidden;
        }

        /// <summary>
        /// The body is empty, so restoring the fields from serialized data rests entirely on the
        /// base constructor.
        /// </summary>
        private StyleCustomCheck(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// The null CheckId is converted implicitly to Option, which LanguageExt turns into None,
        /// so Empty has no parent check.
        /// </summary>
        public static readonly StyleCustomCheck Empty = new StyleCustomCheck(Guid.Empty, CheckName.Empty, CustomCheckDescription.Empty, (CheckId)null, StyleAnnotations.Empty, false, StyleUniqueId.Empty);
        public static StyleCustomCheck New(Guid checkId, CheckName name, CustomCheckDescription description, Option<CheckId> parentCheck, StyleAnnotations annotations, bool hidden, StyleUniqueId uniqueId) => new StyleCustomCheck(checkId, name, description, parentCheck, annotations, hidden, uniqueId);

        /// <summary>
        /// A null argument means "keep the current value", so With cannot clear Name or UniqueId to
        /// null. A null Description keeps the old description rather than resetting it to Empty.
        /// Option&lt;CheckId&gt;? lets a caller pass None explicitly, which is kept apart from
        /// omitting the argument. For example, c.With(Hidden: false) really sets false, because
        /// only a null bool? falls back to the current value.
        /// </summary>
        public StyleCustomCheck With(Guid? CheckId = null, CheckName Name = null, CustomCheckDescription Description = null, Option<CheckId>? ParentCheck = null, StyleAnnotations Annotations = null, bool? Hidden = null, StyleUniqueId UniqueId = null) => new StyleCustomCheck(CheckId ?? this.CheckId, Name ?? this.Name, Description ?? this.Description, ParentCheck ?? this.ParentCheck, Annotations ?? this.Annotations, Hidden ?? this.Hidden, UniqueId ?? this.UniqueId);

        #region Lens implementation
        /// <summary>
        /// Each setter is curried: it takes the new value first, then the record, and calls With
        /// with just that field, so lens updates also go through the constructor's null defaults.
        /// </summary>
        private static class Lenses
        {
            public static readonly Lens<StyleCustomCheck, Guid> checkId = Lens<StyleCustomCheck, Guid>.New(a => a.CheckId, a => b => b.With(CheckId: a));
            public static readonly Lens<StyleCustomCheck, CheckName> name = Lens<StyleCustomCheck, CheckName>.New(a => a.Name, a => b => b.With(Name: a));
            public static readonly Lens<StyleCustomCheck, CustomCheckDescription> description = Lens<StyleCustomCheck, CustomCheckDescription>.New(a => a.Description, a => b => b.With(Description: a));
            public static readonly Lens<StyleCustomCheck, Option<CheckId>> parentCheck = Lens<StyleCustomCheck, Option<CheckId>>.New(a => a.ParentCheck, a => b => b.With(ParentCheck: a));
            public static readonly Lens<StyleCustomCheck, StyleAnnotations> annotations = Lens<StyleCustomCheck, StyleAnnotations>.New(a => a.Annotations, a => b => b.With(Annotations: a));
            public static readonly Lens<StyleCustomCheck, bool> hidden = Lens<StyleCustomCheck, bool>.New(a => a.Hidden, a => b => b.With(Hidden: a));
            public static readonly Lens<StyleCustomCheck, StyleUniqueId> uniqueId = Lens<StyleCustomCheck, StyleUniqueId>.New(a => a.UniqueId, a => b => b.With(UniqueId: a));
        }

        /// <summary>
        /// These properties hand out the single shared lens instances held in Lenses.
        /// </summary>
        public static Lens<StyleCustomCheck, Guid> checkId => Lenses.checkId;
        public static Lens<StyleCustomCheck, CheckName> name => Lenses.name;
        public static Lens<StyleCustomCheck, CustomCheckDescription> description => Lenses.description;
        public static Lens<StyleCustomCheck, Option<CheckId>> parentCheck => Lenses.parentCheck;
        public static Lens<StyleCustomCheck, StyleAnnotations> annotations => Lenses.annotations;
        public static Lens<StyleCustomCheck, bool> hidden => Lenses.hidden;
        public static Lens<StyleCustomCheck, StyleUniqueId> uniqueId => Lenses.uniqueId;
        #endregion

        /// <summary>
        /// All seven fields are hashed in declaration order with type-specific calculators. A field
        /// added to the class must also be added here, or it will not affect the checksum. Passing
        /// a null value throws when the first field is read.
        /// </summary>
        public static int GetChecksumHash(StyleCustomCheck value)
        {
            return ChecksumHashHelper.Calculate(
                (ChecksumHashHelper.HashCalculator<Guid>.Hash, value.CheckId), 
                (ChecksumHashHelper.HashCalculator<CheckName>.Hash, value.Name), 
                (ChecksumHashHelper.HashCalculator<CustomCheckDescription>.Hash, value.Description), 
                (ChecksumHashHelper.HashCalculator<Option<CheckId>>.Hash, value.ParentCheck), 
                (ChecksumHashHelper.HashCalculator<StyleAnnotations>.Hash, value.Annotations), 
                (ChecksumHashHelper.HashCalculator<bool>.Hash, value.Hidden), 
                (ChecksumHashHelper.HashCalculator<StyleUniqueId>.Hash, value.UniqueId)
            );
        }
    }
}
