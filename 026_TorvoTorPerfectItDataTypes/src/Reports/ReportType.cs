/*
 * Immutable report descriptor built on LanguageExt Record, whose identity rests on Id alone. Every
 * other field is marked NonStructural, so Record's equality, ordering and hashing ignore them, and
 * GetChecksumHash also feeds only Id. Copies are made through With, and each static lens in
 * LensFields reads one field and sets it by calling With.
 */
using System;
using System.Runtime.Serialization;
using LanguageExt;
using TorvoTor.DataTypes.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;

using static LanguageExt.Prelude;
namespace TorvoTor.PerfectIt.DataTypes.Reports
{
    [ChecksumHash]
    public class ReportType : Record<ReportType>
	{
		/// <summary>
		/// This is the only structural field, so two ReportTypes with Id 3 but different names or
		/// orders compare equal.
		/// </summary>
		[NonShow]
		public readonly ReportId Id;
		[NonStructural, NonShow]
		public readonly int Order;
		[NonStructural]
		public readonly ReportName Name;
		[NonStructural, NonShow]
		public readonly ReportDisplayName DisplayName;
		[NonStructural, NonShow]
		public readonly ReportDescription Description;

		public ReportType(
			ReportId id,
			int order,
			ReportName name,
			ReportDisplayName displayName,
			ReportDescription description)
		{
			Id = id;
			Order = order;
			Name = name;
			DisplayName = displayName;
			Description = description;
		}
		
		/// <summary>
		/// Placeholder with Order -1 and the zero id; since Order is NonStructural, equality with
		/// Empty depends only on Id 0.
		/// </summary>
		public static readonly ReportType Empty = 
			new ReportType(ReportId.Empty, -1, ReportName.Empty, ReportDisplayName.Empty, ReportDescription.Empty);

		/// <summary>
		/// Overrides the Record rendering, so the text is just Name.Value, for example an empty
		/// string for Empty.
		/// </summary>
		public override string ToString() => Name.Value;
		
		public static ReportType New (
			ReportId id,
			int order,
			ReportName name,
			ReportDisplayName displayName,
			ReportDescription description) => new ReportType(id, order, name, displayName, description);


		/// <summary>
		/// Each null argument keeps the current value, so a field cannot be cleared this way. Order
		/// is int? so that passing 0 can be told apart from leaving it out.
		/// </summary>
		public ReportType With(
			ReportId Id = null,
			int? Order = null,
			ReportName Name = null,
			ReportDisplayName DisplayName = null,
			ReportDescription Description = null) => new ReportType(
			Id ?? this.Id, Order.GetValueOrDefault(this.Order), Name ?? this.Name, DisplayName ?? this.DisplayName, Description ?? this.Description);

		/// <summary>
		/// Setting through the order lens with 5 yields a With copy whose Order is 5, leaving the
		/// source instance unchanged.
		/// </summary>
		public static Lens<ReportType, ReportId> id => LensFields.id;

		public static Lens<ReportType, int> order => LensFields.order;

		public static Lens<ReportType, ReportName> name => LensFields.name;

		public static Lens<ReportType, ReportDisplayName> displayName => LensFields.displayName;

		public static Lens<ReportType, ReportDescription> description => LensFields.description;

			/// <summary>
			/// Hashes only Id, in line with structural equality, so renaming a report leaves its
			/// checksum hash unchanged.
			/// </summary>
			public static int GetChecksumHash(ReportType value)
			{
				return ChecksumHashHelper.Calculate(
					new (Func<object, int, int>, object)[] { (ChecksumHashHelper.HashCalculator<ReportId>.Hash, value.Id) }
);
		}
		
	    /// <summary>
	    /// Passes serialization data to the Record base constructor so that instances can be
	    /// rebuilt on deserialization.
	    /// </summary>
	    private ReportType(SerializationInfo info, StreamingContext context) : base(info, context) { }

		/// <summary>
		/// Each lens is created once as a static readonly field and returned by the matching public
		/// property on ReportType.
		/// </summary>
		private static class LensFields
		{
			public static readonly Lens<ReportType, ReportId> id = Lens<ReportType, ReportId>.New(
				a => a.Id,
				a => {
				return b => b.With(Id: a);
				});

			public static readonly Lens<ReportType, int> order = Lens<ReportType, int>.New(
				a => a.Order,
				a => {
				return b => b.With(Order: a);
				});

			public static readonly Lens<ReportType, ReportName> name = Lens<ReportType, ReportName>.New(
				a => a.Name,
				a => {
				return b => b.With(Name: a);
				});

			public static readonly Lens<ReportType, ReportDisplayName> displayName = Lens<ReportType, ReportDisplayName>.New(
				a => a.DisplayName,
				a => {
				return b => b.With(DisplayName: a);
				});

			public static readonly Lens<ReportType, ReportDescription> description = Lens<ReportType, ReportDescription>.New(
				a => a.Description,
				a => {
				return b => b.With(Description: a);
				});
		}
	}
}
