/*
 * Defines five data-free cases of the ParagraphType union: Reference, SplitParagraph,
 * TableOfAcronymsHeader, TableOfContents and TableOfContentsHeader. Each derives from
 * _ParagraphTypeBase, and the cases are told apart by their Tag numbers. None holds a field, so
 * any two non-null instances of the same case are equal, compare as 0 and share hash code 0.
 * Ordering across cases falls back to comparing Tag values. The typed operators and the object and
 * ParagraphType overloads all lead into the per-case Equals and CompareTo. Those two only test the
 * other side for null, using isnull from the statically imported LanguageExt Prelude.
 */
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Documents
{
	/// <inheritdoc cref="TorvoTor.PerfectIt.DataTypes.Documents.ParagraphType" />
	[global::System.Serializable]
	public sealed class Reference : global::TorvoTor.PerfectIt.DataTypes.Documents._ParagraphTypeBase
		, global::System.IEquatable<global::TorvoTor.PerfectIt.DataTypes.Documents.Reference>
		, global::System.IComparable<global::TorvoTor.PerfectIt.DataTypes.Documents.Reference>
		, global::System.IComparable
	{
		/// <summary>
		/// Carries no state, so every instance built here, or through New or With, is
		/// interchangeable with any other.
		/// </summary>
		public Reference()
		{}

		/// <summary>
		/// Serialization constructor with an empty body, because there are no fields to read back
		/// from info.
		/// </summary>
		private Reference(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{}

		/// <summary>
		/// CompareTo(ParagraphType) uses Tag 9 to rank this case against other cases, so changing
		/// it reorders sorted paragraph types. If two cases shared a tag, they would compare as 0
		/// while Equals still reports them unequal.
		/// </summary>
		public override int Tag => 9;

		/// <summary>
		/// Factory equivalent to the public constructor; each call returns a new object, though all
		/// such objects compare equal.
		/// </summary>
		public static Reference New() => new Reference();

		/// <summary>
		/// Empty because the case has no components to hand out.
		/// </summary>
		public void Deconstruct()
		{}

		/// <inheritdoc />
		public void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{}

		/// <summary>
		/// The same reference, including both null, gives true. Otherwise a null x gives false
		/// through ??, and a non-null x defers to Equals(Reference), which is true whenever y is
		/// non-null.
		/// </summary>
		public static bool operator ==(Reference x, Reference y)
		{
			return object.ReferenceEquals(x, y) ? true
				: (x?.Equals(y) ?? false);
		}

		public static bool operator !=(Reference x, Reference y)
		{
			return !(x == y);
		}

		/// <summary>
		/// The same reference gives false, and a null x is never greater. Otherwise CompareTo
		/// yields 1 only when y is null, so an instance is greater than null and never greater than
		/// another instance.
		/// </summary>
		public static bool operator >(Reference x, Reference y)
		{
			return !object.ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0;
		}

		public static bool operator <(Reference x, Reference y)
		{
			// Null sorts below any instance, so x null with y non-null gives true. For two
			// distinct non-null instances CompareTo gives 0, so the result is false.
			return !object.ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0);
		}

		public static bool operator >=(Reference x, Reference y)
		{
			// Example: Reference.New() >= null is true because CompareTo(null) returns 1. null >=
			// Reference.New() is false because x is null and the references differ.
			return object.ReferenceEquals(x, y) || x != null && x.CompareTo(y) >= 0;
		}

		public static bool operator <=(Reference x, Reference y)
		{
			// Mirrors >=: true for the same reference or a null x, otherwise true exactly when
			// CompareTo gives 0 or less, which means y is non-null.
			return object.ReferenceEquals(x, y) || x is null && !(y is null) || x.CompareTo(y) <= 0;
		}

		/// <inheritdoc />
		public bool Equals(Reference other)
		{
			// With no fields to compare, equality reduces to the other side being non-null.
			return !isnull(other);
		}

		/// <inheritdoc cref="object.Equals(object)" />
		public override bool Equals(object obj)
		{
			// A value of another case or type, or null, fails the pattern and gives false before
			// the typed Equals runs.
			return obj is Reference temp && this.Equals(temp);
		}

		/// <inheritdoc cref="M:TorvoTor.PerfectIt.DataTypes.Documents.ParagraphType.Equals(TorvoTor.PerfectIt.DataTypes.Documents.ParagraphType)" />
		public override bool Equals(ParagraphType obj)
		{
			// Lets code holding a ParagraphType test equality. Only another Reference can match,
			// so two different cases are never equal.
			return obj is Reference temp && this.Equals(temp);
		}

		/// <inheritdoc cref="System.IComparable.CompareTo(object)" />
		public override int CompareTo(object obj)
		{
			// Anything that is not a ParagraphType, null included, ranks below this instance and
			// gives 1.
			return !(obj is ParagraphType temp)
				? 1
				: this.CompareTo(temp);
		}

		/// <inheritdoc cref="M:TorvoTor.PerfectIt.DataTypes.Documents.ParagraphType.CompareTo(TorvoTor.PerfectIt.DataTypes.Documents.ParagraphType)" />
		public override int CompareTo(ParagraphType obj)
		{
			// Cross-case order follows Tag. Comparing this Reference (9) with a SplitParagraph (3)
			// gives 9.CompareTo(3) = 1, so Reference sorts after it, and against a
			// TableOfContentsHeader (11) it gives -1. A null ParagraphType gives 1, and a
			// Reference goes to the typed overload.
			return !(obj is Reference temp)
				? !(obj is null)
					? this.Tag.CompareTo(obj.Tag)
					: 1
				: this.CompareTo(temp);
		}

		/// <inheritdoc/>
		public int CompareTo(Reference other)
		{
			// Any two Reference instances tie at 0; only null ranks below, with 1.
			return isnull(other) ? 1 : 0;
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			// A constant hash keeps the rule that equal values share a hash code, since every
			// instance equals every other.
			return 0;
		}

		/// <inheritdoc />
		public override string ToString()
		{
			return "Reference";
		}

		/// <summary>
		/// Takes no arguments because there are no fields to replace, and returns a new instance
		/// equal to this one.
		/// </summary>
		public Reference With()
		{
			return new Reference();
		}
	}

	/// <inheritdoc cref="TorvoTor.PerfectIt.DataTypes.Documents.ParagraphType" />
	[global::System.Serializable]
	public sealed class SplitParagraph : global::TorvoTor.PerfectIt.DataTypes.Documents._ParagraphTypeBase
		, global::System.IEquatable<global::TorvoTor.PerfectIt.DataTypes.Documents.SplitParagraph>
		, global::System.IComparable<global::TorvoTor.PerfectIt.DataTypes.Documents.SplitParagraph>
		, global::System.IComparable
	{
		public SplitParagraph()
		{}

		private SplitParagraph(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{}

		/// <summary>
		/// Tag 3 is the lowest of the five here, so SplitParagraph sorts before the other cases in
		/// this file.
		/// </summary>
		public override int Tag => 3;

		public static SplitParagraph New() => new SplitParagraph();

		public void Deconstruct()
		{}

		/// <inheritdoc />
		public void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{}

		/// <summary>
		/// Identical references come first, then a null-safe call into the typed Equals.
		/// </summary>
		public static bool operator ==(SplitParagraph x, SplitParagraph y)
		{
			return object.ReferenceEquals(x, y) ? true
				: (x?.Equals(y) ?? false);
		}

		public static bool operator !=(SplitParagraph x, SplitParagraph y)
		{
			return !(x == y);
		}

		public static bool operator >(SplitParagraph x, SplitParagraph y)
		{
			return !object.ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0;
		}

		public static bool operator <(SplitParagraph x, SplitParagraph y)
		{
			// Example: null < SplitParagraph.New() is true, while two separate instances give
			// false because their CompareTo is 0.
			return !object.ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0);
		}

		public static bool operator >=(SplitParagraph x, SplitParagraph y)
		{
			return object.ReferenceEquals(x, y) || x != null && x.CompareTo(y) >= 0;
		}

		public static bool operator <=(SplitParagraph x, SplitParagraph y)
		{
			return object.ReferenceEquals(x, y) || x is null && !(y is null) || x.CompareTo(y) <= 0;
		}

		/// <inheritdoc />
		public bool Equals(SplitParagraph other)
		{
			// Any non-null SplitParagraph equals this one.
			return !isnull(other);
		}

		/// <inheritdoc cref="object.Equals(object)" />
		public override bool Equals(object obj)
		{
			return obj is SplitParagraph temp && this.Equals(temp);
		}

		/// <inheritdoc cref="M:TorvoTor.PerfectIt.DataTypes.Documents.ParagraphType.Equals(TorvoTor.PerfectIt.DataTypes.Documents.ParagraphType)" />
		public override bool Equals(ParagraphType obj)
		{
			return obj is SplitParagraph temp && this.Equals(temp);
		}

		/// <inheritdoc cref="System.IComparable.CompareTo(object)" />
		public override int CompareTo(object obj)
		{
			return !(obj is ParagraphType temp)
				? 1
				: this.CompareTo(temp);
		}

		/// <inheritdoc cref="M:TorvoTor.PerfectIt.DataTypes.Documents.ParagraphType.CompareTo(TorvoTor.PerfectIt.DataTypes.Documents.ParagraphType)" />
		public override int CompareTo(ParagraphType obj)
		{
			// Example: against a TableOfContents (7), 3.CompareTo(7) gives -1, so SplitParagraph
			// comes first; against Reference (9) it is also -1.
			return !(obj is SplitParagraph temp)
				? !(obj is null)
					? this.Tag.CompareTo(obj.Tag)
					: 1
				: this.CompareTo(temp);
		}

		/// <inheritdoc/>
		public int CompareTo(SplitParagraph other)
		{
			return isnull(other) ? 1 : 0;
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			// Because every instance is equal and hashes to 0, a HashSet keeps at most one
			// SplitParagraph.
			return 0;
		}

		/// <inheritdoc />
		public override string ToString()
		{
			return "SplitParagraph";
		}

		public SplitParagraph With()
		{
			return new SplitParagraph();
		}
	}

	/// <inheritdoc cref="TorvoTor.PerfectIt.DataTypes.Documents.ParagraphType" />
	[global::System.Serializable]
	public sealed class TableOfAcronymsHeader : global::TorvoTor.PerfectIt.DataTypes.Documents._ParagraphTypeBase
		, global::System.IEquatable<global::TorvoTor.PerfectIt.DataTypes.Documents.TableOfAcronymsHeader>
		, global::System.IComparable<global::TorvoTor.PerfectIt.DataTypes.Documents.TableOfAcronymsHeader>
		, global::System.IComparable
	{
		public TableOfAcronymsHeader()
		{}

		private TableOfAcronymsHeader(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{}

		/// <summary>
		/// Tag 10 places this case between Reference (9) and TableOfContentsHeader (11) in
		/// cross-case ordering.
		/// </summary>
		public override int Tag => 10;

		public static TableOfAcronymsHeader New() => new TableOfAcronymsHeader();

		public void Deconstruct()
		{}

		/// <inheritdoc />
		public void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{}

		public static bool operator ==(TableOfAcronymsHeader x, TableOfAcronymsHeader y)
		{
			return object.ReferenceEquals(x, y) ? true
				: (x?.Equals(y) ?? false);
		}

		public static bool operator !=(TableOfAcronymsHeader x, TableOfAcronymsHeader y)
		{
			return !(x == y);
		}

		public static bool operator >(TableOfAcronymsHeader x, TableOfAcronymsHeader y)
		{
			// An instance is greater only than null; against another TableOfAcronymsHeader,
			// CompareTo returns 0 and the result is false.
			return !object.ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0;
		}

		public static bool operator <(TableOfAcronymsHeader x, TableOfAcronymsHeader y)
		{
			return !object.ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0);
		}

		public static bool operator >=(TableOfAcronymsHeader x, TableOfAcronymsHeader y)
		{
			return object.ReferenceEquals(x, y) || x != null && x.CompareTo(y) >= 0;
		}

		public static bool operator <=(TableOfAcronymsHeader x, TableOfAcronymsHeader y)
		{
			return object.ReferenceEquals(x, y) || x is null && !(y is null) || x.CompareTo(y) <= 0;
		}

		/// <inheritdoc />
		public bool Equals(TableOfAcronymsHeader other)
		{
			return !isnull(other);
		}

		/// <inheritdoc cref="object.Equals(object)" />
		public override bool Equals(object obj)
		{
			// A TableOfContentsHeader or any other case is never equal here, even though all these
			// cases carry no data.
			return obj is TableOfAcronymsHeader temp && this.Equals(temp);
		}

		/// <inheritdoc cref="M:TorvoTor.PerfectIt.DataTypes.Documents.ParagraphType.Equals(TorvoTor.PerfectIt.DataTypes.Documents.ParagraphType)" />
		public override bool Equals(ParagraphType obj)
		{
			return obj is TableOfAcronymsHeader temp && this.Equals(temp);
		}

		/// <inheritdoc cref="System.IComparable.CompareTo(object)" />
		public override int CompareTo(object obj)
		{
			return !(obj is ParagraphType temp)
				? 1
				: this.CompareTo(temp);
		}

		/// <inheritdoc cref="M:TorvoTor.PerfectIt.DataTypes.Documents.ParagraphType.CompareTo(TorvoTor.PerfectIt.DataTypes.Documents.ParagraphType)" />
		public override int CompareTo(ParagraphType obj)
		{
			// Example: against a Reference (9), 10.CompareTo(9) is 1; against a
			// TableOfContentsHeader (11) it is -1.
			return !(obj is TableOfAcronymsHeader temp)
				? !(obj is null)
					? this.Tag.CompareTo(obj.Tag)
					: 1
				: this.CompareTo(temp);
		}

		/// <inheritdoc/>
		public int CompareTo(TableOfAcronymsHeader other)
		{
			return isnull(other) ? 1 : 0;
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			return 0;
		}

		/// <inheritdoc />
		public override string ToString()
		{
			return "TableOfAcronymsHeader";
		}

		public TableOfAcronymsHeader With()
		{
			// Returns a fresh instance, since there is nothing to copy.
			return new TableOfAcronymsHeader();
		}
	}

	/// <inheritdoc cref="TorvoTor.PerfectIt.DataTypes.Documents.ParagraphType" />
	[global::System.Serializable]
	public sealed class TableOfContents : global::TorvoTor.PerfectIt.DataTypes.Documents._ParagraphTypeBase
		, global::System.IEquatable<global::TorvoTor.PerfectIt.DataTypes.Documents.TableOfContents>
		, global::System.IComparable<global::TorvoTor.PerfectIt.DataTypes.Documents.TableOfContents>
		, global::System.IComparable
	{
		public TableOfContents()
		{}

		private TableOfContents(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{}

		/// <summary>
		/// Tag 7 sorts this case after SplitParagraph (3) and before Reference (9),
		/// TableOfAcronymsHeader (10) and TableOfContentsHeader (11).
		/// </summary>
		public override int Tag => 7;

		public static TableOfContents New() => new TableOfContents();

		public void Deconstruct()
		{}

		/// <inheritdoc />
		public void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{}

		public static bool operator ==(TableOfContents x, TableOfContents y)
		{
			return object.ReferenceEquals(x, y) ? true
				: (x?.Equals(y) ?? false);
		}

		public static bool operator !=(TableOfContents x, TableOfContents y)
		{
			return !(x == y);
		}

		public static bool operator >(TableOfContents x, TableOfContents y)
		{
			return !object.ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0;
		}

		public static bool operator <(TableOfContents x, TableOfContents y)
		{
			return !object.ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0);
		}

		public static bool operator >=(TableOfContents x, TableOfContents y)
		{
			return object.ReferenceEquals(x, y) || x != null && x.CompareTo(y) >= 0;
		}

		public static bool operator <=(TableOfContents x, TableOfContents y)
		{
			return object.ReferenceEquals(x, y) || x is null && !(y is null) || x.CompareTo(y) <= 0;
		}

		/// <inheritdoc />
		public bool Equals(TableOfContents other)
		{
			// Being non-null is the only condition for equality.
			return !isnull(other);
		}

		/// <inheritdoc cref="object.Equals(object)" />
		public override bool Equals(object obj)
		{
			return obj is TableOfContents temp && this.Equals(temp);
		}

		/// <inheritdoc cref="M:TorvoTor.PerfectIt.DataTypes.Documents.ParagraphType.Equals(TorvoTor.PerfectIt.DataTypes.Documents.ParagraphType)" />
		public override bool Equals(ParagraphType obj)
		{
			return obj is TableOfContents temp && this.Equals(temp);
		}

		/// <inheritdoc cref="System.IComparable.CompareTo(object)" />
		public override int CompareTo(object obj)
		{
			// Arguments that are not ParagraphType values, such as a string, give 1 and so rank
			// below this instance.
			return !(obj is ParagraphType temp)
				? 1
				: this.CompareTo(temp);
		}

		/// <inheritdoc cref="M:TorvoTor.PerfectIt.DataTypes.Documents.ParagraphType.CompareTo(TorvoTor.PerfectIt.DataTypes.Documents.ParagraphType)" />
		public override int CompareTo(ParagraphType obj)
		{
			// Example: against a TableOfContentsHeader (11), 7.CompareTo(11) is -1. Order follows
			// Tag, not the names that ToString returns.
			return !(obj is TableOfContents temp)
				? !(obj is null)
					? this.Tag.CompareTo(obj.Tag)
					: 1
				: this.CompareTo(temp);
		}

		/// <inheritdoc/>
		public int CompareTo(TableOfContents other)
		{
			return isnull(other) ? 1 : 0;
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			return 0;
		}

		/// <inheritdoc />
		public override string ToString()
		{
			// The case name is the whole text, since there are no fields to print.
			return "TableOfContents";
		}

		public TableOfContents With()
		{
			return new TableOfContents();
		}
	}

	/// <inheritdoc cref="TorvoTor.PerfectIt.DataTypes.Documents.ParagraphType" />
	[global::System.Serializable]
	public sealed class TableOfContentsHeader : global::TorvoTor.PerfectIt.DataTypes.Documents._ParagraphTypeBase
		, global::System.IEquatable<global::TorvoTor.PerfectIt.DataTypes.Documents.TableOfContentsHeader>
		, global::System.IComparable<global::TorvoTor.PerfectIt.DataTypes.Documents.TableOfContentsHeader>
		, global::System.IComparable
	{
		public TableOfContentsHeader()
		{}

		private TableOfContentsHeader(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{}

		/// <summary>
		/// Tag 11 is the highest here, so this case sorts after every other case in this file.
		/// </summary>
		public override int Tag => 11;

		public static TableOfContentsHeader New() => new TableOfContentsHeader();

		public void Deconstruct()
		{}

		/// <inheritdoc />
		public void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{}

		public static bool operator ==(TableOfContentsHeader x, TableOfContentsHeader y)
		{
			// Two distinct TableOfContentsHeader instances are ==, since Equals only checks y
			// against null.
			return object.ReferenceEquals(x, y) ? true
				: (x?.Equals(y) ?? false);
		}

		public static bool operator !=(TableOfContentsHeader x, TableOfContentsHeader y)
		{
			return !(x == y);
		}

		public static bool operator >(TableOfContentsHeader x, TableOfContentsHeader y)
		{
			return !object.ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0;
		}

		public static bool operator <(TableOfContentsHeader x, TableOfContentsHeader y)
		{
			return !object.ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0);
		}

		public static bool operator >=(TableOfContentsHeader x, TableOfContentsHeader y)
		{
			return object.ReferenceEquals(x, y) || x != null && x.CompareTo(y) >= 0;
		}

		public static bool operator <=(TableOfContentsHeader x, TableOfContentsHeader y)
		{
			// null <= x is true for any instance, while x <= null is false because CompareTo(null)
			// returns 1.
			return object.ReferenceEquals(x, y) || x is null && !(y is null) || x.CompareTo(y) <= 0;
		}

		/// <inheritdoc />
		public bool Equals(TableOfContentsHeader other)
		{
			return !isnull(other);
		}

		/// <inheritdoc cref="object.Equals(object)" />
		public override bool Equals(object obj)
		{
			return obj is TableOfContentsHeader temp && this.Equals(temp);
		}

		/// <inheritdoc cref="M:TorvoTor.PerfectIt.DataTypes.Documents.ParagraphType.Equals(TorvoTor.PerfectIt.DataTypes.Documents.ParagraphType)" />
		public override bool Equals(ParagraphType obj)
		{
			return obj is TableOfContentsHeader temp && this.Equals(temp);
		}

		/// <inheritdoc cref="System.IComparable.CompareTo(object)" />
		public override int CompareTo(object obj)
		{
			return !(obj is ParagraphType temp)
				? 1
				: this.CompareTo(temp);
		}

		/// <inheritdoc cref="M:TorvoTor.PerfectIt.DataTypes.Documents.ParagraphType.CompareTo(TorvoTor.PerfectIt.DataTypes.Documents.ParagraphType)" />
		public override int CompareTo(ParagraphType obj)
		{
			// Example: against a SplitParagraph (3), 11.CompareTo(3) is 1, while another
			// TableOfContentsHeader goes to the typed overload and gives 0.
			return !(obj is TableOfContentsHeader temp)
				? !(obj is null)
					? this.Tag.CompareTo(obj.Tag)
					: 1
				: this.CompareTo(temp);
		}

		/// <inheritdoc/>
		public int CompareTo(TableOfContentsHeader other)
		{
			// Every pair of instances ties at 0, and null ranks below with 1.
			return isnull(other) ? 1 : 0;
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			return 0;
		}

		/// <inheritdoc />
		public override string ToString()
		{
			return "TableOfContentsHeader";
		}

		public TableOfContentsHeader With()
		{
			// No fields, so the copy is just a new instance.
			return new TableOfContentsHeader();
		}
	}
}
