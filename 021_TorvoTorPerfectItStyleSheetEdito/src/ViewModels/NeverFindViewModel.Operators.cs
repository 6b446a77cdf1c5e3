/*
 * Gives the view model value semantics: instances are compared, ordered and hashed by their six
 * properties rather than by reference. Equals, CompareTo and GetHashCode each walk the properties
 * in the same declaration order using LanguageExt's default Eq, Ord and Hashable instances, and
 * the operators are built on Equals and CompareTo. Null is handled in the operators themselves and
 * sorts below any instance.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;
using System;
using System.Runtime.CompilerServices;
using LanguageExt;
using static LanguageExt.Prelude;
using LanguageExt.ClassInstances;

namespace TorvoTor.PerfectIt.StyleSheetEditor.ViewModels
{
    public sealed partial class NeverFindViewModel: IEquatable<NeverFindViewModel>, IComparable, IComparable<NeverFindViewModel>
    {
        static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(NeverFindViewModel));

        /// <summary>
        /// Both null or the same reference gives true; a null x with a non-null y makes
        /// x?.Equals(y) null, and null == true is false, so Equals is never called on null.
        /// </summary>
        public static bool operator==(NeverFindViewModel x, NeverFindViewModel y) => 
            (ReferenceEquals(x, y) || x?.Equals(y) == true);

        
        public static bool operator!=(NeverFindViewModel x, NeverFindViewModel y) =>
            !(x == y);

        /// <summary>
        /// A null x is never greater, matching CompareTo, which ranks any instance above null.
        /// </summary>
        public static bool operator>(NeverFindViewModel x, NeverFindViewModel y) => 
            !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Null sorts lowest: with x null and y an instance the result is true, while with both
        /// null ReferenceEquals makes it false.
        /// </summary>
        public static bool operator<(NeverFindViewModel x, NeverFindViewModel y) =>
            !ReferenceEquals(x, y) &&
            (x is null || x.CompareTo(y) < 0);
        
        public static bool operator>=(NeverFindViewModel x, NeverFindViewModel y) =>
            ReferenceEquals(x, y) ||
            (!(x is null) && x.CompareTo(y) >= 0);

        public static bool operator<=(NeverFindViewModel x, NeverFindViewModel y) =>
            ReferenceEquals(x, y) ||
            x is null ||
            x.CompareTo(y) <= 0;

        /// <summary>
        /// True only when all six properties match, checked in declaration order and stopping at
        /// the first difference; a null other gives false.
        /// </summary>
        public bool Equals(NeverFindViewModel other) =>
            !LanguageExt.Prelude.isnull(other) &&
            default(EqDefault<Lst<(CheckId CheckId, object Parameters)>>).Equals(ChecksDropdownList, other.ChecksDropdownList) &&
            default(EqDefault<Option<(CheckId CheckId, object Parameters)>>).Equals(ChecksSelectedItem, other.ChecksSelectedItem) &&
            default(EqDefault<string>).Equals(NeverFindText, other.NeverFindText) &&
            default(EqDefault<bool>).Equals(IsAddButtonEnabled, other.IsAddButtonEnabled) &&
            default(EqDefault<bool>).Equals(IsDeleteButtonEnabled, other.IsDeleteButtonEnabled) &&
            default(EqDefault<Lst<StyleChoiceItemModel>>).Equals(Rules, other.Rules);

        public override bool Equals(object obj) =>
            obj is NeverFindViewModel y
                ? this.Equals(y)
                : false;
        
        /// <summary>
        /// Anything that is not a NeverFindViewModel, including null, ranks below this instance.
        /// </summary>
        public int CompareTo(object obj) =>
            obj is NeverFindViewModel y
                ? this.CompareTo(y)
                : 1;

        /// <summary>
        /// Returns the first nonzero field comparison in declaration order, so ChecksDropdownList
        /// decides the order first and Rules matters only when all earlier fields tie.
        /// </summary>
        public int CompareTo(NeverFindViewModel other)   
        {
            if (LanguageExt.Prelude.isnull(other))
            {
                return 1;
            }

            int temp = 0;
            temp = default(OrdDefault<Lst<(CheckId CheckId, object Parameters)>>).Compare(ChecksDropdownList, other.ChecksDropdownList);
            if(temp != 0) return temp;
            temp = default(OrdDefault<Option<(CheckId CheckId, object Parameters)>>).Compare(ChecksSelectedItem, other.ChecksSelectedItem);
            if(temp != 0) return temp;
            temp = default(OrdDefault<string>).Compare(NeverFindText, other.NeverFindText);
            if(temp != 0) return temp;
            temp = default(OrdDefault<bool>).Compare(IsAddButtonEnabled, other.IsAddButtonEnabled);
            if(temp != 0) return temp;
            temp = default(OrdDefault<bool>).Compare(IsDeleteButtonEnabled, other.IsDeleteButtonEnabled);
            if(temp != 0) return temp;
            temp = default(OrdDefault<Lst<StyleChoiceItemModel>>).Compare(Rules, other.Rules);
            if(temp != 0) return temp;
            return 0;
        }

        /// <summary>
        /// Mixes fields FNV-1a style: start from the FNV offset basis, XOR in each field hash, then
        /// multiply by the FNV prime; unchecked lets the multiply wrap instead of throwing, and
        /// equal instances hash alike because the same fields feed Equals.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = (int)2166136261;
                hash = (default(HashableDefault<Lst<(CheckId CheckId, object Parameters)>>).GetHashCode(ChecksDropdownList) ^ hash) * 16777619;
                hash = (default(HashableDefault<Option<(CheckId CheckId, object Parameters)>>).GetHashCode(ChecksSelectedItem) ^ hash) * 16777619;
                hash = (default(HashableDefault<string>).GetHashCode(NeverFindText) ^ hash) * 16777619;
                hash = (default(HashableDefault<bool>).GetHashCode(IsAddButtonEnabled) ^ hash) * 16777619;
                hash = (default(HashableDefault<bool>).GetHashCode(IsDeleteButtonEnabled) ^ hash) * 16777619;
                hash = (default(HashableDefault<Lst<StyleChoiceItemModel>>).GetHashCode(Rules) ^ hash) * 16777619;
                return hash;
            }
        }
    }
}
