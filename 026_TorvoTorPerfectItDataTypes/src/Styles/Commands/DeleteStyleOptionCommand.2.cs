/*
 * Immutable, serializable command holding a style id, check id and style option; Match routes it
 * to its own handler and Tag 10 places it among the other command kinds. Equality, ordering and
 * hashing all walk StyleId, CheckId, then Option, so they agree on which fields make two commands
 * the same. Changes happen by copying: With and the lenses rebuild instances from the readonly
 * fields, and the serialization constructor and GetObjectData exchange the fields under matching
 * nameof keys. Missing XML doc warnings are off for the whole file.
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
	public sealed class DeleteStyleOptionCommand  : 
		_StyleCommandBase,
		IEquatable<DeleteStyleOptionCommand>, 
		IComparable<DeleteStyleOptionCommand>,
		System.IComparable
	{
		public readonly StyleId StyleId;
		public readonly CheckId CheckId;
		public readonly StyleOption Option;

		public DeleteStyleOptionCommand(
			StyleId StyleId, 
			CheckId CheckId, 
			StyleOption Option)
		{
			this.StyleId = StyleId;
			this.CheckId = CheckId;
			this.Option = Option;
		}

		#region Serialization
		/// <summary>
		/// Reads the keys GetObjectData writes; both use nameof, so renaming a field renames its
		/// key and older serialized data stops loading.
		/// </summary>
		private DeleteStyleOptionCommand (
		System.Runtime.Serialization.SerializationInfo info,
		System.Runtime.Serialization.StreamingContext context) 
		{ 
			StyleId = (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId));
			CheckId = (CheckId)info.GetValue(nameof(CheckId), typeof(CheckId));
			Option = (StyleOption)info.GetValue(nameof(Option), typeof(StyleOption));
		}
		
		#endregion
		
		/// <summary>
		/// Tag orders different command kinds in CompareTo(StyleCommand); at 10 this case sorts
		/// after PublishStyleCommand, whose Tag is 4.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "RECS0083:Shows NotImplementedException throws in the quick task bar", Justification = "<Pending>")]
		public override int Tag => 10;

		
		/// <summary>
		/// Invokes only the DeleteStyleOptionCommand delegate with this; every other delegate is
		/// accepted but never called.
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
				DeleteStyleOptionCommand(this);

		public static DeleteStyleOptionCommand New(
			StyleId StyleId, 
			CheckId CheckId, 
			StyleOption Option) =>
				new DeleteStyleOptionCommand(
					StyleId, 
					CheckId, 
					Option);


		public void Deconstruct(
			out StyleId StyleId, 
			out CheckId CheckId, 
			out StyleOption Option)
		{
			StyleId = this.StyleId;
			CheckId = this.CheckId;
			Option = this.Option;
		}

		#region Serialization
		public void GetObjectData(
			System.Runtime.Serialization.SerializationInfo info,
    		System.Runtime.Serialization.StreamingContext context) 
		{
			info.AddValue(nameof(StyleId), StyleId);
			info.AddValue(nameof(CheckId), CheckId);
			info.AddValue(nameof(Option), Option);
		}
		
		#endregion
		
		/// <summary>
		/// True for the same reference, both null included; a null left side with a non-null right
		/// is false without calling Equals.
		/// </summary>
		public static bool operator == (DeleteStyleOptionCommand x, DeleteStyleOptionCommand y) =>
			ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

		public static bool operator != (DeleteStyleOptionCommand x, DeleteStyleOptionCommand y) =>
			!(x == y);

		/// <summary>
		/// Null is never greater; non-null versus null is greater because CompareTo returns 1 for
		/// null.
		/// </summary>
		public static bool operator > (DeleteStyleOptionCommand x, DeleteStyleOptionCommand y) =>
			!ReferenceEquals(x, y) && !ReferenceEquals(x, null) && (x.CompareTo(y) > 0);

		public static bool operator < (DeleteStyleOptionCommand x, DeleteStyleOptionCommand y) =>
			!ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || (x.CompareTo(y) < 0));

		public static bool operator >= (DeleteStyleOptionCommand x, DeleteStyleOptionCommand y) =>
			ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !(x.CompareTo(y) < 0));

		/// <summary>
		/// &amp;&amp; binds tighter than ||, so a null x with non-null y short-circuits to true and
		/// x.CompareTo runs only when x is not null.
		/// </summary>
		public static bool operator <= (DeleteStyleOptionCommand x, DeleteStyleOptionCommand y) =>
			ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || !(x.CompareTo(y) > 0));

		/// <summary>
		/// Checks StyleId, CheckId, then Option with each type's default equality, stopping at the
		/// first mismatch; a null other is never equal.
		/// </summary>
		public bool Equals(DeleteStyleOptionCommand other)
		{
			if (isnull(other)) return false;
			if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
			if (!default(EqDefault<CheckId>).Equals(CheckId, other.CheckId)) return false;
			if (!default(EqDefault<StyleOption>).Equals(Option, other.Option)) return false;
			return true;
		}
		
		public override bool Equals(object obj) =>
			obj is DeleteStyleOptionCommand rhs
				? Equals(rhs)
				: false;

		public override bool Equals(StyleCommand obj) =>
			obj is DeleteStyleOptionCommand rhs
				? Equals(rhs)
				: false;
		
		/// <summary>
		/// Returns 1 for null and for every other type, other command kinds included, whereas the
		/// StyleCommand overload orders other kinds by Tag.
		/// </summary>
		public override int CompareTo(object obj) =>
			obj is DeleteStyleOptionCommand rhs
				? CompareTo(rhs)
				: 1;

		/// <summary>
		/// Example: against a PublishStyleCommand this returns 10.CompareTo(4), which is positive.
		/// </summary>
		public override int CompareTo(StyleCommand obj) =>
			obj is DeleteStyleOptionCommand rhs
				? CompareTo(rhs)
				: obj == null ? 1 : Tag.CompareTo(obj.Tag);

		/// <summary>
		/// The first differing field decides, so commands for the same style and check are ordered
		/// by Option alone.
		/// </summary>
		public int CompareTo(DeleteStyleOptionCommand other)
		{
			var __cmp = 0;
			if (isnull(other)) return 1;
			__cmp = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
			if(__cmp != 0) return __cmp;
			__cmp = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);
			if(__cmp != 0) return __cmp;
			__cmp = default(OrdDefault<StyleOption>).Compare(Option, other.Option);
			if(__cmp != 0) return __cmp;
			return 0;			
		}
		
		/// <summary>
		/// Starts from a fixed seed and, per field, XORs in the field hash then multiplies by a
		/// fixed constant; unchecked lets overflow wrap instead of throwing.
		/// </summary>
		public override int GetHashCode()
		{
			unchecked
			{
				int hash = -2128831035;
				hash = ((default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * 16777619);
				hash = ((default(HashableDefault<CheckId>).GetHashCode(CheckId) ^ hash) * 16777619);
				hash = ((default(HashableDefault<StyleOption>).GetHashCode(Option) ^ hash) * 16777619);
				return hash;
			}
		}
		
		/// <summary>
		/// Produces DeleteStyleOption(style, check, option), writing Null for any missing field.
		/// </summary>
		public override string ToString()
		{
			var sb = new StringBuilder("DeleteStyleOption(");
			sb.Append(isnull(StyleId) ? "Null" : $"{StyleId}");
			sb.Append(", ");
			sb.Append(isnull(CheckId) ? "Null" : $"{CheckId}");
			sb.Append(", ");
			sb.Append(isnull(Option) ? "Null" : $"{Option}");
			sb.Append(')');
			return sb.ToString();
		}
		
		/// <summary>
		/// A null argument keeps the current value, so With cannot set a field to null and With()
		/// returns an equal copy.
		/// </summary>
		public DeleteStyleOptionCommand With(
			StyleId StyleId = null,
			CheckId CheckId = null,
			StyleOption Option = null) =>
			new DeleteStyleOptionCommand(
				StyleId ?? this.StyleId,
				CheckId ?? this.CheckId,
				Option ?? this.Option);

		public static Lens<DeleteStyleOptionCommand, StyleId> styleId => lw.styleId;

		public static Lens<DeleteStyleOptionCommand, CheckId> checkId => lw.checkId;

		public static Lens<DeleteStyleOptionCommand, StyleOption> option => lw.option;

		/// <summary>
		/// Static readonly fields build each lens once; the public properties hand out those same
		/// instances.
		/// </summary>
		private static class lw
		{
			/// <summary>
			/// The setter passes default for the other fields, which With keeps; setting a null
			/// StyleId through the lens leaves it unchanged.
			/// </summary>
			public static readonly Lens<DeleteStyleOptionCommand, StyleId> 
				styleId = Lens<DeleteStyleOptionCommand, StyleId>.New(
					a => a.StyleId,
					a => b => b.With(a, default, default));
			public static readonly Lens<DeleteStyleOptionCommand, CheckId> 
				checkId = Lens<DeleteStyleOptionCommand, CheckId>.New(
					a => a.CheckId,
					a => b => b.With(default, a, default));
			public static readonly Lens<DeleteStyleOptionCommand, StyleOption> 
				option = Lens<DeleteStyleOptionCommand, StyleOption>.New(
					a => a.Option,
					a => b => b.With(default, default, a));

		}		
	}
}
#pragma warning restore 1591
