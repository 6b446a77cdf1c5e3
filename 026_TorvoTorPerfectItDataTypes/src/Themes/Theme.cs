/*
 * Defines an immutable set of twenty named colours with value semantics: two themes are equal,
 * ordered and hashed by comparing their colours pairwise in one fixed order. Equality, ordering
 * and hashing all walk the array built by Colours, so that array's order is also the order of
 * comparison. A theme never changes after construction: With builds a new theme and treats a null
 * argument as keeping the current colour. Each static lens pairs a field getter with a With call,
 * so one colour can be read or replaced functionally. A pair of serialization members writes and
 * reads each colour under its own key, and ToString renders every field from a per-field template.
 */
namespace TorvoTor.PerfectIt.DataTypes.Themes
{
    using LanguageExt;
    using LanguageExt.ClassInstances;
    using System;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>
    /// Contains the colour values that describe a theme.
    /// </summary>
    [Serializable]
    [NoChecksumHash]
    public sealed class Theme : IEquatable<Theme>, IComparable<Theme>, IComparable
    {
        /// <summary>
        /// The colours are readonly fields assigned only in the constructors, so new values always
        /// come from With or the lenses. A field added here must also be added to both
        /// constructors, New, Deconstruct, GetObjectData, Colours, ToString, With and the lens set.
        /// Otherwise it is silently left out of equality, hashing, serialization or copying.
        /// </summary>
        public readonly Color Background;
        public readonly Color Surface;
        public readonly Color Text;
        public readonly Color TextDisabled;
        public readonly Color Primary;
        public readonly Color PrimaryLight;
        public readonly Color PrimaryDark;
        public readonly Color PrimaryContrastText;
        public readonly Color Secondary;
        public readonly Color SecondaryLight;
        public readonly Color SecondaryDark;
        public readonly Color SecondaryContrastText;
        public readonly Color Error;
        public readonly Color ErrorLight;
        public readonly Color ErrorDark;
        public readonly Color ErrorContrastText;
        public readonly Color Success;
        public readonly Color SuccessLight;
        public readonly Color SuccessDark;
        public readonly Color SuccessContrastText;

        /// <summary>
        /// Creates a theme.
        /// </summary>
        public Theme(
            Color Background,
            Color Surface,
            Color Text,
            Color TextDisabled,
            Color Primary,
            Color PrimaryLight,
            Color PrimaryDark,
            Color PrimaryContrastText,
            Color Secondary,
            Color SecondaryLight,
            Color SecondaryDark,
            Color SecondaryContrastText,
            Color Error,
            Color ErrorLight,
            Color ErrorDark,
            Color ErrorContrastText,
            Color Success,
            Color SuccessLight,
            Color SuccessDark,
            Color SuccessContrastText)
        {
            // Arguments are stored as passed, with no null check, so a theme may hold null
            // colours. Those nulls then reach the Colours array that equality, ordering and
            // hashing compare.
            this.Background = Background;
            this.Surface = Surface;
            this.Text = Text;
            this.TextDisabled = TextDisabled;
            this.Primary = Primary;
            this.PrimaryLight = PrimaryLight;
            this.PrimaryDark = PrimaryDark;
            this.PrimaryContrastText = PrimaryContrastText;
            this.Secondary = Secondary;
            this.SecondaryLight = SecondaryLight;
            this.SecondaryDark = SecondaryDark;
            this.SecondaryContrastText = SecondaryContrastText;
            this.Error = Error;
            this.ErrorLight = ErrorLight;
            this.ErrorDark = ErrorDark;
            this.ErrorContrastText = ErrorContrastText;
            this.Success = Success;
            this.SuccessLight = SuccessLight;
            this.SuccessDark = SuccessDark;
            this.SuccessContrastText = SuccessContrastText;
        }

        /// <summary>
        /// Restores a theme from serialized data.
        /// </summary>
        private Theme(SerializationInfo info, StreamingContext context)
        {
            // Each key must match the one written by GetObjectData. SerializationInfo.GetValue
            // throws when a key is missing, so renaming a key on only one side breaks reading data
            // written by the other.
            Background = (Color)info.GetValue("<Background>", typeof(Color));
            Surface = (Color)info.GetValue("<Surface>", typeof(Color));
            Text = (Color)info.GetValue("<Text>", typeof(Color));
            TextDisabled = (Color)info.GetValue("<TextDisabled>", typeof(Color));
            Primary = (Color)info.GetValue("<Primary>", typeof(Color));
            PrimaryLight = (Color)info.GetValue("<PrimaryLight>", typeof(Color));
            PrimaryDark = (Color)info.GetValue("<PrimaryDark>", typeof(Color));
            PrimaryContrastText = (Color)info.GetValue("<PrimaryContrastText>", typeof(Color));
            Secondary = (Color)info.GetValue("<Secondary>", typeof(Color));
            SecondaryLight = (Color)info.GetValue("<SecondaryLight>", typeof(Color));
            SecondaryDark = (Color)info.GetValue("<SecondaryDark>", typeof(Color));
            SecondaryContrastText = (Color)info.GetValue("<SecondaryContrastText>", typeof(Color));
            Error = (Color)info.GetValue("<Error>", typeof(Color));
            ErrorLight = (Color)info.GetValue("<ErrorLight>", typeof(Color));
            ErrorDark = (Color)info.GetValue("<ErrorDark>", typeof(Color));
            ErrorContrastText = (Color)info.GetValue("<ErrorContrastText>", typeof(Color));
            Success = (Color)info.GetValue("<Success>", typeof(Color));
            SuccessLight = (Color)info.GetValue("<SuccessLight>", typeof(Color));
            SuccessDark = (Color)info.GetValue("<SuccessDark>", typeof(Color));
            SuccessContrastText = (Color)info.GetValue("<SuccessContrastText>", typeof(Color));
        }

        /// <summary>
        /// Creates a theme.
        /// </summary>
        public static Theme New(
            Color Background,
            Color Surface,
            Color Text,
            Color TextDisabled,
            Color Primary,
            Color PrimaryLight,
            Color PrimaryDark,
            Color PrimaryContrastText,
            Color Secondary,
            Color SecondaryLight,
            Color SecondaryDark,
            Color SecondaryContrastText,
            Color Error,
            Color ErrorLight,
            Color ErrorDark,
            Color ErrorContrastText,
            Color Success,
            Color SuccessLight,
            Color SuccessDark,
            Color SuccessContrastText) =>
            new Theme(
                Background,
                Surface,
                Text,
                TextDisabled,
                Primary,
                PrimaryLight,
                PrimaryDark,
                PrimaryContrastText,
                Secondary,
                SecondaryLight,
                SecondaryDark,
                SecondaryContrastText,
                Error,
                ErrorLight,
                ErrorDark,
                ErrorContrastText,
                Success,
                SuccessLight,
                SuccessDark,
                SuccessContrastText);

        /// <summary>
        /// Deconstructs a theme.
        /// </summary>
        public void Deconstruct(
            out Color Background,
            out Color Surface,
            out Color Text,
            out Color TextDisabled,
            out Color Primary,
            out Color PrimaryLight,
            out Color PrimaryDark,
            out Color PrimaryContrastText,
            out Color Secondary,
            out Color SecondaryLight,
            out Color SecondaryDark,
            out Color SecondaryContrastText,
            out Color Error,
            out Color ErrorLight,
            out Color ErrorDark,
            out Color ErrorContrastText,
            out Color Success,
            out Color SuccessLight,
            out Color SuccessDark,
            out Color SuccessContrastText)
        {
            // The out parameters follow the constructor's order, so a positional deconstruction of
            // a theme lines up one for one with the arguments of New.
            Background = this.Background;
            Surface = this.Surface;
            Text = this.Text;
            TextDisabled = this.TextDisabled;
            Primary = this.Primary;
            PrimaryLight = this.PrimaryLight;
            PrimaryDark = this.PrimaryDark;
            PrimaryContrastText = this.PrimaryContrastText;
            Secondary = this.Secondary;
            SecondaryLight = this.SecondaryLight;
            SecondaryDark = this.SecondaryDark;
            SecondaryContrastText = this.SecondaryContrastText;
            Error = this.Error;
            ErrorLight = this.ErrorLight;
            ErrorDark = this.ErrorDark;
            ErrorContrastText = this.ErrorContrastText;
            Success = this.Success;
            SuccessLight = this.SuccessLight;
            SuccessDark = this.SuccessDark;
            SuccessContrastText = this.SuccessContrastText;
        }

        /// <summary>
        /// Gets an empty theme.
        /// </summary>
        public static readonly Theme Empty = new Theme(
            Color.Empty, Color.Empty, Color.Empty, Color.Empty, Color.Empty,
            Color.Empty, Color.Empty, Color.Empty, Color.Empty, Color.Empty,
            Color.Empty, Color.Empty, Color.Empty, Color.Empty, Color.Empty,
            Color.Empty, Color.Empty, Color.Empty, Color.Empty, Color.Empty);

        /// <summary>
        /// Writes the theme's colours to serialized data.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes the same twenty keys that the private constructor reads back, one per field.
            info.AddValue("<Background>", Background);
            info.AddValue("<Surface>", Surface);
            info.AddValue("<Text>", Text);
            info.AddValue("<TextDisabled>", TextDisabled);
            info.AddValue("<Primary>", Primary);
            info.AddValue("<PrimaryLight>", PrimaryLight);
            info.AddValue("<PrimaryDark>", PrimaryDark);
            info.AddValue("<PrimaryContrastText>", PrimaryContrastText);
            info.AddValue("<Secondary>", Secondary);
            info.AddValue("<SecondaryLight>", SecondaryLight);
            info.AddValue("<SecondaryDark>", SecondaryDark);
            info.AddValue("<SecondaryContrastText>", SecondaryContrastText);
            info.AddValue("<Error>", Error);
            info.AddValue("<ErrorLight>", ErrorLight);
            info.AddValue("<ErrorDark>", ErrorDark);
            info.AddValue("<ErrorContrastText>", ErrorContrastText);
            info.AddValue("<Success>", Success);
            info.AddValue("<SuccessLight>", SuccessLight);
            info.AddValue("<SuccessDark>", SuccessDark);
            info.AddValue("<SuccessContrastText>", SuccessContrastText);
        }

        /// <summary>
        /// ReferenceEquals makes two nulls equal. If only x is null, x?.Equals yields null and the
        /// ?? turns that into false. Otherwise Equals compares the themes colour by colour.
        /// </summary>
        public static bool operator ==(Theme x, Theme y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        /// <summary>
        /// Defined as the negation of == so the two operators can never disagree.
        /// </summary>
        public static bool operator !=(Theme x, Theme y) =>
            !(x == y);

        /// <summary>
        /// A null x is never greater. A non-null x against a null y gives true, because
        /// CompareTo(Theme) returns 1 for null: theme &gt; null is true while null &gt; theme is
        /// false.
        /// </summary>
        public static bool operator >(Theme x, Theme y) =>
            !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Null sorts first, so a null x is less than any non-null y. For a non-null x the result
        /// comes from CompareTo; when y is null that returns 1, so theme &lt; null is false.
        /// </summary>
        public static bool operator <(Theme x, Theme y) =>
            !ReferenceEquals(x, y) && ((x is null && !(y is null)) || x.CompareTo(y) < 0);

        /// <summary>
        /// Both null gives true through ReferenceEquals. A null x against a non-null y gives false.
        /// A non-null x against a null y gives true, because CompareTo returns 1 and 1 &lt; 0
        /// fails.
        /// </summary>
        public static bool operator >=(Theme x, Theme y) =>
            ReferenceEquals(x, y) || (!(x is null) && !(x.CompareTo(y) < 0));

        /// <summary>
        /// Both null gives true, and a null x against a non-null y gives true. A non-null x against
        /// a null y gives false, because CompareTo returns 1, which is greater than 0.
        /// </summary>
        public static bool operator <=(Theme x, Theme y) =>
            ReferenceEquals(x, y) || (x is null && !(y is null)) || !(x.CompareTo(y) > 0);

        /// <summary>
        /// Gets the theme's colours in declaration order.
        /// </summary>
        private Color[] Colours() => new[]
        {
            Background,
            Surface,
            Text,
            TextDisabled,
            Primary,
            PrimaryLight,
            PrimaryDark,
            PrimaryContrastText,
            Secondary,
            SecondaryLight,
            SecondaryDark,
            SecondaryContrastText,
            Error,
            ErrorLight,
            ErrorDark,
            ErrorContrastText,
            Success,
            SuccessLight,
            SuccessDark,
            SuccessContrastText
        };

        /// <summary>
        /// Two themes are equal only when each pair of colours at the same index matches under
        /// LanguageExt's default equality for Color. Colours always returns twenty entries for both
        /// themes, so the indexes line up.
        /// </summary>
        public bool Equals(Theme other)
        {
            // A null other is never equal. The == operator settles the both-null case before this
            // method is reached.
            if (Prelude.isnull(other))
            {
                return false;
            }

            // The equality instance is a stateless struct, so default already gives a usable
            // comparer; calling Equals on it would fail if it were a class.
            var eq = default(EqDefault<Color>);
            var mine = Colours();
            var theirs = other.Colours();
            // The loop stops at the first differing pair, so the cost depends on how early the
            // themes differ. A theme compared with itself through this method still walks all
            // twenty colours.
            for (var i = 0; i < mine.Length; i++)
            {
                if (!eq.Equals(mine[i], theirs[i]))
                {
                    return false;
                }
            }

            // Reached only when all twenty pairs matched.
            return true;
        }

        /// <summary>
        /// Any argument that is not a Theme, null included, is unequal.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is Theme theme && Equals(theme);

        /// <summary>
        /// A non-Theme argument, null included, returns 1, so a theme sorts after it.
        /// </summary>
        public int CompareTo(object obj) =>
            obj is Theme theme ? CompareTo(theme) : 1;

        /// <summary>
        /// Orders themes lexicographically: the first index where the default ordering for Color
        /// gives a non-zero result decides. Background therefore outranks Surface, Surface outranks
        /// Text, and so on. Two themes with equal Background but different Surface are ordered
        /// entirely by Surface, whatever their later colours are.
        /// </summary>
        public int CompareTo(Theme other)
        {
            // Null sorts before any theme, which matches the null handling in the operators above.
            if (Prelude.isnull(other))
            {
                return 1;
            }

            // Like the equality instance, the ordering instance is a stateless struct, so default
            // is enough to call Compare on.
            var ord = default(OrdDefault<Color>);
            var mine = Colours();
            var theirs = other.Colours();
            for (var i = 0; i < mine.Length; i++)
            {
                var result = ord.Compare(mine[i], theirs[i]);
                if (result != 0)
                {
                    // The first non-zero result is returned unchanged, not reduced to -1 or 1, so
                    // callers should test only its sign.
                    return result;
                }
            }

            // Zero means every one of the twenty pairs compared as equal under the ordering
            // instance.
            return 0;
        }

        /// <summary>
        /// Folds each colour's hash into a running value in Colours order, by xor followed by
        /// multiply. Equal themes hold equal colours at equal indexes, so they get equal hashes, as
        /// GetHashCode must give whenever Equals returns true.
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets the multiplication wrap on overflow instead of throwing
            // OverflowException in a checked build.
            unchecked
            {
                var hash = -2128831035;
                var hashable = default(HashableDefault<Color>);
                foreach (var colour in Colours())
                {
                    // Each step feeds on the previous hash, so a colour's position affects the
                    // result. Swapping two different colours between fields usually changes the
                    // hash.
                    hash = (hashable.GetHashCode(colour) ^ hash) * 16777619;
                }

                return hash;
            }
        }

        /// <summary>
        /// Builds the text from a fixed prefix followed by one entry per colour, in the same order
        /// as Colours.
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder("<Theme prefix>");
            // Each tuple pairs a colour with the text used when it is null and with a format
            // string whose {0} placeholder receives the colour.
            var entries = new (Color Value, string NullText, string Format)[]
            {
                (Background, "<Background null>", "<Background {0}>"),
                (Surface, "<Surface null>", "<Surface {0}>"),
                (Text, "<Text null>", "<Text {0}>"),
                (TextDisabled, "<TextDisabled null>", "<TextDisabled {0}>"),
                (Primary, "<Primary null>", "<Primary {0}>"),
                (PrimaryLight, "<PrimaryLight null>", "<PrimaryLight {0}>"),
                (PrimaryDark, "<PrimaryDark null>", "<PrimaryDark {0}>"),
                (PrimaryContrastText, "<PrimaryContrastText null>", "<PrimaryContrastText {0}>"),
                (Secondary, "<Secondary null>", "<Secondary {0}>"),
                (SecondaryLight, "<SecondaryLight null>", "<SecondaryLight {0}>"),
                (SecondaryDark, "<SecondaryDark null>", "<SecondaryDark {0}>"),
                (SecondaryContrastText, "<SecondaryContrastText null>", "<SecondaryContrastText {0}>"),
                (Error, "<Error null>", "<Error {0}>"),
                (ErrorLight, "<ErrorLight null>", "<ErrorLight {0}>"),
                (ErrorDark, "<ErrorDark null>", "<ErrorDark {0}>"),
                (ErrorContrastText, "<ErrorContrastText null>", "<ErrorContrastText {0}>"),
                (Success, "<Success null>", "<Success {0}>"),
                (SuccessLight, "<SuccessLight null>", "<SuccessLight {0}>"),
                (SuccessDark, "<SuccessDark null>", "<SuccessDark {0}>"),
                (SuccessContrastText, "<SuccessContrastText null>", "<SuccessContrastText {0}>")
            };

            // Uses an index rather than foreach so the first entry can be told apart from the
            // rest.
            for (var i = 0; i < entries.Length; i++)
            {
                // The separator goes before every entry except the first, so twenty entries get
                // nineteen separators and none trails at the end.
                if (i > 0)
                {
                    builder.Append("<separator>");
                }

                var entry = entries[i];
                // A null colour takes the fixed null text. Otherwise string.Format puts the
                // colour's string form at {0}.
                builder.Append(Prelude.isnull(entry.Value) ? entry.NullText : string.Format(entry.Format, entry.Value));
            }

            // The closing parenthesis follows the last entry.
            builder.Append(')');
            return builder.ToString();
        }

        /// <summary>
        /// Creates a copy of the theme with the given colours replaced.
        /// </summary>
        public Theme With(
            Color Background = null,
            Color Surface = null,
            Color Text = null,
            Color TextDisabled = null,
            Color Primary = null,
            Color PrimaryLight = null,
            Color PrimaryDark = null,
            Color PrimaryContrastText = null,
            Color Secondary = null,
            Color SecondaryLight = null,
            Color SecondaryDark = null,
            Color SecondaryContrastText = null,
            Color Error = null,
            Color ErrorLight = null,
            Color ErrorDark = null,
            Color ErrorContrastText = null,
            Color Success = null,
            Color SuccessLight = null,
            Color SuccessDark = null,
            Color SuccessContrastText = null) =>
            new Theme(
                Background ?? this.Background,
                Surface ?? this.Surface,
                Text ?? this.Text,
                TextDisabled ?? this.TextDisabled,
                Primary ?? this.Primary,
                PrimaryLight ?? this.PrimaryLight,
                PrimaryDark ?? this.PrimaryDark,
                PrimaryContrastText ?? this.PrimaryContrastText,
                Secondary ?? this.Secondary,
                SecondaryLight ?? this.SecondaryLight,
                SecondaryDark ?? this.SecondaryDark,
                SecondaryContrastText ?? this.SecondaryContrastText,
                Error ?? this.Error,
                ErrorLight ?? this.ErrorLight,
                ErrorDark ?? this.ErrorDark,
                ErrorContrastText ?? this.ErrorContrastText,
                Success ?? this.Success,
                SuccessLight ?? this.SuccessLight,
                SuccessDark ?? this.SuccessDark,
                SuccessContrastText ?? this.SuccessContrastText);

        /// <summary>
        /// Each property returns the same lens instance, cached in the nested Lenses class, instead
        /// of building a new one on every access.
        /// </summary>
        public static Lens<Theme, Color> background => Lenses.Background;
        public static Lens<Theme, Color> surface => Lenses.Surface;
        public static Lens<Theme, Color> text => Lenses.Text;
        public static Lens<Theme, Color> textDisabled => Lenses.TextDisabled;
        public static Lens<Theme, Color> primary => Lenses.Primary;
        public static Lens<Theme, Color> primaryLight => Lenses.PrimaryLight;
        public static Lens<Theme, Color> primaryDark => Lenses.PrimaryDark;
        public static Lens<Theme, Color> primaryContrastText => Lenses.PrimaryContrastText;
        public static Lens<Theme, Color> secondary => Lenses.Secondary;
        public static Lens<Theme, Color> secondaryLight => Lenses.SecondaryLight;
        public static Lens<Theme, Color> secondaryDark => Lenses.SecondaryDark;
        public static Lens<Theme, Color> secondaryContrastText => Lenses.SecondaryContrastText;
        public static Lens<Theme, Color> error => Lenses.Error;
        public static Lens<Theme, Color> errorLight => Lenses.ErrorLight;
        public static Lens<Theme, Color> errorDark => Lenses.ErrorDark;
        public static Lens<Theme, Color> errorContrastText => Lenses.ErrorContrastText;
        public static Lens<Theme, Color> success => Lenses.Success;
        public static Lens<Theme, Color> successLight => Lenses.SuccessLight;
        public static Lens<Theme, Color> successDark => Lenses.SuccessDark;
        public static Lens<Theme, Color> successContrastText => Lenses.SuccessContrastText;

        /// <summary>
        /// Holds one lens per theme colour.
        /// </summary>
        private static class Lenses
        {
            /// <summary>
            /// The getter reads one field. The setter takes a new value and returns a function
            /// mapping a theme to a copy with only that field replaced. Because the setter goes
            /// through With, setting null leaves the field unchanged rather than clearing it.
            /// </summary>
            public static readonly Lens<Theme, Color> Background = Lens<Theme, Color>.New(
                theme => theme.Background,
                value => theme => theme.With(Background: value));

            /// <summary>
            /// Same pattern as Background. Every lens below differs only in the field it reads and
            /// the named argument it passes to With.
            /// </summary>
            public static readonly Lens<Theme, Color> Surface = Lens<Theme, Color>.New(
                theme => theme.Surface,
                value => theme => theme.With(Surface: value));

            public static readonly Lens<Theme, Color> Text = Lens<Theme, Color>.New(
                theme => theme.Text,
                value => theme => theme.With(Text: value));

            public static readonly Lens<Theme, Color> TextDisabled = Lens<Theme, Color>.New(
                theme => theme.TextDisabled,
                value => theme => theme.With(TextDisabled: value));

            public static readonly Lens<Theme, Color> Primary = Lens<Theme, Color>.New(
                theme => theme.Primary,
                value => theme => theme.With(Primary: value));

            public static readonly Lens<Theme, Color> PrimaryLight = Lens<Theme, Color>.New(
                theme => theme.PrimaryLight,
                value => theme => theme.With(PrimaryLight: value));

            public static readonly Lens<Theme, Color> PrimaryDark = Lens<Theme, Color>.New(
                theme => theme.PrimaryDark,
                value => theme => theme.With(PrimaryDark: value));

            public static readonly Lens<Theme, Color> PrimaryContrastText = Lens<Theme, Color>.New(
                theme => theme.PrimaryContrastText,
                value => theme => theme.With(PrimaryContrastText: value));

            public static readonly Lens<Theme, Color> Secondary = Lens<Theme, Color>.New(
                theme => theme.Secondary,
                value => theme => theme.With(Secondary: value));

            public static readonly Lens<Theme, Color> SecondaryLight = Lens<Theme, Color>.New(
                theme => theme.SecondaryLight,
                value => theme => theme.With(SecondaryLight: value));

            public static readonly Lens<Theme, Color> SecondaryDark = Lens<Theme, Color>.New(
                theme => theme.SecondaryDark,
                value => theme => theme.With(SecondaryDark: value));

            public static readonly Lens<Theme, Color> SecondaryContrastText = Lens<Theme, Color>.New(
                theme => theme.SecondaryContrastText,
                value => theme => theme.With(SecondaryContrastText: value));

            public static readonly Lens<Theme, Color> Error = Lens<Theme, Color>.New(
                theme => theme.Error,
                value => theme => theme.With(Error: value));

            public static readonly Lens<Theme, Color> ErrorLight = Lens<Theme, Color>.New(
                theme => theme.ErrorLight,
                value => theme => theme.With(ErrorLight: value));

            public static readonly Lens<Theme, Color> ErrorDark = Lens<Theme, Color>.New(
                theme => theme.ErrorDark,
                value => theme => theme.With(ErrorDark: value));

            public static readonly Lens<Theme, Color> ErrorContrastText = Lens<Theme, Color>.New(
                theme => theme.ErrorContrastText,
                value => theme => theme.With(ErrorContrastText: value));

            public static readonly Lens<Theme, Color> Success = Lens<Theme, Color>.New(
                theme => theme.Success,
                value => theme => theme.With(Success: value));

            public static readonly Lens<Theme, Color> SuccessLight = Lens<Theme, Color>.New(
                theme => theme.SuccessLight,
                value => theme => theme.With(SuccessLight: value));

            public static readonly Lens<Theme, Color> SuccessDark = Lens<Theme, Color>.New(
                theme => theme.SuccessDark,
                value => theme => theme.With(SuccessDark: value));

            /// <summary>
            /// The twenty lenses match the public properties above one for one. A new colour field
            /// needs both a lens here and a property there.
            /// </summary>
            public static readonly Lens<Theme, Color> SuccessContrastText = Lens<Theme, Color>.New(
                theme => theme.SuccessContrastText,
                value => theme => theme.With(SuccessContrastText: value));
        }
    }
}
