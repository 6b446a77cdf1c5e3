/*
 * Holds the title, message, action, yes/no texts and an optional image for a message dialog as one
 * immutable value. Instances come from the constructor, New or With and never change afterwards.
 * With and the six lenses produce modified copies instead. Equality, ordering and hashing all walk
 * the fields in the same order, Title through NoText. GetObjectData and the private constructor
 * read and write the same nameof keys.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Text;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.UI.Winforms.ViewModels
{
    [Serializable]
    public sealed class MessageWithImageFormViewModel : IEquatable<MessageWithImageFormViewModel>, IComparable<MessageWithImageFormViewModel>, System.IComparable
    {
        /// <summary>
        /// Stores each argument exactly as given, with no checks, so null fields are kept; only
        /// With treats null as "keep the current value".
        /// </summary>
        public MessageWithImageFormViewModel(string Title, Option<Bitmap> StyleImage, string Message, string Action, string YesText, string NoText)
        {
            this.Title = Title;
            this.StyleImage = StyleImage;
            this.Message = Message;
            this.Action = Action;
            this.YesText = YesText;
            this.NoText = NoText;
        }

        /// <summary>
        /// Reads each property back under the key GetObjectData wrote for it, so the two methods
        /// must keep the same key names or a stored value fails to load.
        /// </summary>
        private MessageWithImageFormViewModel(SerializationInfo e, StreamingContext f)
        {
            Title = (string)e.GetValue(nameof(Title), typeof(string));
            StyleImage = (Option<Bitmap>)e.GetValue(nameof(StyleImage), typeof(Option<Bitmap>));
            Message = (string)e.GetValue(nameof(Message), typeof(string));
            Action = (string)e.GetValue(nameof(Action), typeof(string));
            YesText = (string)e.GetValue(nameof(YesText), typeof(string));
            NoText = (string)e.GetValue(nameof(NoText), typeof(string));
        }


        /// <summary>
        /// Shared default instance: Title, YesText and NoText hold the literal property names
        /// "Title", "YesText" and "NoText" rather than empty text, Message and Action are empty,
        /// and StyleImage is None.
        /// </summary>
        public static readonly MessageWithImageFormViewModel Empty = new MessageWithImageFormViewModel(
            nameof(Title),
            default(Option<Bitmap>),
            string.Empty,
            string.Empty,
            nameof(YesText),
            nameof(NoText));

        public string Title { get; }
        public Option<Bitmap> StyleImage { get; }
        public string Message { get; }
        public string Action { get; }
        public string YesText { get; }
        public string NoText { get; }

        public static MessageWithImageFormViewModel New(string Title, Option<Bitmap> StyleImage, string Message, string Action, string YesText, string NoText) =>
            new MessageWithImageFormViewModel(Title, StyleImage, Message, Action, YesText, NoText);

        /// <summary>
        /// Lets callers write var (title, image, message, action, yes, no) = model; the out
        /// parameters follow the constructor's order.
        /// </summary>
        public void Deconstruct(out string Title, out Option<Bitmap> StyleImage, out string Message, out string Action, out string YesText, out string NoText)
        {
            Title = this.Title;
            StyleImage = this.StyleImage;
            Message = this.Message;
            Action = this.Action;
            YesText = this.YesText;
            NoText = this.NoText;
        }

        /// <summary>
        /// Writes every property under its own name so the private constructor can rebuild the
        /// instance from the same keys.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(Title), this.Title);
            info.AddValue(nameof(StyleImage), this.StyleImage);
            info.AddValue(nameof(Message), this.Message);
            info.AddValue(nameof(Action), this.Action);
            info.AddValue(nameof(YesText), this.YesText);
            info.AddValue(nameof(NoText), this.NoText);
        }

        /// <summary>
        /// Two nulls are equal through ReferenceEquals; a null left side against a non-null right
        /// side yields false through ?? false; otherwise Equals decides, and it rejects a null
        /// argument.
        /// </summary>
        public static bool operator ==(MessageWithImageFormViewModel x, MessageWithImageFormViewModel y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(MessageWithImageFormViewModel x, MessageWithImageFormViewModel y) =>
            ! (x == y);

        /// <summary>
        /// A null x is never greater; a non-null x against a null y is greater because CompareTo
        /// returns 1 for null.
        /// </summary>
        public static bool operator >(MessageWithImageFormViewModel x, MessageWithImageFormViewModel y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Mirrors &gt;: a null x is less than any non-null y, and CompareTo is reached only when x
        /// is non-null, so no null call can occur.
        /// </summary>
        public static bool operator <(MessageWithImageFormViewModel x, MessageWithImageFormViewModel y) =>
            !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);

        /// <summary>
        /// The same instance or two nulls count as greater-or-equal; a null x against a non-null y
        /// is false.
        /// </summary>
        public static bool operator >=(MessageWithImageFormViewModel x, MessageWithImageFormViewModel y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !(x.CompareTo(y) < 0));

        /// <summary>
        /// A null x is less-or-equal to anything; a non-null x defers to CompareTo, which treats a
        /// null y as smaller.
        /// </summary>
        public static bool operator <=(MessageWithImageFormViewModel x, MessageWithImageFormViewModel y) =>
            ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || !(x.CompareTo(y) > 0));

        /// <summary>
        /// Compares the fields in declaration order and returns false at the first difference; the
        /// Option field goes through the same default equality as the strings.
        /// </summary>
        public bool Equals(MessageWithImageFormViewModel other)
        {
            if (isnull(other)) return false;
            if (!default(EqDefault<string>).Equals(Title, other.Title)) return false;
            if (!default(EqDefault<Option<Bitmap>>).Equals(StyleImage, other.StyleImage)) return false;
            if (!default(EqDefault<string>).Equals(Message, other.Message)) return false;
            if (!default(EqDefault<string>).Equals(Action, other.Action)) return false;
            if (!default(EqDefault<string>).Equals(YesText, other.YesText)) return false;
            if (!default(EqDefault<string>).Equals(NoText, other.NoText)) return false;
            return true;
        }

        public override bool Equals(object obj) =>
            obj is MessageWithImageFormViewModel x && Equals(x);

        /// <summary>
        /// Anything not of this type, null included, sorts before this instance because the result
        /// is 1.
        /// </summary>
        public int CompareTo(object obj) =>
            obj is MessageWithImageFormViewModel x
                ? CompareTo(x)
                : 1;

        /// <summary>
        /// Lexicographic: Title decides first and each later field only breaks ties. For example,
        /// titles "A" and "B" give a negative result whatever the messages say. A null other
        /// returns 1, so every instance sorts after null.
        /// </summary>
        public int CompareTo(MessageWithImageFormViewModel other)
        {
            if (isnull(other)) return 1;
            int x = 0;
            x = default(OrdDefault<string>).Compare(Title, other.Title);
            if (x != 0) return x;
            x = default(OrdDefault<Option<Bitmap>>).Compare(StyleImage, other.StyleImage);
            if (x != 0) return x;
            x = default(OrdDefault<string>).Compare(Message, other.Message);
            if (x != 0) return x;
            x = default(OrdDefault<string>).Compare(Action, other.Action);
            if (x != 0) return x;
            x = default(OrdDefault<string>).Compare(YesText, other.YesText);
            if (x != 0) return x;
            x = default(OrdDefault<string>).Compare(NoText, other.NoText);
            if (x != 0) return x;
            return 0;
        }

        /// <summary>
        /// Folds each field's hash into the running value by XOR and then multiply, in the same
        /// field order that Equals uses.
        /// </summary>
        public override int GetHashCode()
        {
            // The seed is above int.MaxValue, so the cast has to be unchecked to compile, and the
            // result is a negative int.
            int hash = unchecked((int)2166136261);
            // The multiplications overflow routinely, and unchecked makes them wrap even when the
            // project is built with overflow checking.
            unchecked
            {
                hash = (hash ^ default(HashableDefault<string>).GetHashCode(Title)) * 16777619;
                hash = (hash ^ default(HashableDefault<Option<Bitmap>>).GetHashCode(StyleImage)) * 16777619;
                hash = (hash ^ default(HashableDefault<string>).GetHashCode(Message)) * 16777619;
                hash = (hash ^ default(HashableDefault<string>).GetHashCode(Action)) * 16777619;
                hash = (hash ^ default(HashableDefault<string>).GetHashCode(YesText)) * 16777619;
                hash = (hash ^ default(HashableDefault<string>).GetHashCode(NoText)) * 16777619;
            }
            return hash;
        }

        /// <summary>
        /// Renders the fields as a parenthesised, comma-separated list in declaration order,
        /// printing null for a null string and a leading quote mark before each non-null string.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder("(");
            sb.Append(isnull(Title)
                ? "null"
                : "\"" + Title);
            sb.Append(", ");
            sb.Append(isnull(StyleImage)
                ? "null"
                : string.Format("{0}", StyleImage));
            sb.Append(", ");
            sb.Append(isnull(Message)
                ? "null"
                : "\"" + Message);
            sb.Append(", ");
            sb.Append(isnull(Action)
                ? "null"
                : "\"" + Action);
            sb.Append(", ");
            sb.Append(isnull(YesText)
                ? "null"
                : "\"" + YesText);
            sb.Append(", ");
            sb.Append(isnull(NoText)
                ? "null"
                : "\"" + NoText);
            sb.Append(")");
            return sb.ToString();
        }
                
        /// <summary>
        /// Any argument left at null keeps the current value, so With cannot set a field to null.
        /// StyleImage is a nullable Option so that omitting it can be told apart from passing None.
        /// For example, m.With(Message: "Hi") copies every other field from m.
        /// </summary>
        public MessageWithImageFormViewModel With(
            string Title = null,
            Option<Bitmap>? StyleImage = null,
            string Message = null,
            string Action = null,
            string YesText = null,
            string NoText = null) =>
            new MessageWithImageFormViewModel(
                Title ?? this.Title,
                StyleImage ?? this.StyleImage,
                Message ?? this.Message,
                Action ?? this.Action,
                YesText ?? this.YesText,
                NoText ?? this.NoText);

        /// <summary>
        /// Each lens property returns the one shared lens stored in LensHolder rather than building
        /// a new lens on every call.
        /// </summary>
        public static Lens<MessageWithImageFormViewModel, string> title =>
            LensHolder.TitleLens;

        public static Lens<MessageWithImageFormViewModel, Option<Bitmap>> styleImage =>
            LensHolder.StyleImageLens;

        public static Lens<MessageWithImageFormViewModel, string> message =>
            LensHolder.MessageLens;

        public static Lens<MessageWithImageFormViewModel, string> action =>
            LensHolder.ActionLens;

        public static Lens<MessageWithImageFormViewModel, string> yesText =>
            LensHolder.YesTextLens;

        public static Lens<MessageWithImageFormViewModel, string> noText =>
            LensHolder.NoTextLens;

        /// <summary>
        /// Each lens pairs a getter with a setter that takes the new value, then the model, and
        /// returns a copy through With. Because With ignores null, setting a string lens to null
        /// returns an equal copy.
        /// </summary>
        private static class LensHolder
        {
            public static readonly Lens<MessageWithImageFormViewModel, string> TitleLens =
                Lens<MessageWithImageFormViewModel, string>.New(
                    e => e.Title,
                    e => m => m.With(Title: e));

            public static readonly Lens<MessageWithImageFormViewModel, Option<Bitmap>> StyleImageLens =
                Lens<MessageWithImageFormViewModel, Option<Bitmap>>.New(
                    e => e.StyleImage,
                    e => m => m.With(StyleImage : e));

            public static readonly Lens<MessageWithImageFormViewModel, string> MessageLens =
                Lens<MessageWithImageFormViewModel, string>.New(
                    e => e.Message,
                    e => m => m.With(Message: e));

            public static readonly Lens<MessageWithImageFormViewModel, string> ActionLens =
                Lens<MessageWithImageFormViewModel, string>.New(
                    e => e.Action,
                    e => m => m.With(Action: e));

            public static readonly Lens<MessageWithImageFormViewModel, string> YesTextLens =
                Lens<MessageWithImageFormViewModel, string>.New(
                    e => e.YesText,
                    e => m => m.With(YesText: e));

            public static readonly Lens<MessageWithImageFormViewModel, string> NoTextLens =
                Lens<MessageWithImageFormViewModel, string>.New(
                    e => e.NoText,
                    e => m => m.With(NoText: e));
        }
    }
}
