/*
 * Models a closed set of three outcomes for a custom style: no change, an existing custom style,
 * or a new custom style, each carrying a StyleDefinition. The abstract base defines equality,
 * ordering and a typed Match, and the subclasses supply them. CustomStyleReturnStateCon builds
 * each case, returned as the base type. The extension methods read or swap the carried style by
 * testing the runtime case, and run per-case actions.
 */
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using System;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.DataTypes
{
    [Serializable]
    public abstract class CustomStyleReturnState : IEquatable<CustomStyleReturnState>, IComparable<CustomStyleReturnState>, IComparable
    {
        public abstract CustomStyleReturnState NoStyleChange(StyleDefinition style);
        public abstract CustomStyleReturnState ExistingCustomStyle(StyleDefinition style);
        public abstract CustomStyleReturnState NewCustomStyle(StyleDefinition style);
        public abstract Int32 Tag { get; }
        /// <summary>
        /// Any object that is not a CustomStyleReturnState, including null, is unequal; otherwise
        /// the typed Equals of the concrete case decides.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            CustomStyleReturnState rightOpBase = obj as CustomStyleReturnState;
            return (object)rightOpBase != null ? Equals(rightOpBase) : false;
        }
        public override Int32 GetHashCode() => throw new NotSupportedException();
        /// <summary>
        /// The casts to object compare references, so two nulls are equal and a null left side
        /// yields false without calling Equals.
        /// </summary>
        public static Boolean operator ==(CustomStyleReturnState x, CustomStyleReturnState y) => (x == (object)y) || ((object)x != null && x.Equals(y));
        public static Boolean operator !=(CustomStyleReturnState x, CustomStyleReturnState y) => !(x == y);
        public abstract Int32 CompareTo(Object obj);
        public abstract Int32 CompareTo(CustomStyleReturnState other);
        public static Boolean operator >(CustomStyleReturnState x, CustomStyleReturnState y) => (x != (object)y) && ((object)x != null) && (x.CompareTo(y) > 0);
        /// <summary>
        /// A null left side is less than any non-null right side, and &gt; never holds for a null
        /// left side, so null sorts first.
        /// </summary>
        public static Boolean operator <(CustomStyleReturnState x, CustomStyleReturnState y) => (x != (object)y) && (((object)x == null) || (x.CompareTo(y) < 0));
        public static Boolean operator >=(CustomStyleReturnState x, CustomStyleReturnState y) => (x == (object)y) || ((object)x != null) && (x.CompareTo(y) >= 0);
        public static Boolean operator <=(CustomStyleReturnState x, CustomStyleReturnState y) => (x == (object)y) || ((object)x == null) || (x.CompareTo(y) <= 0);
        public abstract Boolean Equals(CustomStyleReturnState other);
        public abstract RETURN Match<RETURN>(Func<NoStyleChange, RETURN> NoStyleChange, Func<ExistingCustomStyle, RETURN> ExistingCustomStyle, Func<NewCustomStyle, RETURN> NewCustomStyle);
    }
    public static class CustomStyleReturnStateCon
    {
        public static CustomStyleReturnState NoStyleChange(StyleDefinition style) => new NoStyleChange(style);
        public static CustomStyleReturnState ExistingCustomStyle(StyleDefinition style) => new ExistingCustomStyle(style);
        public static CustomStyleReturnState NewCustomStyle(StyleDefinition style) => new NewCustomStyle(style);
    }
    public static class CustomStyleReturnStateExtensions
    {
        public static StyleDefinition GetStyle(this CustomStyleReturnState union)
        {
            // Cases are tested in the order new, existing, no change; any other runtime type
            // throws ArgumentException.
            return union is NewCustomStyle customStyle ? customStyle.Style :
                union is ExistingCustomStyle style ? style.Style :
                union is NoStyleChange style1 ? style1.Style :
                throw new ArgumentException("union", "Union not recognized for type '" + union.GetType().Name);
        }
        public static StyleId GetStyleId(this CustomStyleReturnState union) => union.GetStyle().Id;
        /// <summary>
        /// Keeps the case and replaces only the style, e.g. an ExistingCustomStyle given
        /// styleUpdate becomes a new ExistingCustomStyle holding styleUpdate.
        /// </summary>
        public static CustomStyleReturnState RefreshStyle(this CustomStyleReturnState union, StyleDefinition styleUpdate) =>
            union is NewCustomStyle ? CustomStyleReturnStateCon.NewCustomStyle(styleUpdate) :
            union is ExistingCustomStyle ? CustomStyleReturnStateCon.ExistingCustomStyle(styleUpdate) :
            union is NoStyleChange ? CustomStyleReturnStateCon.NoStyleChange(styleUpdate) :
            throw new ArgumentException("union", "Union not recognized for type '" + union.GetType().Name);
        /// <summary>
        /// A null action for the matched case does nothing, and defaultAction runs only when no
        /// case matches, including a null union. The result is always Unit.
        /// </summary>
        public static Unit Match(
            this CustomStyleReturnState union,
            Action NoStyleChange = null,
            Action ExistingCustomStyle = null,
            Action NewCustomStyle = null,
            Action defaultAction = null) =>
            union is NewCustomStyle ? fun(() => NewCustomStyle?.Invoke())() :
            union is ExistingCustomStyle ? fun(() => ExistingCustomStyle?.Invoke())() :
            union is NoStyleChange ? fun(() => NoStyleChange?.Invoke())() :
            fun(() => defaultAction?.Invoke())();
    }
}
