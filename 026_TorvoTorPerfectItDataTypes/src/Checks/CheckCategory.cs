/*
 * Immutable check category whose equality, ordering and hashing come from the LanguageExt record
 * base and depend on Id alone, because Name and Description are marked non-structural. Its
 * checksum hash is also built from Id.
 */
using System.Runtime.Serialization;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;

namespace TorvoTor.PerfectIt.DataTypes.Checks
{
	public class CheckCategory : Record<CheckCategory>
	{
		[NonShow]
		public readonly int Id;
		
		/// <summary>
		/// Being non-structural, two categories with the same Id but different names compare equal.
		/// </summary>
		[NonStructural]
		public readonly string Name;

		[NonStructural]
		[NonShow]
		public readonly string Description;

		/// <summary>
		/// (Empty) CheckCategory
		/// </summary>
		public static readonly CheckCategory Empty = new CheckCategory(-1, "", string.Empty);

		public CheckCategory(
			int id,
			string name,
			string description
		)
		{
			Id = id;
			Name = name;
			Description = description;
		}

		// Deserialization constructor
		private CheckCategory(
			SerializationInfo info,
			StreamingContext context
		) : base(info, context)
		{
		}

		/// <summary>
		/// Returns the name of the check category.
		/// </summary>
		/// <returns>The check category's name</returns>
		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// A constructor.
		/// </summary>
		public static CheckCategory New(
			int id,
			string name,
			string description
		)
		{
			return new CheckCategory(id, name, description);
		}

		/// <summary>
		/// Record equality looks only at Id, so any category with Id -1 matches Empty and hashes to
		/// 0. Every other category hashes its Id, starting from the FNV offset basis.
		/// </summary>
		public static int GetChecksumHash(CheckCategory value) => value == Empty
			? 0
			: ChecksumHashHelper.Calculate(
				FnvHashAlgorithm.FnvOffsetBasis,
				(ChecksumHashHelper.HashCalculator<int>.Hash, value.Id)
			);
	}
}
