/*
 * Defines an immutable record of seven feature-pack fields with value semantics built by hand. The
 * fields are stored as given and are never checked for null. Equality, ordering, hashing and the
 * checksum all visit the fields in one fixed order: Id, Name, Description, RequiredApplication,
 * Requires, LockedBy, Features. Binary serialization writes each field under its property name,
 * and the private constructor reads it back by that name. New copies are made through With, and
 * the static lenses build on With.
 */
using JetBrains.Annotations;
using LanguageExt;
using LanguageExt.ClassInstances;
using System;
using System.Runtime.Serialization;
using System.Text;
using TorvoTor.PerfectIt.DataTypes.Application;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;
using static LanguageExt.Prelude;


namespace TorvoTor.PerfectIt.DataTypes.FeaturePacks {

    /// <summary>
    /// GetObjectData and the private constructor below make up the serialization pair for this
    /// attribute. Both use nameof keys, so renaming a property also renames its stored key.
    /// </summary>
    [Serializable]
    [ChecksumHash]
    public sealed class FeaturePack : IEquatable<FeaturePack>, IComparable<FeaturePack>, IComparable {

        /// <summary>
        /// Stores each argument as it is, with no validation or null checks. New is a static
        /// shortcut to this constructor.
        /// </summary>
        public FeaturePack(FeaturePackId          Id,
                           FeaturePackName        Name,
                           FeaturePackDescription Description,
                           App                    RequiredApplication,
                           Seq<FeaturePackId>     Requires,
                           FeatureLocks           LockedBy,
                           Features               Features) {
            this.Id                 = Id;
            this.Name               = Name;
            this.Description        = Description;
            this.RequiredApplication = RequiredApplication;
            this.Requires           = Requires;
            this.LockedBy           = LockedBy;
            this.Features           = Features;
        }

        /// <summary>
        /// Reads each field back under the key that GetObjectData wrote, then casts it to the
        /// declared type. A missing key or a value of another type makes the read or the cast fail.
        /// </summary>
        private FeaturePack(SerializationInfo info, StreamingContext context) {
            Id                  = (FeaturePackId)info.GetValue(nameof(Id), typeof(FeaturePackId));
            Name                = (FeaturePackName)info.GetValue(nameof(Name), typeof(FeaturePackName));
            Description         = (FeaturePackDescription)info.GetValue(nameof(Description), typeof(FeaturePackDescription));
            RequiredApplication = (App)info.GetValue(nameof(RequiredApplication), typeof(App));
            Requires            = (Seq<FeaturePackId>)info.GetValue(nameof(Requires), typeof(Seq<FeaturePackId>));
            LockedBy            = (FeatureLocks)info.GetValue(nameof(LockedBy), typeof(FeatureLocks));
            Features            = (Features)info.GetValue(nameof(Features), typeof(Features));
        }

        /// <summary>
        /// The constructor does not guard any property, so each one may be null and callers must
        /// check before dereferencing.
        /// </summary>
        [CanBeNull]
        public FeaturePackId Id { get; }

        [CanBeNull]
        public FeaturePackName Name { get; }

        [CanBeNull]
        public FeaturePackDescription Description { get; }

        [CanBeNull]
        public TorvoTor.PerfectIt.DataTypes.Application.App RequiredApplication { get; }

        [CanBeNull]
        public Seq<FeaturePackId> Requires { get; }

        [CanBeNull]
        public FeatureLocks LockedBy { get; }

        [CanBeNull]
        public Features Features { get; }
        
        [CanBeNull]
        public static FeaturePack New([CanBeNull]FeaturePackId Id,
                                      [CanBeNull]FeaturePackName Name,
                                      [CanBeNull]FeaturePackDescription Description,
                                      [CanBeNull]TorvoTor.PerfectIt.DataTypes.Application.App RequiredApplication,
                                      [CanBeNull]Seq<FeaturePackId> Requires,
                                      [CanBeNull]FeatureLocks LockedBy,
                                      [CanBeNull]Features Features)=>
            new FeaturePack(Id, Name, Description, RequiredApplication, Requires, LockedBy, Features);

        /// <summary>
        /// Supports positional deconstruction in constructor order, for example var (id, name,
        /// desc, app, reqs, locks, feats) = pack.
        /// </summary>
        public void Deconstruct(out FeaturePackId                                Id,
                                out FeaturePackName                              Name,
                                out FeaturePackDescription                       Description,
                                out TorvoTor.PerfectIt.DataTypes.Application.App RequiredApplication,
                                out Seq<FeaturePackId>                           Requires,
                                out FeatureLocks                                 LockedBy,
                                out Features                                     Features) {
            Id = this.Id;
            Name = this.Name;
            Description = this.Description;
            RequiredApplication = this.RequiredApplication;
            Requires = this.Requires;
            LockedBy = this.LockedBy;
            Features = this.Features;
            }
    
        /// <summary>
        /// Writes exactly the seven keys the private constructor expects. Adding a field means
        /// adding it in both places under the same name.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context) {
            info.AddValue(nameof(Id), Id);
            info.AddValue(nameof(Name), Name);
            info.AddValue(nameof(Description), Description);
            info.AddValue(nameof(RequiredApplication), RequiredApplication);
            info.AddValue(nameof(Requires), Requires);
            info.AddValue(nameof(LockedBy), LockedBy);
            info.AddValue(nameof(Features), Features);
            }

        /// <summary>
        /// Two nulls, or the same instance, are equal. A null left side with a non-null right side
        /// gives false through the null-conditional. Otherwise the result comes from Equals.
        /// </summary>
        public static bool operator ==(FeaturePack x, FeaturePack y) {
            if (ReferenceEquals(x, y))
                return true;
            return x?.Equals(y) ?? false;
            }
 
        public static bool operator !=(FeaturePack x, FeaturePack y) =>
            !(x == y);

        /// <summary>
        /// Null never compares greater. For non-null x, a null y makes CompareTo return 1, so any
        /// instance is greater than null.
        /// </summary>
        public static bool operator >(FeaturePack x, FeaturePack y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Null sorts below every instance, so (null &lt; pack) is true. With a non-null x the
        /// result falls through to CompareTo.
        /// </summary>
        public static bool operator <(FeaturePack x, FeaturePack y) =>
            !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);

        /// <summary>
        /// Same reference, including null with null, counts as &gt;=. A null x with a non-null y is
        /// false.
        /// </summary>
        public static bool operator >=(FeaturePack x, FeaturePack y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && !(x.CompareTo(y) < 0);

        /// <summary>
        /// A null x is &lt;= anything. Otherwise the result is true unless CompareTo reports
        /// greater.
        /// </summary>
        public static bool operator <=(FeaturePack x, FeaturePack y) =>
            ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || !(x.CompareTo(y) > 0));

        /// <summary>
        /// Compares field by field in declaration order with the default equality for each type and
        /// returns false at the first mismatch. A null argument is never equal.
        /// </summary>
        public bool Equals(FeaturePack other) {
            if (isnull(other))
                return false;
            if (!default(EqDefault<FeaturePackId>).Equals(Id, other.Id))
                return false;
            if (!default(EqDefault<FeaturePackName>).Equals(Name, other.Name))
                return false;
            if (!default(EqDefault<FeaturePackDescription>).Equals(Description, other.Description))
                return false;
            if (!default(EqDefault<TorvoTor.PerfectIt.DataTypes.Application.App>).Equals(RequiredApplication, other.RequiredApplication))
                return false;
            if (!default(EqDefault<Seq<FeaturePackId>>).Equals(Requires, other.Requires))
                return false;
            if (!default(EqDefault<FeatureLocks>).Equals(LockedBy, other.LockedBy))
                return false;
            if (!default(EqDefault<Features>).Equals(Features, other.Features))
                return false;
            return true;
            }
 
        /// <summary>
        /// A null argument or an object of another type returns false through the type pattern.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is FeaturePack x && Equals(x);

        /// <summary>
        /// A null argument or an object of another type sorts before this instance, because the
        /// method returns 1.
        /// </summary>
        public int CompareTo(object obj) =>
            !(obj is FeaturePack x) ? 1 : CompareTo(x);

        /// <summary>
        /// Lexicographic order: the first field that differs decides the result. For example, two
        /// packs with equal Id values but Names "A" and "B" return the Name comparison and never
        /// look at Description or later fields.
        /// </summary>
        public int CompareTo(FeaturePack other) {
            if (isnull(other)) return 1;
            int c;
            c = default(OrdDefault<FeaturePackId>).Compare(Id, other.Id);
            if (c != 0) return c;
            c = default(OrdDefault<FeaturePackName>).Compare(Name, other.Name);
            if (c != 0) return c;
            c = default(OrdDefault<FeaturePackDescription>).Compare(Description, other.Description);
            if (c != 0) return c;
            c = default(OrdDefault<TorvoTor.PerfectIt.DataTypes.Application.App>).Compare(RequiredApplication, other.RequiredApplication);
            if (c != 0) return c;
            c = default(OrdDefault<Seq<FeaturePackId>>).Compare(Requires, other.Requires);
            if (c != 0) return c;
            c = default(OrdDefault<FeatureLocks>).Compare(LockedBy, other.LockedBy);
            if (c != 0) return c;
            c = default(OrdDefault<Features>).Compare(Features, other.Features);
            if (c != 0) return c;
            return 0;
            }
 
        /// <summary>
        /// FNV-1a style mixing: start from the FNV offset basis, then XOR in each field hash and
        /// multiply by the FNV prime. The unchecked block lets the multiplication wrap on overflow.
        /// Because the mixing depends on order, the field sequence must stay the same. The hash
        /// covers the same fields as Equals, so equal packs hash equally.
        /// </summary>
        public override int GetHashCode() {
            unchecked {
                var h = (int)2166136261;
                h = (h ^ default(HashableDefault<FeaturePackId>).GetHashCode(Id)) * 16777619;
                h = (h ^ default(HashableDefault<FeaturePackName>).GetHashCode(Name)) * 16777619;
                h = (h ^ default(HashableDefault<FeaturePackDescription>).GetHashCode(Description)) * 16777619;
                h = (h ^ default(HashableDefault<TorvoTor.PerfectIt.DataTypes.Application.App>).GetHashCode(RequiredApplication)) * 16777619;
                h = (h ^ default(HashableDefault<Seq<FeaturePackId>>).GetHashCode(Requires)) * 16777619;
                h = (h ^ default(HashableDefault<FeatureLocks>).GetHashCode(LockedBy)) * 16777619;
                h = (h ^ default(HashableDefault<Features>).GetHashCode(Features)) * 16777619;
                return h;
                }
            }
 
        /// <summary>
        /// Produces a parenthesised, comma-separated tuple of the fields in declaration order and
        /// writes the literal text null for absent fields, for example
        /// "(id,null,desc,app,reqs,locks,feats)".
        /// </summary>
        public override string ToString() {
            var sb = new StringBuilder("(");
            sb.Append(isnull(Id) ? "null" : $"{Id}");
            sb.Append(",");
            sb.Append(isnull(Name) ? "null" : $"{Name}");
            sb.Append(",");
            sb.Append(isnull(Description) ? "null" : $"{Description}");
            sb.Append(",");
            sb.Append(isnull(RequiredApplication) ? "null" : $"{RequiredApplication}");
            sb.Append(",");
            sb.Append(isnull(Requires) ? "null" : $"{Requires}");
            sb.Append(",");
            sb.Append(isnull(LockedBy) ? "null" : $"{LockedBy}");
            sb.Append(",");
            sb.Append(isnull(Features) ? "null" : $"{Features}");
            sb.Append(')');
            return sb.ToString();
            }
 
        /// <summary>
        /// Each null or omitted argument keeps the current value, so With(Name: newName) copies
        /// everything except Name. For the same reason, With cannot set a field to null.
        /// </summary>
        [UsedImplicitly]
        public FeaturePack With(FeaturePackId          Id                 = null,
                                FeaturePackName        Name               = null,
                                FeaturePackDescription Description        = null,
                                App                    RequiredApplication = null,
                                Seq<FeaturePackId>?    Requires           = default,
                                FeatureLocks           LockedBy           = null,
                                Features               Features           = null) => 
            new FeaturePack(Id ?? this.Id, Name ?? this.Name, Description ?? this.Description, RequiredApplication ?? this.RequiredApplication, Requires ?? this.Requires, LockedBy ?? this.LockedBy, Features ?? this.Features);


        /// <summary>
        /// Each lens reads the property and writes through With. Setting a null through a lens
        /// therefore leaves the field unchanged.
        /// </summary>
        [UsedImplicitly]
        public static Lens<FeaturePack, FeaturePackId> id { get; }
            = Lens<FeaturePack, FeaturePackId>.New(a => a.Id, a => c => c.With(Id: a));
            
        [UsedImplicitly]
        public static Lens<FeaturePack, FeaturePackName> name { get; }
            = Lens<FeaturePack, FeaturePackName>.New(a => a.Name, a => c => c.With(Name: a));
            
        [UsedImplicitly]
        public static Lens<FeaturePack, FeaturePackDescription> description { get; }
            = Lens<FeaturePack, FeaturePackDescription>.New(a => a.Description, a => c => c.With(Description: a));
            
        [UsedImplicitly]
        public static Lens<FeaturePack, TorvoTor.PerfectIt.DataTypes.Application.App> requiredApplication { get; }
            = Lens<FeaturePack, TorvoTor.PerfectIt.DataTypes.Application.App>.New(a => a.RequiredApplication, a => c => c.With(RequiredApplication: a));
            
        [UsedImplicitly]
        public static Lens<FeaturePack, Seq<FeaturePackId>> requires { get; }
            = Lens<FeaturePack, Seq<FeaturePackId>>.New(a => a.Requires, a => c => c.With(Requires: a));
            
        [UsedImplicitly]
        public static Lens<FeaturePack, FeatureLocks> lockedBy { get; }
            = Lens<FeaturePack, FeatureLocks>.New(a => a.LockedBy, a => c => c.With(LockedBy: a));
            
        [UsedImplicitly]
        public static Lens<FeaturePack, Features> features { get; }
            = Lens<FeaturePack, Features>.New(a => a.Features, a => c => c.With(Features: a));

        /// <summary>
        /// Pairs each field with its type-specific hash function, in the same field order, and
        /// passes them to the shared helper. Unlike GetHashCode, this method dereferences value
        /// directly, so a null pack throws.
        /// </summary>
        public static int GetChecksumHash(FeaturePack value) =>
            ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[] {
                (ChecksumHashHelper.HashCalculator<FeaturePackId>.Hash,          value.Id),
                (ChecksumHashHelper.HashCalculator<FeaturePackName>.Hash,        value.Name),
                (ChecksumHashHelper.HashCalculator<FeaturePackDescription>.Hash, value.Description),
                (ChecksumHashHelper.HashCalculator<App>.Hash,                    value.RequiredApplication),
                (ChecksumHashHelper.HashCalculator<Seq<FeaturePackId>>.Hash,     value.Requires),
                (ChecksumHashHelper.HashCalculator<FeatureLocks>.Hash,           value.LockedBy),
                (ChecksumHashHelper.HashCalculator<Features>.Hash,               value.Features)
                });

        }

    }
