/*
 * Defines an immutable value that pairs a style choice group name with its description. Equality,
 * ordering and hashing all look at the name first and then the description, using LanguageExt's
 * default type-class instances, so two instances with equal members behave as the same map key.
 * Instances are copied through With or the static lenses rather than changed in place. The
 * serialization constructor reads back the same keys that GetObjectData writes.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checksums;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    /// <summary>
    /// The ChecksumHash attribute goes with the static GetChecksumHash at the end of the class,
    /// which combines the members for that hash.
    /// </summary>
    [Serializable]
    [ChecksumHash]
    public sealed class StyleChoiceGroup : IEquatable<StyleChoiceGroup>, IComparable<StyleChoiceGroup>, IComparable
    {
        public StyleChoiceGroup(StyleChoiceGroupName Name, StyleChoiceGroupDescription Description)
        {
            this.Name = Name;
            this.Description = Description;
        }

        /// <summary>
        /// Rebuilds an instance from serialized data under keys taken from nameof, which match the
        /// keys GetObjectData writes. Renaming a property renames both keys at once, so data
        /// written under the old name no longer reads back.
        /// </summary>
        private StyleChoiceGroup(SerializationInfo info, StreamingContext context)
        {
            Name = (StyleChoiceGroupName)info.GetValue(nameof(Name), typeof(StyleChoiceGroupName));
            Description = (StyleChoiceGroupDescription)info.GetValue(nameof(Description), typeof(StyleChoiceGroupDescription));
        }

        /// <summary>
        /// StyleChoiceGroupExtensions compares a map's only key with this value to decide whether
        /// the map is in the legacy single-group form.
        /// </summary>
        public static readonly StyleChoiceGroup Empty = New(StyleChoiceGroupName.Empty, StyleChoiceGroupDescription.Empty);

        public StyleChoiceGroupName Name { get; }

        public StyleChoiceGroupDescription Description { get; }
        
        public static StyleChoiceGroup New(StyleChoiceGroupName Name, StyleChoiceGroupDescription Description)
        {
            return new StyleChoiceGroup(Name, Description);
        }

        public void Deconstruct(out StyleChoiceGroupName Name, out StyleChoiceGroupDescription Description)
        {
            Name = this.Name;
            Description = this.Description;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(Name), Name);
            info.AddValue(nameof(Description), Description);
        }

        /// <summary>
        /// Two nulls are equal through ReferenceEquals. A null left side gives false, because
        /// x?.Equals yields null and null is not equal to true.
        /// </summary>
        public static bool operator == (StyleChoiceGroup? x, StyleChoiceGroup? y)
            => ReferenceEquals(x, y) || x?.Equals(y) == true;

        public static bool operator != (StyleChoiceGroup? x, StyleChoiceGroup? y) => !(x == y);

        /// <summary>
        /// Null sorts below every instance. A null x is never greater, and a non-null x is greater
        /// than a null y because CompareTo(null) returns 1.
        /// </summary>
        public static bool operator > (StyleChoiceGroup? x, StyleChoiceGroup? y)
            => !ReferenceEquals(x, y) && x is object && x.CompareTo(y) > 0;

        /// <summary>
        /// A null x is less than any non-null y. If both are null, ReferenceEquals has already made
        /// the result false, so x! is only reached when x is non-null.
        /// </summary>
        public static bool operator < (StyleChoiceGroup? x, StyleChoiceGroup? y)
            => !ReferenceEquals(x, y) && ((x is null && y is object) || x!.CompareTo(y) < 0);

        /// <summary>
        /// Two nulls or the same reference give true. A null x against a non-null y gives false.
        /// </summary>
        public static bool operator >= (StyleChoiceGroup? x, StyleChoiceGroup? y)
            => ReferenceEquals(x, y) || (x is object && !(x.CompareTo(y) < 0));

        /// <summary>
        /// The x! dereference is only reached when x is non-null, because every null-x case is
        /// settled on the left of it.
        /// </summary>
        public static bool operator <= (StyleChoiceGroup? x, StyleChoiceGroup? y)
            => ReferenceEquals(x, y) || ((x is null && y is object) || !(x!.CompareTo(y) > 0));
        
        /// <summary>
        /// Compares the name and then the description with each type's default equality, and stops
        /// at the first mismatch.
        /// </summary>
        public bool Equals(StyleChoiceGroup? other)
        {
            if (isnull(other))
            {
                return false;
            }

            if (EqDefault<StyleChoiceGroupName>.Instance.Equals(Name, other.Name) == false)
                return false;
            if (EqDefault<StyleChoiceGroupDescription>.Instance.Equals(Description, other.Description) == false)
                return false;

            return true;
        }
        
        public override bool Equals(object? obj)
            => obj is StyleChoiceGroup && Equals((obj as StyleChoiceGroup)!);

        /// <summary>
        /// Anything that is not a StyleChoiceGroup, null included, gives 1, so this instance sorts
        /// after it.
        /// </summary>
        public int CompareTo(object? obj)
        {
            if (obj is not StyleChoiceGroup other)
                return 1;
            return CompareTo(other);
        }

        /// <summary>
        /// Compares lexicographically: the name decides, and the description only breaks ties. For
        /// example, with equal names and different descriptions, the description comparison is
        /// returned.
        /// </summary>
        public int CompareTo(StyleChoiceGroup? other)
        {
            if (isnull(other))
            {
                return 1;
            }

            var cmp = 0;
            cmp = OrdDefault<StyleChoiceGroupName>.Instance.Compare(Name, other.Name);

            if (cmp != 0)
            {
                return cmp;
            }

            cmp = OrdDefault<StyleChoiceGroupDescription>.Instance.Compare(Description, other.Description);

            if (cmp != 0)
            {
                return cmp;
            }

            return 0;
        }

        public override int GetHashCode()
        {
            // Uses an FNV-1a style combine: it starts from the offset basis, XORs in each member's
            // hash and multiplies by the prime. Member order matters, so swapping name and
            // description changes the result.
            var hash = unchecked((int)2166136261);
            hash = ((HashableDefault<StyleChoiceGroupName>.Instance.GetHashCode(Name) ^ hash) * 16777619);
            hash = ((HashableDefault<StyleChoiceGroupDescription>.Instance.GetHashCode(Description) ^ hash) * 16777619);
            return hash;
        }

        public override string ToString()
        {
            var sb = new StringBuilder($"{nameof(StyleChoiceGroup)}(");
            // A null member is printed as "null Name" instead of throwing, giving
            // StyleChoiceGroup(null Name, Description = ...).
            sb.Append(isnull(Name) ? "null Name" : $"Name = {Name}");
            sb.Append(", ");
            sb.Append(isnull(Description) ? "null Description" : $"Description = {Description}");
            sb.Append(")");
            return sb.ToString();
        }

        /// <summary>
        /// An omitted or null argument keeps the current value, so With cannot set a member to
        /// null.
        /// </summary>
        public StyleChoiceGroup With(StyleChoiceGroupName? Name = null, StyleChoiceGroupDescription? Description = null) => new StyleChoiceGroup(Name ?? this.Name, Description ?? this.Description);
        
        /// <summary>
        /// Lens setters go through With, so setting null through a lens leaves the old value in
        /// place.
        /// </summary>
        public static Lens<StyleChoiceGroup, StyleChoiceGroupName> name { get;} = Lens<StyleChoiceGroup, StyleChoiceGroupName>.New(g => g.Name, a => g => g.With(Name: a));
        public static Lens<StyleChoiceGroup, StyleChoiceGroupDescription> description { get;} = Lens<StyleChoiceGroup, StyleChoiceGroupDescription>.New(g => g.Description, a => g => g.With(Description: a));

        /// <summary>
        /// This checksum hash is separate from GetHashCode. It feeds the name and then the
        /// description into ChecksumHashHelper. The value must not be null, because its members are
        /// read directly.
        /// </summary>
        public static int GetChecksumHash(StyleChoiceGroup value) => ChecksumHashHelper.Calculate(
            (ChecksumHashHelper.HashCalculator<StyleChoiceGroupName>.Hash, value.Name),
            (ChecksumHashHelper.HashCalculator<StyleChoiceGroupDescription>.Hash, value.Description)
            );
    }
}
