using System;
using System.Runtime.Serialization;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;
using LanguageExt;
using Newtonsoft.Json;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    /// <summary>
    /// Encapsulates a single Perfect Check initiated by a user in the Style Editor.
    /// </summary>
    [ChecksumHash]
    public class StyleCustomCheck : Record<StyleCustomCheck>
    {
        /// <summary>
        /// Gets the instance of <see cref="StyleCustomCheck"/> representing an empty check.
        /// </summary>
        public static readonly StyleCustomCheck Empty = new StyleCustomCheck(Guid.Empty, CheckName.Empty, CustomCheckDescription.Empty, None, StyleAnnotations.Empty, false, StyleUniqueId.Empty);

        /// <summary>
        /// Gets the check ID of this check.
        /// </summary>
        public readonly Guid CheckId;

        /// <summary>
        /// Gets the name of this check.
        /// </summary>
        public readonly CheckName Name;

        /// <summary>
        /// Gets the description of this check.
        /// </summary>
        public readonly CustomCheckDescription Description;

        /// <summary>
        /// Gets the parent check of this custom check.
        /// </summary>
        public readonly Option<CheckId> ParentCheck;

        /// <summary>
        /// Gets the annotations of the style check.
        /// </summary>
        public readonly StyleAnnotations Annotations;

        /// <summary>
        /// Gets a value indicating whether the check is hidden.
        /// </summary>
        public readonly bool Hidden;

        /// <summary>
        /// Gets the unique ID of the style.
        /// </summary>
        public readonly StyleUniqueId UniqueId;

        /// <summary>
        /// Json.NET binds JSON properties to these parameters by name, so renaming a parameter
        /// changes which stored field it reads.
        /// </summary>
        [JsonConstructor]
        public StyleCustomCheck(Guid checkId, CheckName name, CustomCheckDescription description, Option<CheckId> parentCheck, StyleAnnotations annotations, bool hidden, StyleUniqueId uniqueId)
        {
            UniqueId = uniqueId;
            CheckId = checkId;
            Name = name;
            // A null description or annotations becomes the Empty instance, so those two fields
            // are never null after construction. Name and UniqueId get no such default and may
            // stay null.
            Description = description ?? CustomCheckDescription.Empty;
            ParentCheck = parentCheck;
            Annotations = annotations ?? StyleAnnotations.Empty;
            Hidden = hidden;
        }

        /// <summary>
        /// Serialization constructor. The Record base class fills the fields, so this body stays
        /// empty.
        /// </summary>
        private StyleCustomCheck(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Creates a new instance of <see cref="StyleCustomCheck"/>.
        /// </summary>
        /// <param name="checkId">The check ID of the check.</param>
        /// <param name="name">The name of the check.</param>
        /// <param name="description">The description of the check.</param>
        /// <param name="parentCheck">The parent check of the new custom check.</param>
        /// <param name="annotations">The annotations of the style check.</param>
        /// <param name="hidden">Whether the check is hidden.</param>
        /// <param name="uniqueId">The unique ID of the style.</param>
        /// <returns>
        /// A new instance of <see cref="StyleCustomCheck"/>.
        /// </returns>
        public static StyleCustomCheck New(Guid checkId, CheckName name, CustomCheckDescription description, Option<CheckId> parentCheck, StyleAnnotations annotations, bool hidden, StyleUniqueId uniqueId)
            => new StyleCustomCheck(checkId, name, description, parentCheck, annotations, hidden, uniqueId);

        /// <summary>
        /// A null argument means "keep the current value", so With cannot set a field to null.
        /// Hidden and ParentCheck are nullable wrappers so that false and None can still be passed
        /// explicitly. For example, With(Hidden: false) clears the flag, while With() copies it
        /// unchanged.
        /// </summary>
        public StyleCustomCheck With(
            Guid? CheckId = null,
            CheckName Name = null,
            CustomCheckDescription Description = null,
            Option<CheckId>? ParentCheck = null,
            StyleAnnotations Annotations = null,
            bool? Hidden = null,
            StyleUniqueId UniqueId = null) =>
            new StyleCustomCheck(
                CheckId ?? this.CheckId,
                Name ?? this.Name,
                Description ?? this.Description,
                ParentCheck ?? this.ParentCheck,
                Annotations ?? this.Annotations,
                Hidden ?? this.Hidden,
                UniqueId ?? this.UniqueId);

        /// <summary>
        /// Each lens setter goes through With, so setting a null reference through a lens leaves
        /// the old value in place.
        /// </summary>
        public static Lens<StyleCustomCheck, Guid> checkId { get; } =
            Lens<StyleCustomCheck, Guid>.New(a => a.CheckId, a => b => b.With(CheckId: a));

        public static Lens<StyleCustomCheck, CheckName> name { get; } =
            Lens<StyleCustomCheck, CheckName>.New(a => a.Name, a => b => b.With(Name: a));

        public static Lens<StyleCustomCheck, CustomCheckDescription> description { get; } =
            Lens<StyleCustomCheck, CustomCheckDescription>.New(a => a.Description, a => b => b.With(Description: a));

        /// <summary>
        /// Setting None through this lens does clear the parent, because None is a real Option
        /// value rather than a null.
        /// </summary>
        public static Lens<StyleCustomCheck, Option<CheckId>> parentCheck { get; } =
            Lens<StyleCustomCheck, Option<CheckId>>.New(a => a.ParentCheck, a => b => b.With(ParentCheck: a));

        public static Lens<StyleCustomCheck, StyleAnnotations> annotations { get; } =
            Lens<StyleCustomCheck, StyleAnnotations>.New(a => a.Annotations, a => b => b.With(Annotations: a));

        public static Lens<StyleCustomCheck, bool> hidden { get; } =
            Lens<StyleCustomCheck, bool>.New(a => a.Hidden, a => b => b.With(Hidden: a));

        public static Lens<StyleCustomCheck, StyleUniqueId> uniqueId { get; } =
            Lens<StyleCustomCheck, StyleUniqueId>.New(a => a.UniqueId, a => b => b.With(UniqueId: a));

        /// <summary>
        /// The checksum covers only the fields listed here. A new field must be added to this list,
        /// or changes to it will not change the checksum.
        /// </summary>
        public static int GetChecksumHash(StyleCustomCheck value) =>
            ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[]
            {
                (ChecksumHashHelper.HashCalculator<Guid>.Hash, value.CheckId),
                (ChecksumHashHelper.HashCalculator<CheckName>.Hash, value.Name),
                (ChecksumHashHelper.HashCalculator<CustomCheckDescription>.Hash, value.Description),
                (ChecksumHashHelper.HashCalculator<Option<CheckId>>.Hash, value.ParentCheck),
                (ChecksumHashHelper.HashCalculator<StyleAnnotations>.Hash, value.Annotations),
                (ChecksumHashHelper.HashCalculator<bool>.Hash, value.Hidden),
                (ChecksumHashHelper.HashCalculator<StyleUniqueId>.Hash, value.UniqueId),
            });
    }
}
