using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.DataTypes.Options
{
    /// <summary>
    ///     Supported default option categories
    /// </summary>
    [Serializable]
    public sealed class OptionCategoryType : Record<OptionCategoryType>
    {
        /// <summary>
        ///     Unique id of the options type
        /// </summary>
        [LanguageExt.NonShow]
        public readonly int Id;

        /// <summary>
        ///     Friendly name of the option type
        /// </summary>
        [NonStructural]
        public readonly string Name;

        /// <summary>
        ///     Description of the option type
        /// </summary>
        [NonStructural]
        [LanguageExt.NonShow]
        public readonly string Description;

        /// <summary>
        ///     Creates an options category type
        /// </summary>
        /// <param name="id">Unique id</param>
        /// <param name="name">Friendly name</param>
        /// <param name="description">Description</param>
        public OptionCategoryType(int id, string name, string description)
            : base()
        {
            // Equality and hashing from Record use only Id, because Name and Description are
            // marked NonStructural. Two categories with the same Id are equal even if their names
            // differ.
            Id = id;
            Name = name;
            Description = description;
        }

        /// <summary>
        /// Deserialization constructor
        /// </summary>
        private OptionCategoryType(SerializationInfo x, StreamingContext y)
            : base(x, y)
        { }

        /// <inheritdoc />
        public override string ToString() => Name;
    }

    /// <summary>
    ///     Supported default option categories
    /// </summary>
    public static class OptionCategoryTypes
    {
        /// <summary>
        /// The categories are created lazily and then reused, so the same Id always returns the
        /// same instance. All leaves out None, which means GetById returns None for 0 and for any
        /// unknown Id.
        /// </summary>
        private static OptionCategoryType none;
        private static OptionCategoryType tests;
        private static OptionCategoryType sections;
        private static OptionCategoryType styles;
        /// <summary>
        /// All builds a new sorted list on every read, so changing that list does not affect the
        /// categories.
        /// </summary>
        private static OptionCategoryType user;

        /// <summary>
        ///     Returns all of the possible option categories
        /// </summary>
        public static System.Collections.Generic.List<OptionCategoryType> All =>
            new List<OptionCategoryType>
                {Tests, Sections, Styles, User}.OrderBy(c => c.Id).ToList();

        /// <summary>
        ///     No option type is supported
        /// </summary>
        public static OptionCategoryType None => none ?? (none = new OptionCategoryType(0, "None", string.Empty));

        /// <summary>
        ///     Test settings/properties
        /// </summary>
        public static OptionCategoryType Tests => tests ?? (tests = new OptionCategoryType(1, "Tests", "Tests"));

        /// <summary>
        ///     Section settings/properties
        /// </summary>
        public static OptionCategoryType Sections =>
            sections ?? (sections = new OptionCategoryType(2, "Sections", "Sections"));

        /// <summary>
        ///     Style settings/properties
        /// </summary>
        public static OptionCategoryType Styles => styles ?? (styles = new OptionCategoryType(3, "Styles", "Styles"));

        /// <summary>
        ///     User settings/properties
        /// </summary>
        public static OptionCategoryType User => user ?? (user = new OptionCategoryType(4, "User", "User"));

        /// <summary>
        ///     Gets a type by id
        /// </summary>
        /// <param name="id">Unique id</param>
        /// <returns>Matched option type</returns>
        public static OptionCategoryType GetById(int id) => All.Find(x => x.Id == id) ?? None;
    }
}
