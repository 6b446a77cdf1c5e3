/*
 * Immutable, serializable command pairing a style id with a decimal edition, the case of the style
 * command union that Match hands to its publish handler and Tag 4 identifies. Equality, ordering
 * and hashing all take StyleId first and Edition second, so commands for one style sort by
 * edition. With and the two lenses return new instances instead of mutating, and the serialization
 * constructor and GetObjectData exchange both fields under their nameof keys.
 */
#pragma warning disable 1591

namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
	using TorvoTor.PerfectIt.DataTypes.Checks;
	using LanguageExt;
	using LanguageExt.ClassInstances;
	using System;
	using System.Text;
	using static LanguageExt.Prelude;
	
	[Serializable]
	public sealed class PublishStyleCommand  : 
		_StyleCommandBase,
		IEquatable<PublishStyleCommand>, 
		IComparable<PublishStyleCommand>,
		System.IComparable
	{
		public readonly StyleId StyleId;
		public readonly decimal Edition;

		public PublishStyleCommand(
			StyleId StyleId, 
			decimal Edition)
		{
			this.StyleId = StyleId;
			this.Edition = Edition;
		}

		#region Serialization
		/// <summary>
		/// Reads the StyleId and Edition keys written by GetObjectData; the nameof keys tie the
		/// stored names to the field names.
		/// </summary>
		private PublishStyleCommand (
		System.Runtime.Serialization.SerializationInfo info,
		System.Runtime.Serialization.StreamingContext context) 
		{ 
			StyleId = (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId));
			Edition = (decimal)info.GetValue(nameof(Edition), typeof(decimal));
		}
		
		#endregion
		
		/// <summary>
		/// Tag 4 is what CompareTo(StyleCommand) uses against other kinds: a publish command sorts
		/// before a DeleteStyleOptionCommand, whose Tag is 10.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "RECS0083:Shows NotImplementedException throws in the quick task bar", Justification = "<Pending>")]
		public override int Tag => 4;

		
		/// <summary>
		/// Only the PublishStyleCommand delegate runs, receiving this; the rest are ignored.
		/// </summary>
		public override RETURN Match<RETURN>(
			Func<CreateStyleCommand, RETURN> CreateStyleCommand, 
			Func<UpdateStyleCommand, RETURN> UpdateStyleCommand, 
			Func<DeleteStyleCommand, RETURN> DeleteStyleCommand, 
			Func<PublishStyleCommand, RETURN> PublishStyleCommand, 
			Func<CreateStyleChoiceCommand, RETURN> CreateStyleChoiceCommand, 
			Func<UpdateStyleChoiceCommand, RETURN> UpdateStyleChoiceCommand, 
			Func<DeleteStyleChoiceCommand, RETURN> DeleteStyleChoiceCommand, 
			Func<CreateStyleOptionCommand, RETURN> CreateStyleOptionCommand, 
			Func<UpdateStyleOptionCommand, RETURN> UpdateStyleOptionCommand, 
			Func<DeleteStyleOptionCommand, RETURN> DeleteStyleOptionCommand, 
			Func<CreateStyleCustomOptionCommand, RETURN> CreateStyleCustomOptionCommand, 
			Func<UpdateStyleCustomOptionCommand, RETURN> UpdateStyleCustomOptionCommand, 
			Func<DeleteStyleCustomOptionCommand, RETURN> DeleteStyleCustomOptionCommand, 
			Func<CreateStyleFineTuningCommand, RETURN> CreateStyleFineTuningCommand, 
			Func<UpdateStyleFineTuningCommand, RETURN> UpdateStyleFineTuningCommand, 
			Func<DeleteStyleFineTuningCommand, RETURN> DeleteStyleFineTuningCommand, 
			Func<CreateStyleCustomCheckCommand, RETURN> CreateStyleCustomCheckCommand, 
			Func<UpdateStyleCustomCheckCommand, RETURN> UpdateStyleCustomCheckCommand, 
			Func<DeleteStyleCustomCheckCommand, RETURN> DeleteStyleCustomCheckCommand, 
			Func<CreateStyleGlobalSettingCommand, RETURN> CreateStyleGlobalSettingCommand, 
			Func<UpdateStyleGlobalSettingCommand, RETURN> UpdateStyleGlobalSettingCommand,
			Func<DeleteStyleGlobalSettingCommand, RETURN> DeleteStyleGlobalSettingCommand) =>
				PublishStyleCommand(this);

		public static PublishStyleCommand New(
			StyleId StyleId, 
			decimal Edition) =>
				new PublishStyleCommand(
					StyleId, 
					Edition);


		public void Deconstruct(
			out StyleId StyleId, 
			out decimal Edition)
		{
			StyleId = this.StyleId;
			Edition = this.Edition;
		}

		#region Serialization
		public void GetObjectData(
			System.Runtime.Serialization.SerializationInfo info,
    		System.Runtime.Serialization.StreamingContext context) 
		{
			info.AddValue(nameof(StyleId), StyleId);
			info.AddValue(nameof(Edition), Edition);
		}
		
		#endregion
		
		/// <summary>
		/// Same-reference and both-null cases are equal; otherwise a null x gives false and a
		/// non-null x defers to Equals.
		/// </summary>
		public static bool operator == (PublishStyleCommand x, PublishStyleCommand y) =>
			ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

		public static bool operator != (PublishStyleCommand x, PublishStyleCommand y) =>
			!(x == y);

		public static bool operator > (PublishStyleCommand x, PublishStyleCommand y) =>
			!ReferenceEquals(x, y) && !ReferenceEquals(x, null) && (x.CompareTo(y) > 0);

		/// <summary>
		/// Null is less than any non-null command; for a non-null x the result follows CompareTo.
		/// </summary>
		public static bool operator < (PublishStyleCommand x, PublishStyleCommand y) =>
			!ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || (x.CompareTo(y) < 0));

		/// <summary>
		/// A null x is &gt;= only a null y; a non-null x is &gt;= unless CompareTo is negative, so
		/// it is &gt;= null.
		/// </summary>
		public static bool operator >= (PublishStyleCommand x, PublishStyleCommand y) =>
			ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !(x.CompareTo(y) < 0));

		public static bool operator <= (PublishStyleCommand x, PublishStyleCommand y) =>
			ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || !(x.CompareTo(y) > 0));

		/// <summary>
		/// Edition uses decimal equality, so 1.0m and 1.00m count as equal even though they print
		/// differently.
		/// </summary>
		public bool Equals(PublishStyleCommand other)
		{
			if (isnull(other)) return false;
			if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
			if (!default(EqDefault<decimal>).Equals(Edition, other.Edition)) return false;
			return true;
		}
		
		public override bool Equals(object obj) =>
			obj is PublishStyleCommand rhs
				? Equals(rhs)
				: false;

		public override bool Equals(StyleCommand obj) =>
			obj is PublishStyleCommand rhs
				? Equals(rhs)
				: false;
		
		/// <summary>
		/// Anything other than a PublishStyleCommand, null included, compares as 1.
		/// </summary>
		public override int CompareTo(object obj) =>
			obj is PublishStyleCommand rhs
				? CompareTo(rhs)
				: 1;

		/// <summary>
		/// Commands of different kinds order by Tag, not by their fields.
		/// </summary>
		public override int CompareTo(StyleCommand obj) =>
			obj is PublishStyleCommand rhs
				? CompareTo(rhs)
				: obj == null ? 1 : Tag.CompareTo(obj.Tag);

		/// <summary>
		/// StyleId decides first; for one style, edition 1.5 against 2 returns a negative value, so
		/// the lower edition sorts first.
		/// </summary>
		public int CompareTo(PublishStyleCommand other)
		{
			var __cmp = 0;
			if (isnull(other)) return 1;
			__cmp = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
			if(__cmp != 0) return __cmp;
			__cmp = default(OrdDefault<decimal>).Compare(Edition, other.Edition);
			if(__cmp != 0) return __cmp;
			return 0;			
		}
		
		/// <summary>
		/// XORs each field's hash into a fixed seed and multiplies by a fixed constant, StyleId
		/// first then Edition; unchecked makes overflow wrap.
		/// </summary>
		public override int GetHashCode()
		{
			unchecked
			{
				int hash = -2128831035;
				hash = ((default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * 16777619);
				hash = ((default(HashableDefault<decimal>).GetHashCode(Edition) ^ hash) * 16777619);
				return hash;
			}
		}
		
		/// <summary>
		/// Gives e.g. PublishStyle(style, 2.5), the edition formatted by decimal.ToString under the
		/// current culture.
		/// </summary>
		public override string ToString()
		{
			var sb = new StringBuilder("PublishStyle(");
			sb.Append(isnull(StyleId) ? "Null" : $"{StyleId}");
			sb.Append(", ");
			sb.Append(isnull(Edition) ? "Null" : $"{Edition}");
			sb.Append(')');
			return sb.ToString();
		}
		
		/// <summary>
		/// Edition is nullable here only to mark omission: null keeps the current edition, while
		/// With(Edition: 0m) sets it to zero.
		/// </summary>
		public PublishStyleCommand With(
			StyleId StyleId = null,
			decimal? Edition = default) =>
			new PublishStyleCommand(
				StyleId ?? this.StyleId,
				Edition ?? this.Edition);

		public static Lens<PublishStyleCommand, StyleId> styleId => lw.styleId;

		public static Lens<PublishStyleCommand, decimal> edition => lw.edition;

		/// <summary>
		/// Lenses are created once and shared by the public properties.
		/// </summary>
		private static class lw
		{
			public static readonly Lens<PublishStyleCommand, StyleId> 
				styleId = Lens<PublishStyleCommand, StyleId>.New(
					a => a.StyleId,
					a => b => b.With(a, default));
			/// <summary>
			/// The new edition converts to a non-null decimal?, so With always applies it, while
			/// the default StyleId keeps the current one.
			/// </summary>
			public static readonly Lens<PublishStyleCommand, decimal> 
				edition = Lens<PublishStyleCommand, decimal>.New(
					a => a.Edition,
					a => b => b.With(default, a));

		}		
	}
}
#pragma warning restore 1591
