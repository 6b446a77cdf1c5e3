/*
 * Models one feature pack as an immutable value: its id, name, description, required application,
 * the ids of packs it requires, its locks and its features. Instances come from the constructor,
 * New or the deserialisation constructor, and are changed only by copying through With, which the
 * static lenses also use as their setters. With treats a null argument as "keep the current
 * value", so neither With nor any lens can set a field to null. Equality, ordering, hashing, the
 * checksum, serialisation and ToString each visit the same seven fields in the same order, Id
 * first and Features last, so a new field must be added to every one of these members to keep them
 * in agreement.
 */
namespace TorvoTor.PerfectIt.DataTypes.FeaturePacks
{
    using System;
    using System.Runtime.Serialization;
    using System.Text;
    using LanguageExt;
    using LanguageExt.ClassInstances;

    using static LanguageExt.Prelude;

    using Application;
    using Helpers;
    using SourceGenerators.Utilities;


    /// <summary>
    /// A pack of Features, which can be bundled together in <see href="#!/fp/Plans">Plans</see>.
    /// </summary>
    [Serializable]
    [ChecksumHash]
    public sealed class FeaturePack :
        IEquatable<FeaturePack>,
        IComparable<FeaturePack>,
        IComparable
    {
        /// <summary>
        /// A filled <see cref="FeaturePack" />.
        /// </summary>
        public FeaturePack(
            FeaturePackId Id,
            FeaturePackName Name,
            FeaturePackDescription Description,
            App RequiredApplication,
            Seq<FeaturePackId> Requires,
            FeatureLocks LockedBy,
            Features Features)
        {
            // Values are stored as given, with no null or validity checks; since the properties
            // are get-only, this constructor and the deserialisation constructor are the only
            // places that set them.
            this.Id = Id;
            this.Name = Name;
            this.Description = Description;
            this.RequiredApplication = RequiredApplication;
            this.Requires = Requires;
            this.LockedBy = LockedBy;
            this.Features = Features;
        }

        /// <summary>
        /// Deserialisation constructor.
        /// </summary>
        private FeaturePack(SerializationInfo info, StreamingContext ctxt)
        {
            // Each field is read back under the key nameof gives for its property, the same keys
            // GetObjectData writes. Renaming a property changes its key, so data stored under the
            // old name would no longer be found.
            this.Id = (FeaturePackId) info.GetValue(nameof(this.Id), typeof(FeaturePackId));
            this.Name = (FeaturePackName) info.GetValue(nameof(this.Name), typeof(FeaturePackName));
            this.Description = (FeaturePackDescription) info.GetValue(nameof(this.Description), typeof(FeaturePackDescription));
            this.RequiredApplication = (App) info.GetValue(nameof(this.RequiredApplication), typeof(App));
            this.Requires = (Seq<FeaturePackId>) info.GetValue(nameof(this.Requires), typeof(Seq<FeaturePackId>));
            this.LockedBy = (FeatureLocks) info.GetValue(nameof(this.LockedBy), typeof(FeatureLocks));
            this.Features = (Features) info.GetValue(nameof(this.Features), typeof(Features));
        }

        /// <summary>
        /// Gets the Id.
        /// </summary>
        public FeaturePackId Id { get; }

        /// <summary>
        /// Gets the Name.
        /// </summary>
        public FeaturePackName Name { get; }

        /// <summary>
        /// Gets the Description.
        /// </summary>
        public FeaturePackDescription Description { get; }

        /// <summary>
        /// Gets the RequiredApplication.
        /// </summary>
        public App RequiredApplication { get; }

        /// <summary>
        /// Gets the Requires.
        /// </summary>
        public Seq<FeaturePackId> Requires { get; }

        /// <summary>
        /// Gets the LockedBy.
        /// </summary>
        public FeatureLocks LockedBy { get; }

        /// <summary>
        /// Gets the Features.
        /// </summary>
        public Features Features { get; }

        /// <summary>
        /// A filled <see cref="FeaturePack" />.
        /// </summary>
        public static FeaturePack New(
            FeaturePackId Id,
            FeaturePackName Name,
            FeaturePackDescription Description,
            App RequiredApplication,
            Seq<FeaturePackId> Requires,
            FeatureLocks LockedBy,
            Features Features) => new FeaturePack(Id, Name, Description, RequiredApplication, Requires, LockedBy, Features);

        /// <summary>
        /// Deconstruct the data.
        /// </summary>
        public void Deconstruct(
            out FeaturePackId Id,
            out FeaturePackName Name,
            out FeaturePackDescription Description,
            out App RequiredApplication,
            out Seq<FeaturePackId> Requires,
            out FeatureLocks LockedBy,
            out Features Features)
        {
            // Fields come out in constructor order, so positional deconstruction such as var (id,
            // name, description, app, requires, locks, features) = pack lines up with the
            // arguments of New.
            Id = this.Id;
            Name = this.Name;
            Description = this.Description;
            RequiredApplication = this.RequiredApplication;
            Requires = this.Requires;
            LockedBy = this.LockedBy;
            Features = this.Features;
        }

        /// <summary>
        /// Serialisation helper
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The keys track property names through nameof and must stay identical to the ones the
            // deserialisation constructor reads.
            info.AddValue(nameof(this.Id), this.Id);
            info.AddValue(nameof(this.Name), this.Name);
            info.AddValue(nameof(this.Description), this.Description);
            info.AddValue(nameof(this.RequiredApplication), this.RequiredApplication);
            info.AddValue(nameof(this.Requires), this.Requires);
            info.AddValue(nameof(this.LockedBy), this.LockedBy);
            info.AddValue(nameof(this.Features), this.Features);
        }

        /// <summary>
        /// Equals operator.
        /// </summary>
        public static bool operator ==(FeaturePack x, FeaturePack y) => ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        /// <summary>
        /// Not Equals operator.
        /// </summary>
        public static bool operator !=(FeaturePack x, FeaturePack y) => !(x == y);

        /// <summary>
        /// Greater than operator.
        /// </summary>
        public static bool operator >(FeaturePack x, FeaturePack y) =>
            !ReferenceEquals(x, y) &&
            !ReferenceEquals(x, null) &&
            x.CompareTo(y) > 0;

        /// <summary>
        /// Less than operator.
        /// </summary>
        public static bool operator <(FeaturePack x, FeaturePack y) =>
            !ReferenceEquals(x, y) &&
            (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);

        /// <summary>
        /// Greater than or equal to operator.
        /// </summary>
        public static bool operator >=(FeaturePack x, FeaturePack y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !(x.CompareTo(y) < 0));

        /// <summary>
        /// Less than or equal to operator.
        /// </summary>
        public static bool operator <=(FeaturePack x, FeaturePack y) =>
            ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || !(x.CompareTo(y) > 0));

        /// <summary>
        /// Equality test
        /// </summary>
        public bool Equals(FeaturePack other)
        {
            // A null other is never equal, which is also what makes x == null false for a non-null
            // x in the == operator.
            if (isnull(other)) return false;
            // Fields are checked with their default equality in declaration order, and the first
            // mismatch returns false without looking at the rest. Two packs with the same Id but
            // different Names are therefore unequal: identity alone does not decide equality.
            if (!default(EqDefault<FeaturePackId>).Equals(Id, other.Id)) return false;
            if (!default(EqDefault<FeaturePackName>).Equals(Name, other.Name)) return false;
            if (!default(EqDefault<FeaturePackDescription>).Equals(Description, other.Description)) return false;
            if (!default(EqDefault<App>).Equals(RequiredApplication, other.RequiredApplication)) return false;
            if (!default(EqDefault<Seq<FeaturePackId>>).Equals(Requires, other.Requires)) return false;
            if (!default(EqDefault<FeatureLocks>).Equals(LockedBy, other.LockedBy)) return false;
            if (!default(EqDefault<Features>).Equals(Features, other.Features)) return false;

            // Reached only when all seven fields matched.
            return true;
        }

        /// <summary>
        /// Equality test
        /// </summary>
        public override bool Equals(object obj) => obj is FeaturePack v && Equals(v);

        /// <summary>
        /// Comparison
        /// </summary>
        public int CompareTo(object obj) => obj is FeaturePack v ? CompareTo(v) : 1;

        /// <summary>
        /// Comparison
        /// </summary>
        public int CompareTo(FeaturePack other)
        {
            // A null other sorts below this instance, which the > and >= operators rely on so that
            // any pack is greater than null.
            if (isnull(other)) return 1;
            var cmp = 0;

            // Ordering is lexicographic over the fields: Id decides first, and each later field is
            // consulted only while all earlier ones tie. For example, two packs with the same Id
            // and Name but descriptions "a" and "b" are ordered by their Description, while packs
            // with different Ids are ordered by Id whatever their names or features hold.
            cmp = default(OrdDefault<FeaturePackId>).Compare(Id, other.Id);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<FeaturePackName>).Compare(Name, other.Name);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<FeaturePackDescription>).Compare(Description, other.Description);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<App>).Compare(RequiredApplication, other.RequiredApplication);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<Seq<FeaturePackId>>).Compare(Requires, other.Requires);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<FeatureLocks>).Compare(LockedBy, other.LockedBy);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<Features>).Compare(Features, other.Features);
            if (cmp != 0) return cmp;

            // All seven comparisons returned zero.
            return 0;
        }

        /// <summary>
        /// Hash code
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets the multiplications wrap on overflow instead of throwing when the
            // project builds with overflow checking.
            unchecked
            {
                // The seed is larger than int.MaxValue, so its cast to int compiles only inside
                // this unchecked block and yields a negative number. Each field's hash is then
                // XORed in and the result multiplied by a fixed factor, so the final value depends
                // on the order of the fields as well as on their values.
                int hash = (int)2166136261;
                hash = (hash ^ default(HashableDefault<FeaturePackId>).GetHashCode(Id)) * 16777619;
                hash = (hash ^ default(HashableDefault<FeaturePackName>).GetHashCode(Name)) * 16777619;
                hash = (hash ^ default(HashableDefault<FeaturePackDescription>).GetHashCode(Description)) * 16777619;
                hash = (hash ^ default(HashableDefault<App>).GetHashCode(RequiredApplication)) * 16777619;
                hash = (hash ^ default(HashableDefault<Seq<FeaturePackId>>).GetHashCode(Requires)) * 16777619;
                hash = (hash ^ default(HashableDefault<FeatureLocks>).GetHashCode(LockedBy)) * 16777619;
                hash = (hash ^ default(HashableDefault<Features>).GetHashCode(Features)) * 16777619;
                // Equal fields give equal hashes here, so packs that Equals treats as equal land
                // in the same hash bucket as long as each field type's hash agrees with its
                // equality.
                return hash;
            }
        }

        /// <summary>
        /// To string
        /// </summary>
        public override string ToString()
        {
            // Produces FeaturePack(id, name, description, app, requires, locks, features), each
            // part written by its own ToString.
            var sb = new StringBuilder("FeaturePack(");
            // A null field is written as (null) instead of being formatted, so a pack built with
            // missing fields can still be printed without throwing.
            sb.Append(isnull(Id) ? "(null)" : $"{Id}");
            sb.Append(", ");
            sb.Append(isnull(Name) ? "(null)" : $"{Name}");
            sb.Append(", ");
            sb.Append(isnull(Description) ? "(null)" : $"{Description}");
            sb.Append(", ");
            sb.Append(isnull(RequiredApplication) ? "(null)" : $"{RequiredApplication}");
            sb.Append(", ");
            sb.Append(isnull(Requires) ? "(null)" : $"{Requires}");
            sb.Append(", ");
            sb.Append(isnull(LockedBy) ? "(null)" : $"{LockedBy}");
            sb.Append(", ");
            sb.Append(isnull(Features) ? "(null)" : $"{Features}");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// Make a copy of FeaturePack with given values swapped in
        /// </summary>
        public FeaturePack With(
            FeaturePackId Id = null,
            FeaturePackName Name = null,
            FeaturePackDescription Description = null,
            App RequiredApplication = null,
            Seq<FeaturePackId>? Requires = null,
            FeatureLocks LockedBy = null,
            Features Features = null) =>
            new FeaturePack(
                Id ?? this.Id,
                Name ?? this.Name,
                Description ?? this.Description,
                RequiredApplication ?? this.RequiredApplication,
                Requires ?? this.Requires,
                LockedBy ?? this.LockedBy,
                Features ?? this.Features);

        /// <summary>
        /// `Id` lens
        /// </summary>
        public static Lens<FeaturePack, FeaturePackId> id => 
            Lens<FeaturePack, FeaturePackId>.New(
                a => a.Id, 
                value => a => a.With(Id:value));

        /// <summary>
        /// `Name` lens
        /// </summary>
        public static Lens<FeaturePack, FeaturePackName> name => 
            Lens<FeaturePack, FeaturePackName>.New(
                a => a.Name, 
                value => a => a.With(Name:value));

        /// <summary>
        /// `Description` lens
        /// </summary>
        public static Lens<FeaturePack, FeaturePackDescription> description => 
            Lens<FeaturePack, FeaturePackDescription>.New(
                a => a.Description, 
                value => a => a.With(Description:value));

        /// <summary>
        /// `RequiredApplication` lens
        /// </summary>
        public static Lens<FeaturePack, App> requiredApplication => 
            Lens<FeaturePack, App>.New(
                a => a.RequiredApplication, 
                value => a => a.With(RequiredApplication:value));

        /// <summary>
        /// `Requires` lens
        /// </summary>
        public static Lens<FeaturePack, Seq<FeaturePackId>> requires => 
            Lens<FeaturePack, Seq<FeaturePackId>>.New(
                a => a.Requires, 
                value => a => a.With(Requires: value));

        /// <summary>
        /// `LockedBy` lens
        /// </summary>
        public static Lens<FeaturePack, FeatureLocks> lockedBy => 
            Lens<FeaturePack, FeatureLocks>.New(
                a => a.LockedBy, 
                value => a => a.With(LockedBy:value));

        /// <summary>
        /// `Features` lens
        /// </summary>
        public static Lens<FeaturePack, Features> features => 
            Lens<FeaturePack, Features>.New(
                a => a.Features, 
                value => a => a.With(Features:value));

        
        /// <summary>
        /// Reads every property of value directly, so passing null throws a NullReferenceException.
        /// </summary>
        public static int GetChecksumHash(FeaturePack value)
        {
            // Each field is paired with the hash function for its declared type, in the same field
            // order used everywhere else in the class, and the whole list is handed to
            // ChecksumHashHelper.Calculate to combine. FeaturePackId, FeaturePackName and
            // FeaturePackDescription each build their own GetChecksumHash the same way over their
            // wrapped value.
            return ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[]
            {
                (ChecksumHashHelper.HashCalculator<FeaturePackId>.Hash, value.Id),
                (ChecksumHashHelper.HashCalculator<FeaturePackName>.Hash, value.Name),
                (ChecksumHashHelper.HashCalculator<FeaturePackDescription>.Hash, value.Description),
                (ChecksumHashHelper.HashCalculator<App>.Hash, value.RequiredApplication),
                (ChecksumHashHelper.HashCalculator<Seq<FeaturePackId>>.Hash, value.Requires),
                (ChecksumHashHelper.HashCalculator<FeatureLocks>.Hash, value.LockedBy),
                (ChecksumHashHelper.HashCalculator<Features>.Hash, value.Features)
            });
        }
    }
}
