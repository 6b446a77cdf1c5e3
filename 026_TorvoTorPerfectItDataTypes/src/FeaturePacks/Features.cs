using LanguageExt;
using LanguageExt.ClassInstances;
using System;
using System.Linq;
using System.Runtime.Serialization;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Reports;
using TorvoTor.PerfectIt.DataTypes.Tasks;

namespace TorvoTor.PerfectIt.DataTypes.FeaturePacks
{
    /// <summary>
    ///     Describes a set of checks, tasks and reports supplied by the
    ///     <see cref="FeaturePack" />.
    /// </summary>
    [Serializable]
    [SourceGenerators.Utilities.ChecksumHash]
    public sealed class Features : System.IEquatable<Features>, IComparable<Features>, IComparable
    {
        /// <summary>
        ///     Constructor.
        /// </summary>
        /// <param name="Checks">Set of checks supplied to the <see cref="FeaturePack" />.</param>
        /// <param name="CleanupTasks">Set of tasks supplied to the <see cref="FeaturePack" />.</param>
        /// <param name="Reports">Set of reports supplied to the <see cref="FeaturePack" />.</param>
        public Features(Lst<CheckType> Checks, Lst<TaskType> CleanupTasks, Lst<ReportType> Reports)
        {
            this.Checks = Checks;
            this.CleanupTasks = CleanupTasks;
            this.Reports = Reports;
        }

        /// <summary>
        /// Used when deserializing. The keys must stay the same as the names written in
        /// GetObjectData, or reading fails.
        /// </summary>
        private Features(SerializationInfo info, StreamingContext context)
        {
            Checks = (Lst<CheckType>)info.GetValue(nameof(Checks), typeof(Lst<CheckType>));
            CleanupTasks = (Lst<TaskType>)info.GetValue(nameof(CleanupTasks), typeof(Lst<TaskType>));
            Reports = (Lst<ReportType>)info.GetValue(nameof(Reports), typeof(Lst<ReportType>));
        }

        /// <summary>
        ///     Gets the set of checks supplied by the <see cref="FeaturePack" />
        /// </summary>
        public Lst<CheckType> Checks { get; }

        /// <summary>
        ///     Gets the set of tasks supplied by the <see cref="FeaturePack" />.
        /// </summary>
        public Lst<TaskType> CleanupTasks { get; }

        /// <summary>
        ///     Gets the set of reports supplied by the <see cref="FeaturePack" />.
        /// </summary>
        public Lst<ReportType> Reports { get; }

        /// <summary>
        ///     <inheritdoc cref="Features(Lst{CheckType}, Lst{TaskType}, Lst{ReportType})" path="*[not(self::param[contains(@name,'Lst')])]" />
        /// </summary>       
        public static Features Create(System.Collections.Generic.IEnumerable<CheckType> Checks, 
            System.Collections.Generic.IEnumerable<TaskType> CleanupTasks, 
            System.Collections.Generic.IEnumerable<ReportType> Reports) =>
                new Features(
                    Checks.Freeze(),
                    CleanupTasks.Freeze(),
                    Reports.Freeze());

        /// <summary>
        /// Identity element for the fold in Merge(Seq&lt;Features&gt;). Merging any set into Empty
        /// gives back that set's items.
        /// </summary>
        public static readonly Features Empty = Features.New(Lst<CheckType>.Empty, Lst<TaskType>.Empty, Lst<ReportType>.Empty);

        /// <summary>
        ///     <inheritdoc cref="Features(Lst{CheckType}, Lst{TaskType}, Lst{ReportType})"/>
        /// </summary>       
        public static Features New(
                        Lst<CheckType> Checks,
                        Lst<TaskType> CleanupTasks,
                        Lst<ReportType> Reports) =>
            new Features(
                Checks,
                CleanupTasks,
                Reports);

        public void Deconstruct(out Lst<CheckType> Checks, out Lst<TaskType> CleanupTasks, out Lst<ReportType> Reports)
        {
            Checks = this.Checks;
            CleanupTasks = this.CleanupTasks;
            Reports = this.Reports;
        }

        /// <summary>
        /// The keys come from the property names, so renaming a property changes the serialized
        /// form and breaks data written before the rename.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(Checks), Checks);
            info.AddValue(nameof(CleanupTasks), CleanupTasks);
            info.AddValue(nameof(Reports), Reports);
        }

        /// <summary>
        /// Two nulls are equal. A null and an instance are never equal.
        /// </summary>
        public static bool operator ==(Features x, Features y) => ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(Features x, Features y) => !(x == y);

        /// <summary>
        /// With a null x the result is always false, because the fallback value 0 is not greater
        /// than 0.
        /// </summary>
        public static bool operator >(Features x, Features y) => !ReferenceEquals(x, y) &&
                                                                 (x?.CompareTo(y) ?? 0) > 0;

        /// <summary>
        /// A null x is less than any non-null y, matching CompareTo, where an instance ranks above
        /// null.
        /// </summary>
        public static bool operator <(Features x, Features y) => !ReferenceEquals(x, y) &&
                                                                 (x is null && y is { } || x is { } &&
                                                                     x.CompareTo(y) is var c && c < 0);

        /// <summary>
        /// A null x is only &gt;= another null, not &gt;= an instance.
        /// </summary>
        public static bool operator >=(Features x, Features y) => ReferenceEquals(x, y) ||
                                                                  x is { } && x.CompareTo(y) >= 0;

        public static bool operator <=(Features x, Features y) => ReferenceEquals(x, y) ||
                                                                  (x is null && y is { } || x is { } && x.CompareTo(y) <= 0);

        /// <summary>
        ///     Determines whether our value is equal to the given value.
        /// </summary>
        /// <param name="other">Value</param>
        /// <returns>True if both are equal.</returns>
        public bool Equals(Features other)
        {
            // Needed because this overload can be called directly with null.
            if (other.IsNull()) return false;
            // Compares the lists element by element with default equality, so the order of items
            // matters.
            if (!default(EqDefault<Lst<CheckType>>).Equals(this.Checks, other.Checks)) return false;
            if (!default(EqDefault<Lst<TaskType>>).Equals(CleanupTasks, other.CleanupTasks)) return false;
            if (!default(EqDefault<Lst<ReportType>>).Equals(this.Reports, other.Reports)) return false;
            return true;
        }

        /// <summary>
        ///     Determines whether our value is equal to the given value.
        /// </summary>
        /// <param name="other">Object</param>
        /// <returns>True if both are equal.</returns>
        public override bool Equals(object other)
            => other is Features o && Equals(o);

        /// <summary>
        ///     Compares our value to the given value.
        /// </summary>
        /// <param name="other">Object to compare to.</param>
        /// <returns>Less than zero if this value is less than the other,
        /// zero if equal and greater than zero if this value is greater than the
        /// other.</returns>
        public int CompareTo(object other) => other is Features o ? CompareTo(o) : 1;

        /// <summary>
        ///     Compares our value to the given value.
        /// </summary>
        /// <param name="other">Value to compare to.</param>
        /// <returns>Less than zero if this value is less than the other,
        /// zero if equal and greater than zero if this value is greater than the
        /// other.</returns>
        public int CompareTo(Features other)
        {
            // A null other sorts below any instance, so this instance always compares greater than
            // it.
            if (other.IsNull()) return 1;
            var cmp = 0;
            // Checks decide first, then cleanup tasks, then reports. Changing this order changes
            // how sorted collections come out.
            cmp = default(OrdDefault<Lst<CheckType>>).Compare(this.Checks, other.Checks);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<Lst<TaskType>>).Compare(CleanupTasks, other.CleanupTasks);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<Lst<ReportType>>).Compare(this.Reports, other.Reports);
            if (cmp != 0) return cmp;
            return 0;
        }

        /// <summary>
        ///     Gets the hashcode for this value.
        /// </summary>
        /// <returns>Hashcode for this value..</returns>
        public override int GetHashCode()
        {
            // FNV-1a style mixing: the offset basis as a signed int, then XOR with each list's
            // hash and multiply by the FNV prime. Overflow wraps around, since the default context
            // is unchecked.
            var hash = -2128831035;
            hash = (default(HashableDefault<Lst<CheckType>>).GetHashCode(this.Checks) ^ hash) * 16777619;
            hash = (default(HashableDefault<Lst<TaskType>>).GetHashCode(CleanupTasks) ^ hash) * 16777619;
            hash = (default(HashableDefault<Lst<ReportType>>).GetHashCode(this.Reports) ^ hash) * 16777619;
            return hash;
        }

        /// <summary>
        ///     Returns the string representation of this value
        /// </summary>
        /// <returns>String representation</returns>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder("Features(");
            // Lst is a struct, so these null checks show "null" only where IsNull treats a default
            // value that way.
            sb.Append(this.Checks.IsNull() ? "null" : string.Format("{0}", this.Checks));
            sb.Append(", ");
            sb.Append(CleanupTasks.IsNull() ? "null" : string.Format("{0}", CleanupTasks));
            sb.Append(", ");
            sb.Append(this.Reports.IsNull() ? "null" : string.Format("{0}", this.Reports));
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// A null argument keeps the current list. An empty list must be passed explicitly to clear
        /// one.
        /// </summary>
        public Features With(Lst<CheckType>? Checks = default, Lst<TaskType>? CleanupTasks = default, Lst<ReportType>? Reports = default) =>
            new Features(
                Checks ?? this.Checks,
                CleanupTasks ?? this.CleanupTasks,
                Reports ?? this.Reports);

        /// <summary>
        /// Lens setters go through With, so every update builds a new Features and never changes
        /// the existing one.
        /// </summary>
        public static LanguageExt.Lens<Features, Lst<CheckType>> checks =>
            LanguageExt.Lens<Features, Lst<CheckType>>.New(a => a.Checks, b => a => a.With(Checks: b));

        public static LanguageExt.Lens<Features, Lst<TaskType>> cleanupTasks =>
            LanguageExt.Lens<Features, Lst<TaskType>>.New(a => a.CleanupTasks, b => a => a.With(CleanupTasks: b));

        public static LanguageExt.Lens<Features, Lst<ReportType>> reports =>
            LanguageExt.Lens<Features, Lst<ReportType>>.New(a => a.Reports, b => a => a.With(Reports: b));

        /// <summary>
        /// Hashes the three lists in a fixed order. Reordering the entries changes the checksum.
        /// </summary>
        public static int GetChecksumHash(Features value) =>
            Helpers.ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[]
            {
                (Helpers.ChecksumHashHelper.HashCalculator<Lst<CheckType>>.Hash, value.Checks),
                (Helpers.ChecksumHashHelper.HashCalculator<Lst<TaskType>>.Hash, value.CleanupTasks),
                (Helpers.ChecksumHashHelper.HashCalculator<Lst<ReportType>>.Hash, value.Reports)
            });
    }

    /// <summary>
    ///     Handling for <see cref="Features" /> collections.
    /// </summary>
    public static class FeaturesExtensions
    {
        /// <summary>
        ///     Merge new features with our existing feature sets.
        /// </summary>
        /// <param name="original">Original feature set.</param>
        /// <param name="additional">New feature set.</param>
        /// <returns>Result of the merge.</returns>
        public static Features Merge(this Features original, Features additional) =>
            Features.New(
                Merge((a, b) => a.Id == b.Id, original.Checks, additional.Checks),
                Merge((a, b) => a.Id == b.Id, original.CleanupTasks, additional.CleanupTasks),
                Merge((a, b) => a.Id == b.Id, original.Reports, additional.Reports));

        /// <summary>
        ///     Merge new features with our existing feature sets.
        /// </summary>
        /// <param name="features">Feature sets to merge.</param>
        /// <returns>Result of the merge.</returns>
        public static Features Merge(Seq<Features> features) =>
            features.Fold(Features.Empty, Merge);

        /// <summary>
        /// Folds one original item into the running pair: if an item in allItems matches, that
        /// replacement goes into suppliedItems in the original item's place and is taken out of
        /// allItems, so it is not added again at the end; otherwise the original item is kept. Find
        /// takes the first match, so when additional holds several items with the same id, each
        /// original item uses up only one of them.
        /// </summary>
        private static (Seq<T> suppliedItems, Lst<T> allItems) Merge<T>(Func<T, T, bool> matcher, (Seq<T> suppliedItems, Lst<T> allItems) items, T toMerge) =>
            items.allItems.Find(mergeable => matcher(mergeable, toMerge))
                .Match(
                    mergeable => (items.suppliedItems.Add(mergeable), items.allItems.Remove(mergeable)),
                    () => (items.suppliedItems.Add(toMerge), items.allItems)
                );

        /// <summary>
        /// Keeps the original order, with matched items replaced by the additional version, then
        /// appends the additional items that matched nothing. Example: original [A1, B1] and
        /// additional [B2, C2] give [A1, B2, C2].
        /// </summary>
        private static Lst<T> Merge<T>(Func<T, T, bool> matcher, Lst<T> original, Lst<T> additional)
            => original.Fold((Seq<T>.Empty, additional), (current, item) => Merge(matcher, current, item))
                .Apply(current => current.Item1.Concat(current.Item2))
                .Freeze();
    }
}
