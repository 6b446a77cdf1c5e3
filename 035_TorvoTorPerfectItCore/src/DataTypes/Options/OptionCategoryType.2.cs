/*
 * Named option categories with a numeric id, built as a LanguageExt Record. Name and Description
 * are marked NonStructural, so equality uses only Id. OptionCategoryTypes creates each of its five
 * instances on first access and keeps it. GetById looks an id up among four of them and falls back
 * to None.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes.Options
{
    using LanguageExt;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;

    /// <summary>
    /// Defines the type of an option, e.g., Tests, Sections, Styles.
    /// </summary>
    [Serializable]
    public sealed class OptionCategoryType : Record<OptionCategoryType>
    {
        [NonShow]
        public readonly int Id;

        [NonStructural]
        public readonly string Name;

        [NonStructural]
        [NonShow]
        public readonly string Description;

        public OptionCategoryType(int id, string name, string description)
        {
            Id = id;
            Name = name;
            Description = description;
        }

        /// <summary>
        /// Deserialization constructor for the Record base's serialization support. Its body is
        /// empty, so restoring the fields is left to the base constructor.
        /// </summary>
        private OptionCategoryType(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public override string ToString()
        {
            return Name;
        }
    }

    public static class OptionCategoryTypes
    {
        private static OptionCategoryType none;
        private static OptionCategoryType tests;
        private static OptionCategoryType sections;
        private static OptionCategoryType styles;
        private static OptionCategoryType user;

        /// <summary>
        /// Builds a new list on each read and leaves None out. So GetById(0) finds nothing in the
        /// list and falls back to None, as does GetById(9).
        /// </summary>
        public static List<OptionCategoryType> All =>
                    new List<OptionCategoryType>
                    {
            Tests, Sections, Styles, User
                    }.OrderBy(i => i.Id).ToList();

        public static OptionCategoryType None
        {
            get { return none ?? (none = new OptionCategoryType(0, "None", string.Empty)); }
        }

        public static OptionCategoryType Tests
        {
            get { return tests ?? (tests = new OptionCategoryType(1, "Tests", "Tests")); }
        }

        public static OptionCategoryType Sections
        {
            get { return sections ?? (sections = new OptionCategoryType(2, "Sections", "Sections")); }
        }

        public static OptionCategoryType Styles
        {
            get { return styles ?? (styles = new OptionCategoryType(3, "Styles", "Styles")); }
        }

        public static OptionCategoryType User
        {
            get { return user ?? (user = new OptionCategoryType(4, "User", "User")); }
        }

        public static OptionCategoryType GetById(int id)
        {
            return All.Find(a => a.Id == id) ?? None;
        }
    }
}
