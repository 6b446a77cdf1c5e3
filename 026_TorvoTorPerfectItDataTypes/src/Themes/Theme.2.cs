/*
 * Defines an immutable record of twenty colors: background, surface and text shades, plus primary,
 * secondary, error and success families, each with light, dark and contrast-text variants. Themes
 * are built through the constructor or New, copied with changes through With or the lenses, and
 * unpacked with Deconstruct. Equality, ordering, hashing and ToString all walk the twenty fields
 * in the same declaration order. The serialization pair writes and reads each field under its own
 * name. No instance is mutated after construction; every change produces a new Theme, and Empty
 * supplies a shared all-Empty starting value.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using TorvoTor;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Themes
{
	/// <summary>
	/// Sealed, with every field readonly, so an instance's twenty colors are fixed once the
	/// constructor returns and no subclass can add state that the field-wise Equals and CompareTo
	/// would miss.
	/// </summary>
	[Serializable]
	[NoChecksumHash]
	public sealed class Theme : IEquatable<Theme>, IComparable<Theme>, IComparable
	{
		/// <summary>
		/// The declaration order of these fields is the order used by the constructor, New,
		/// Deconstruct, Equals, CompareTo, GetHashCode, ToString and With. Adding or reordering a
		/// field means updating each of those in step.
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
		/// Stores each argument as given with no null check, so a field can end up holding null;
		/// ToString prints such a field as null, while With cannot later put a null into a field.
		/// </summary>
		public Theme(Color Background, Color Surface, Color Text, Color TextDisabled, Color Primary, Color PrimaryLight, Color PrimaryDark, Color PrimaryContrastText, Color Secondary, Color SecondaryLight, Color SecondaryDark, Color SecondaryContrastText, Color Error, Color ErrorLight, Color ErrorDark, Color ErrorContrastText, Color Success, Color SuccessLight, Color SuccessDark, Color SuccessContrastText)
		{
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
		/// Shared theme whose twenty fields are all Color.Empty. Because Equals is field-wise, any
		/// other Theme built from twenty Color.Empty values is equal to it.
		/// Theme.Empty.With(Primary: p) with a non-null p gives a theme differing from Empty only
		/// in Primary.
		/// </summary>
		static readonly public Theme Empty = new Theme(Color.Empty, Color.Empty, Color.Empty, Color.Empty, Color.Empty, Color.Empty, Color.Empty, Color.Empty, Color.Empty, Color.Empty, Color.Empty, Color.Empty, Color.Empty, Color.Empty, Color.Empty, Color.Empty, Color.Empty, Color.Empty, Color.Empty, Color.Empty);
		/// <summary>
		/// Deserialization constructor that reads each field by the same nameof key GetObjectData
		/// writes. The two methods must list the same names, and renaming a field changes its
		/// stored key. SerializationInfo.GetValue throws when a key is absent, so data lacking any
		/// of the twenty entries cannot be read back.
		/// </summary>
		private Theme(SerializationInfo info, StreamingContext context)
		{
			// Lookup is by key, so the order of these reads need not match the order in which the
			// values were written.
			Background = (Color)info.GetValue(nameof(Background), typeof(Color));
			Surface = (Color)info.GetValue(nameof(Surface), typeof(Color));
			Text = (Color)info.GetValue(nameof(Text), typeof(Color));
			TextDisabled = (Color)info.GetValue(nameof(TextDisabled), typeof(Color));
			Primary = (Color)info.GetValue(nameof(Primary), typeof(Color));
			PrimaryLight = (Color)info.GetValue(nameof(PrimaryLight), typeof(Color));
			PrimaryDark = (Color)info.GetValue(nameof(PrimaryDark), typeof(Color));
			PrimaryContrastText = (Color)info.GetValue(nameof(PrimaryContrastText), typeof(Color));
			Secondary = (Color)info.GetValue(nameof(Secondary), typeof(Color));
			SecondaryLight = (Color)info.GetValue(nameof(SecondaryLight), typeof(Color));
			SecondaryDark = (Color)info.GetValue(nameof(SecondaryDark), typeof(Color));
			SecondaryContrastText = (Color)info.GetValue(nameof(SecondaryContrastText), typeof(Color));
			Error = (Color)info.GetValue(nameof(Error), typeof(Color));
			ErrorLight = (Color)info.GetValue(nameof(ErrorLight), typeof(Color));
			ErrorDark = (Color)info.GetValue(nameof(ErrorDark), typeof(Color));
			ErrorContrastText = (Color)info.GetValue(nameof(ErrorContrastText), typeof(Color));
			Success = (Color)info.GetValue(nameof(Success), typeof(Color));
			SuccessLight = (Color)info.GetValue(nameof(SuccessLight), typeof(Color));
			SuccessDark = (Color)info.GetValue(nameof(SuccessDark), typeof(Color));
			SuccessContrastText = (Color)info.GetValue(nameof(SuccessContrastText), typeof(Color));
		}
		#region DataGeneration
		/// <summary>
		/// Static factory equivalent to the constructor; as a method group it can be passed
		/// wherever a function producing a Theme is expected.
		/// </summary>
		static public Theme New(Color Background, Color Surface, Color Text, Color TextDisabled, Color Primary, Color PrimaryLight, Color PrimaryDark, Color PrimaryContrastText, Color Secondary, Color SecondaryLight, Color SecondaryDark, Color SecondaryContrastText, Color Error, Color ErrorLight, Color ErrorDark, Color ErrorContrastText, Color Success, Color SuccessLight, Color SuccessDark, Color SuccessContrastText) =>
			new Theme(Background, Surface, Text, TextDisabled, Primary, PrimaryLight, PrimaryDark, PrimaryContrastText, Secondary, SecondaryLight, SecondaryDark, SecondaryContrastText, Error, ErrorLight, ErrorDark, ErrorContrastText, Success, SuccessLight, SuccessDark, SuccessContrastText);
		/// <summary>
		/// Enables positional unpacking, as in var (bg, surface, text, ...) = theme, with the
		/// twenty outputs in constructor parameter order. Passing the unpacked values back to New
		/// rebuilds an equal theme.
		/// </summary>
		public void Deconstruct(out Color Background, out Color Surface, out Color Text, out Color TextDisabled, out Color Primary, out Color PrimaryLight, out Color PrimaryDark, out Color PrimaryContrastText, out Color Secondary, out Color SecondaryLight, out Color SecondaryDark, out Color SecondaryContrastText, out Color Error, out Color ErrorLight, out Color ErrorDark, out Color ErrorContrastText, out Color Success, out Color SuccessLight, out Color SuccessDark, out Color SuccessContrastText)
		{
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
		#endregion
		#region Serialisation
		/// <summary>
		/// Writes every field under its nameof key; this key set must match the deserialization
		/// constructor exactly.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// nameof ties each key to its field name at compile time, so writer and reader agree
			// only while both use the same field for each key.
			info.AddValue(nameof(Background), Background);
			info.AddValue(nameof(Surface), Surface);
			info.AddValue(nameof(Text), Text);
			info.AddValue(nameof(TextDisabled), TextDisabled);
			info.AddValue(nameof(Primary), Primary);
			info.AddValue(nameof(PrimaryLight), PrimaryLight);
			info.AddValue(nameof(PrimaryDark), PrimaryDark);
			info.AddValue(nameof(PrimaryContrastText), PrimaryContrastText);
			info.AddValue(nameof(Secondary), Secondary);
			info.AddValue(nameof(SecondaryLight), SecondaryLight);
			info.AddValue(nameof(SecondaryDark), SecondaryDark);
			info.AddValue(nameof(SecondaryContrastText), SecondaryContrastText);
			info.AddValue(nameof(Error), Error);
			info.AddValue(nameof(ErrorLight), ErrorLight);
			info.AddValue(nameof(ErrorDark), ErrorDark);
			info.AddValue(nameof(ErrorContrastText), ErrorContrastText);
			info.AddValue(nameof(Success), Success);
			info.AddValue(nameof(SuccessLight), SuccessLight);
			info.AddValue(nameof(SuccessDark), SuccessDark);
			info.AddValue(nameof(SuccessContrastText), SuccessContrastText);
		}
		#endregion
		#region Equality
		/// <summary>
		/// The reference check makes two nulls equal and a theme equal to itself. Otherwise a null
		/// left side yields false, and a non-null one defers to Equals(Theme), which returns false
		/// for a null right side.
		/// </summary>
		static public bool operator ==(Theme x, Theme y) => ReferenceEquals(x, y) || (x?.Equals(y) ?? false);
		static public bool operator !=(Theme x, Theme y) => !(x == y);
		/// <summary>
		/// These operators order null below any theme: with x null and y non-null, &lt; and &lt;=
		/// are true while &gt; and &gt;= are false. Two nulls count as equal, so only &gt;= and
		/// &lt;= hold for them. Non-null comparisons defer to CompareTo(Theme), which returns 1 for
		/// a null argument.
		/// </summary>
		static public bool operator >(Theme x, Theme y) => !ReferenceEquals(x,y) && (x != null && x.CompareTo(y) > 0);
		static public bool operator <(Theme x, Theme y) => !ReferenceEquals(x, y) && ((x == null && y != null) || (x != null && x.CompareTo(y) < 0));
		static public bool operator >=(Theme x, Theme y) => ReferenceEquals(x, y) || (x != null && x.CompareTo(y) >= 0);
		static public bool operator <=(Theme x, Theme y) => ReferenceEquals(x, y) || ((x == null && y != null) || (x != null && x.CompareTo(y) <= 0));
		/// <summary>
		/// Compares field pairs in declaration order and stops at the first difference. A theme
		/// differing only in Background returns after one check, while one differing only in
		/// SuccessContrastText runs all twenty.
		/// </summary>
		public bool Equals(Theme other)
		{
			// A null other is never equal; isnull comes from the LanguageExt prelude.
			if (isnull(other)) return false;
			// Each check uses LanguageExt's default equality instance for Color, obtained through
			// default(...) rather than a stored field.
			if (!default(EqDefault<Color>).Equals(Background, other.Background)) return false;
			if (!default(EqDefault<Color>).Equals(Surface, other.Surface)) return false;
			if (!default(EqDefault<Color>).Equals(Text, other.Text)) return false;
			if (!default(EqDefault<Color>).Equals(TextDisabled, other.TextDisabled)) return false;
			if (!default(EqDefault<Color>).Equals(Primary, other.Primary)) return false;
			if (!default(EqDefault<Color>).Equals(PrimaryLight, other.PrimaryLight)) return false;
			if (!default(EqDefault<Color>).Equals(PrimaryDark, other.PrimaryDark)) return false;
			if (!default(EqDefault<Color>).Equals(PrimaryContrastText, other.PrimaryContrastText)) return false;
			if (!default(EqDefault<Color>).Equals(Secondary, other.Secondary)) return false;
			if (!default(EqDefault<Color>).Equals(SecondaryLight, other.SecondaryLight)) return false;
			if (!default(EqDefault<Color>).Equals(SecondaryDark, other.SecondaryDark)) return false;
			if (!default(EqDefault<Color>).Equals(SecondaryContrastText, other.SecondaryContrastText)) return false;
			if (!default(EqDefault<Color>).Equals(Error, other.Error)) return false;
			if (!default(EqDefault<Color>).Equals(ErrorLight, other.ErrorLight)) return false;
			if (!default(EqDefault<Color>).Equals(ErrorDark, other.ErrorDark)) return false;
			if (!default(EqDefault<Color>).Equals(ErrorContrastText, other.ErrorContrastText)) return false;
			if (!default(EqDefault<Color>).Equals(Success, other.Success)) return false;
			if (!default(EqDefault<Color>).Equals(SuccessLight, other.SuccessLight)) return false;
			if (!default(EqDefault<Color>).Equals(SuccessDark, other.SuccessDark)) return false;
			if (!default(EqDefault<Color>).Equals(SuccessContrastText, other.SuccessContrastText)) return false;
			// Reached only when all twenty field pairs matched.
			return true;
		}
		/// <summary>
		/// Accepts any object. A null obj, or one that is not a Theme, becomes null through as and
		/// yields false; otherwise the typed Equals decides.
		/// </summary>
		public override bool Equals(object obj)
		{
			var other = obj as Theme;
			return other != null && Equals(other);
		}
		/// <summary>
		/// Non-generic IComparable entry point. Null and objects of any other type both return 1,
		/// placing this theme after them.
		/// </summary>
		public int CompareTo(object obj)
		{
			var other = obj as Theme;
			if (other == null) return 1;
			// A Theme argument is handed to the typed overload, so both entry points order themes
			// identically.
			return CompareTo(other);
		}
		/// <summary>
		/// Lexicographic order over the fields in declaration order, using LanguageExt's default
		/// ordering for Color. If Background values differ, that result is returned and Surface and
		/// every later field are ignored. The result is 0 only when all twenty pairs compare as 0.
		/// </summary>
		public int CompareTo(Theme other)
		{
			// A non-null theme sorts after null, matching the ordering operators above.
			if (isnull(other)) return 1;
			var x = 0;
			x = default(OrdDefault<Color>).Compare(Background, other.Background);
			if (x != 0) return x;
			x = default(OrdDefault<Color>).Compare(Surface, other.Surface);
			if (x != 0) return x;
			x = default(OrdDefault<Color>).Compare(Text, other.Text);
			if (x != 0) return x;
			x = default(OrdDefault<Color>).Compare(TextDisabled, other.TextDisabled);
			if (x != 0) return x;
			x = default(OrdDefault<Color>).Compare(Primary, other.Primary);
			if (x != 0) return x;
			x = default(OrdDefault<Color>).Compare(PrimaryLight, other.PrimaryLight);
			if (x != 0) return x;
			x = default(OrdDefault<Color>).Compare(PrimaryDark, other.PrimaryDark);
			if (x != 0) return x;
			x = default(OrdDefault<Color>).Compare(PrimaryContrastText, other.PrimaryContrastText);
			if (x != 0) return x;
			x = default(OrdDefault<Color>).Compare(Secondary, other.Secondary);
			if (x != 0) return x;
			x = default(OrdDefault<Color>).Compare(SecondaryLight, other.SecondaryLight);
			if (x != 0) return x;
			x = default(OrdDefault<Color>).Compare(SecondaryDark, other.SecondaryDark);
			if (x != 0) return x;
			x = default(OrdDefault<Color>).Compare(SecondaryContrastText, other.SecondaryContrastText);
			if (x != 0) return x;
			x = default(OrdDefault<Color>).Compare(Error, other.Error);
			if (x != 0) return x;
			x = default(OrdDefault<Color>).Compare(ErrorLight, other.ErrorLight);
			if (x != 0) return x;
			x = default(OrdDefault<Color>).Compare(ErrorDark, other.ErrorDark);
			if (x != 0) return x;
			x = default(OrdDefault<Color>).Compare(ErrorContrastText, other.ErrorContrastText);
			if (x != 0) return x;
			x = default(OrdDefault<Color>).Compare(Success, other.Success);
			if (x != 0) return x;
			x = default(OrdDefault<Color>).Compare(SuccessLight, other.SuccessLight);
			if (x != 0) return x;
			x = default(OrdDefault<Color>).Compare(SuccessDark, other.SuccessDark);
			if (x != 0) return x;
			x = default(OrdDefault<Color>).Compare(SuccessContrastText, other.SuccessContrastText);
			if (x != 0) return x;
			// Reached only when all twenty comparisons returned 0.
			return 0;
		}
		/// <summary>
		/// Mixes the twenty field hashes in the FNV-1a pattern: start from a fixed value, then for
		/// each field XOR in its hash and multiply by 16777619. Because every step multiplies, the
		/// field position matters, so two themes with the same colors in swapped slots usually hash
		/// differently.
		/// </summary>
		public override int GetHashCode()
		{
			// unchecked lets the multiplications wrap on overflow instead of throwing, even when
			// the project enables checked arithmetic.
			unchecked
			{
				int hash = -2128831035;
				// First step: hash becomes (hash of Background XOR the start value) times
				// 16777619, wrapped to 32 bits. Each later line feeds that result into the next
				// field in the same way.
				hash = (default(HashableDefault<Color>).GetHashCode(Background) ^ hash) * 16777619;
				hash = (default(HashableDefault<Color>).GetHashCode(Surface) ^ hash) * 16777619;
				hash = (default(HashableDefault<Color>).GetHashCode(Text) ^ hash) * 16777619;
				hash = (default(HashableDefault<Color>).GetHashCode(TextDisabled) ^ hash) * 16777619;
				hash = (default(HashableDefault<Color>).GetHashCode(Primary) ^ hash) * 16777619;
				hash = (default(HashableDefault<Color>).GetHashCode(PrimaryLight) ^ hash) * 16777619;
				hash = (default(HashableDefault<Color>).GetHashCode(PrimaryDark) ^ hash) * 16777619;
				hash = (default(HashableDefault<Color>).GetHashCode(PrimaryContrastText) ^ hash) * 16777619;
				hash = (default(HashableDefault<Color>).GetHashCode(Secondary) ^ hash) * 16777619;
				hash = (default(HashableDefault<Color>).GetHashCode(SecondaryLight) ^ hash) * 16777619;
				hash = (default(HashableDefault<Color>).GetHashCode(SecondaryDark) ^ hash) * 16777619;
				hash = (default(HashableDefault<Color>).GetHashCode(SecondaryContrastText) ^ hash) * 16777619;
				hash = (default(HashableDefault<Color>).GetHashCode(Error) ^ hash) * 16777619;
				hash = (default(HashableDefault<Color>).GetHashCode(ErrorLight) ^ hash) * 16777619;
				hash = (default(HashableDefault<Color>).GetHashCode(ErrorDark) ^ hash) * 16777619;
				hash = (default(HashableDefault<Color>).GetHashCode(ErrorContrastText) ^ hash) * 16777619;
				hash = (default(HashableDefault<Color>).GetHashCode(Success) ^ hash) * 16777619;
				hash = (default(HashableDefault<Color>).GetHashCode(SuccessLight) ^ hash) * 16777619;
				hash = (default(HashableDefault<Color>).GetHashCode(SuccessDark) ^ hash) * 16777619;
				hash = (default(HashableDefault<Color>).GetHashCode(SuccessContrastText) ^ hash) * 16777619;
				// The final value depends on all twenty fields, so themes that are equal field by
				// field produce the same sequence of steps.
				return hash;
			}
		}
		#endregion
		#region ToString
		/// <summary>
		/// Renders as Theme(v1, v2, ..., v20), with values in declaration order separated by ", ".
		/// Each value is formatted through interpolation, and a null field prints the word null
		/// rather than the empty string interpolation would give.
		/// </summary>
		public override string ToString()
		{
			// Seeding the builder with the type name and opening parenthesis means the first value
			// needs no leading separator.
			var sb = new StringBuilder(nameof(Theme)).Append('(');
			sb.Append(isnull(Background) ? "null" : $"{Background}");
			sb.Append(", ");
			sb.Append(isnull(Surface) ? "null" : $"{Surface}");
			sb.Append(", ");
			sb.Append(isnull(Text) ? "null" : $"{Text}");
			sb.Append(", ");
			sb.Append(isnull(TextDisabled) ? "null" : $"{TextDisabled}");
			sb.Append(", ");
			sb.Append(isnull(Primary) ? "null" : $"{Primary}");
			sb.Append(", ");
			sb.Append(isnull(PrimaryLight) ? "null" : $"{PrimaryLight}");
			sb.Append(", ");
			sb.Append(isnull(PrimaryDark) ? "null" : $"{PrimaryDark}");
			sb.Append(", ");
			sb.Append(isnull(PrimaryContrastText) ? "null" : $"{PrimaryContrastText}");
			sb.Append(", ");
			sb.Append(isnull(Secondary) ? "null" : $"{Secondary}");
			sb.Append(", ");
			sb.Append(isnull(SecondaryLight) ? "null" : $"{SecondaryLight}");
			sb.Append(", ");
			sb.Append(isnull(SecondaryDark) ? "null" : $"{SecondaryDark}");
			sb.Append(", ");
			sb.Append(isnull(SecondaryContrastText) ? "null" : $"{SecondaryContrastText}");
			sb.Append(", ");
			sb.Append(isnull(Error) ? "null" : $"{Error}");
			sb.Append(", ");
			sb.Append(isnull(ErrorLight) ? "null" : $"{ErrorLight}");
			sb.Append(", ");
			sb.Append(isnull(ErrorDark) ? "null" : $"{ErrorDark}");
			sb.Append(", ");
			sb.Append(isnull(ErrorContrastText) ? "null" : $"{ErrorContrastText}");
			sb.Append(", ");
			sb.Append(isnull(Success) ? "null" : $"{Success}");
			sb.Append(", ");
			sb.Append(isnull(SuccessLight) ? "null" : $"{SuccessLight}");
			sb.Append(", ");
			sb.Append(isnull(SuccessDark) ? "null" : $"{SuccessDark}");
			sb.Append(", ");
			sb.Append(isnull(SuccessContrastText) ? "null" : $"{SuccessContrastText}");
			// No trailing separator appears, because each ", " is appended only between two
			// values.
			sb.Append(')');
			return sb.ToString();
		}
		#endregion
		/// <summary>
		/// Copy-with-changes: each named argument replaces one field, and every omitted or null
		/// argument keeps this theme's value. So t.With(Error: red) returns a new theme equal to t
		/// except for Error, and t itself is unchanged. Because null means keep, With cannot set a
		/// field to null. A call with no arguments returns a new instance equal to this one.
		/// </summary>
		public Theme With(Color Background = null, Color Surface = null, Color Text = null, Color TextDisabled = null, Color Primary = null, Color PrimaryLight = null, Color PrimaryDark = null, Color PrimaryContrastText = null, Color Secondary = null, Color SecondaryLight = null, Color SecondaryDark = null, Color SecondaryContrastText = null, Color Error = null, Color ErrorLight = null, Color ErrorDark = null, Color ErrorContrastText = null, Color Success = null, Color SuccessLight = null, Color SuccessDark = null, Color SuccessContrastText = null) => new Theme(Background ?? this.Background, Surface ?? this.Surface, Text ?? this.Text, TextDisabled ?? this.TextDisabled, Primary ?? this.Primary, PrimaryLight ?? this.PrimaryLight, PrimaryDark ?? this.PrimaryDark, PrimaryContrastText ?? this.PrimaryContrastText, Secondary ?? this.Secondary, SecondaryLight ?? this.SecondaryLight, SecondaryDark ?? this.SecondaryDark, SecondaryContrastText ?? this.SecondaryContrastText, Error ?? this.Error, ErrorLight ?? this.ErrorLight, ErrorDark ?? this.ErrorDark, ErrorContrastText ?? this.ErrorContrastText, Success ?? this.Success, SuccessLight ?? this.SuccessLight, SuccessDark ?? this.SuccessDark, SuccessContrastText ?? this.SuccessContrastText);
		#region Optic lenses
		/// <summary>
		/// Each property returns the lens stored in Lenses, so every read of a property yields the
		/// same cached instance rather than building a new one.
		/// </summary>
		static public Lens<Theme, Color> background => Lenses.BackgroundLens;
		static public Lens<Theme, Color> surface => Lenses.SurfaceLens;
		static public Lens<Theme, Color> text => Lenses.TextLens;
		static public Lens<Theme, Color> textDisabled => Lenses.TextDisabledLens;
		static public Lens<Theme, Color> primary => Lenses.PrimaryLens;
		static public Lens<Theme, Color> primaryLight => Lenses.PrimaryLightLens;
		static public Lens<Theme, Color> primaryDark => Lenses.PrimaryDarkLens;
		static public Lens<Theme, Color> primaryContrastText => Lenses.PrimaryContrastTextLens;
		static public Lens<Theme, Color> secondary => Lenses.SecondaryLens;
		static public Lens<Theme, Color> secondaryLight => Lenses.SecondaryLightLens;
		static public Lens<Theme, Color> secondaryDark => Lenses.SecondaryDarkLens;
		static public Lens<Theme, Color> secondaryContrastText => Lenses.SecondaryContrastTextLens;
		static public Lens<Theme, Color> error => Lenses.ErrorLens;
		static public Lens<Theme, Color> errorLight => Lenses.ErrorLightLens;
		static public Lens<Theme, Color> errorDark => Lenses.ErrorDarkLens;
		static public Lens<Theme, Color> errorContrastText => Lenses.ErrorContrastTextLens;
		static public Lens<Theme, Color> success => Lenses.SuccessLens;
		static public Lens<Theme, Color> successLight => Lenses.SuccessLightLens;
		static public Lens<Theme, Color> successDark => Lenses.SuccessDarkLens;
		static public Lens<Theme, Color> successContrastText => Lenses.SuccessContrastTextLens;
		/// <summary>
		/// Holds one lens per field. Each lens pairs a getter that reads the field with a curried
		/// setter that takes the new color first, then the theme, and returns a copy made through
		/// With.
		/// </summary>
		static class Lenses
		{
			/// <summary>
			/// A setter goes through With, so setting a null color through this lens leaves
			/// Background unchanged.
			/// </summary>
			static readonly public Lens<Theme, Color> BackgroundLens =
				Lens<Theme, Color>.New(a => a.Background, a => b => b.With(Background: a));
			static readonly public Lens<Theme, Color> SurfaceLens =
				Lens<Theme, Color>.New(a => a.Surface, a => b => b.With(Surface: a));
			static readonly public Lens<Theme, Color> TextLens =
				Lens<Theme, Color>.New(a => a.Text, a => b => b.With(Text: a));
			static readonly public Lens<Theme, Color> TextDisabledLens =
				Lens<Theme, Color>.New(a => a.TextDisabled, a => b => b.With(TextDisabled: a));
			/// <summary>
			/// The name passed to With must be the same field the getter reads; otherwise get and
			/// set would address different slots.
			/// </summary>
			static readonly public Lens<Theme, Color> PrimaryLens =
				Lens<Theme, Color>.New(a => a.Primary, a => b => b.With(Primary: a));
			static readonly public Lens<Theme, Color> PrimaryLightLens =
				Lens<Theme, Color>.New(a => a.PrimaryLight, a => b => b.With(PrimaryLight: a));
			static readonly public Lens<Theme, Color> PrimaryDarkLens =
				Lens<Theme, Color>.New(a => a.PrimaryDark, a => b => b.With(PrimaryDark: a));
			static readonly public Lens<Theme, Color> PrimaryContrastTextLens =
				Lens<Theme, Color>.New(a => a.PrimaryContrastText, a => b => b.With(PrimaryContrastText: a));
			/// <summary>
			/// Secondary-family lenses follow the same pattern. Setting one field leaves the other
			/// nineteen as they were, because With copies them from the source theme.
			/// </summary>
			static readonly public Lens<Theme, Color> SecondaryLens =
				Lens<Theme, Color>.New(a => a.Secondary, a => b => b.With(Secondary: a));
			static readonly public Lens<Theme, Color> SecondaryLightLens =
				Lens<Theme, Color>.New(a => a.SecondaryLight, a => b => b.With(SecondaryLight: a));
			static readonly public Lens<Theme, Color> SecondaryDarkLens =
				Lens<Theme, Color>.New(a => a.SecondaryDark, a => b => b.With(SecondaryDark: a));
			static readonly public Lens<Theme, Color> SecondaryContrastTextLens =
				Lens<Theme, Color>.New(a => a.SecondaryContrastText, a => b => b.With(SecondaryContrastText: a));
			static readonly public Lens<Theme, Color> ErrorLens =
				Lens<Theme, Color>.New(a => a.Error, a => b => b.With(Error: a));
			static readonly public Lens<Theme, Color> ErrorLightLens =
				Lens<Theme, Color>.New(a => a.ErrorLight, a => b => b.With(ErrorLight: a));
			static readonly public Lens<Theme, Color> ErrorDarkLens =
				Lens<Theme, Color>.New(a => a.ErrorDark, a => b => b.With(ErrorDark: a));
			static readonly public Lens<Theme, Color> ErrorContrastTextLens =
				Lens<Theme, Color>.New(a => a.ErrorContrastText, a => b => b.With(ErrorContrastText: a));
			/// <summary>
			/// Success-family lenses, built the same way. They are static readonly, so each is
			/// created once, when the Lenses class initializes.
			/// </summary>
			static readonly public Lens<Theme, Color> SuccessLens =
				Lens<Theme, Color>.New(a => a.Success, a => b => b.With(Success: a));
			static readonly public Lens<Theme, Color> SuccessLightLens =
				Lens<Theme, Color>.New(a => a.SuccessLight, a => b => b.With(SuccessLight: a));
			static readonly public Lens<Theme, Color> SuccessDarkLens =
				Lens<Theme, Color>.New(a => a.SuccessDark, a => b => b.With(SuccessDark: a));
			static readonly public Lens<Theme, Color> SuccessContrastTextLens =
				Lens<Theme, Color>.New(a => a.SuccessContrastText, a => b => b.With(SuccessContrastText: a));
		}
		#endregion
	}
}
