using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Text;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
	/// <summary>
	/// Represents a grouping for a StyleChoice.
	/// Stores name and description for the group.
	/// </summary>
	[Serializable]
	[ChecksumHash]
	public sealed class StyleChoiceGroup : IEquatable<StyleChoiceGroup>, IComparable<StyleChoiceGroup>, IComparable
	{
		/// <summary>
		/// A predefined group to combine the values in the legacy single group.
		/// </summary>
		public static readonly StyleChoiceGroup Empty = New(StyleChoiceGroupName.Empty, StyleChoiceGroupDescription.Empty);

		public StyleChoiceGroup(StyleChoiceGroupName Name, StyleChoiceGroupDescription Description)
		{
			this.Name = Name;
			this.Description = Description;
		}

		/// <summary>Gets the name of the group.</summary>
		public StyleChoiceGroupName Name { get; }

		/// <summary>Gets the description of the group.</summary>
		public StyleChoiceGroupDescription Description { get; }

		/// <summary>
		/// Returns a new StyleChoiceGroup.
		/// </summary>
		/// <param name="Name">Name of group</param>
		/// <param name="Description">Description of group</param>
		public static StyleChoiceGroup New(StyleChoiceGroupName Name, StyleChoiceGroupDescription Description) =>
			new StyleChoiceGroup(Name, Description);

		public void Deconstruct(out StyleChoiceGroupName Name, out StyleChoiceGroupDescription Description)
		{
			Name = this.Name;
			Description = this.Description;
		}

		/// <summary>
		/// Serialization constructor
		/// </summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Serialization context</param>
		private StyleChoiceGroup(SerializationInfo info, StreamingContext context)
		{
			Name = (StyleChoiceGroupName)info.GetValue(nameof(Name), typeof(StyleChoiceGroupName));
			Description = (StyleChoiceGroupDescription)info.GetValue(nameof(Description), typeof(StyleChoiceGroupDescription));
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue(nameof(Name), Name);
			info.AddValue(nameof(Description), Description);
		}

		/// <summary>
		/// Two nulls are equal through ReferenceEquals; a null left side with a non-null right side
		/// is unequal.
		/// </summary>
		public static bool operator ==(StyleChoiceGroup x, StyleChoiceGroup y) =>
			ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

		public static bool operator !=(StyleChoiceGroup x, StyleChoiceGroup y) =>
			!(x == y);

		public static bool operator >(StyleChoiceGroup x, StyleChoiceGroup y) =>
			!ReferenceEquals(x, y) &&
			(x is not null && x.CompareTo(y) > 0);

		/// <summary>
		/// A null operand sorts below any instance, matching CompareTo returning 1 for a null
		/// argument. A null left side is never greater, and two nulls are neither less nor greater.
		/// </summary>
		public static bool operator <(StyleChoiceGroup x, StyleChoiceGroup y) =>
			!ReferenceEquals(x, y) &&
			(x is null && y is not null || x.CompareTo(y) < 0);

		public static bool operator >=(StyleChoiceGroup x, StyleChoiceGroup y) =>
			ReferenceEquals(x, y) || (x is not null && x.CompareTo(y) >= 0);

		public static bool operator <=(StyleChoiceGroup x, StyleChoiceGroup y) =>
			ReferenceEquals(x, y) || (x is null && y is not null || x.CompareTo(y) <= 0);

		[SuppressMessage("Style", "IDE0046:Convert to conditional expression", Justification = "Verbose for readability")]
		public bool Equals(StyleChoiceGroup other)
		{
			// A null argument is never equal; otherwise name and description must both match.
			if (isnull(other))
			{
				return false;
			}

			// Equals over all included fields
			if (!new EqDefault<StyleChoiceGroupName>().Equals(Name, other.Name))
			{
				return false;
			}

			if (!new EqDefault<StyleChoiceGroupDescription>().Equals(Description, other.Description))
			{
				return false;
			}

			return true;
		}

		public override bool Equals(object obj) =>
			obj is StyleChoiceGroup v && Equals(v);

		public int CompareTo(object obj)
		{
			// Any object that is not a StyleChoiceGroup, including null, sorts below this
			// instance.
			if (obj is not StyleChoiceGroup other)
			{
				return 1;
			}

			return CompareTo(other);
		}

		public int CompareTo(StyleChoiceGroup other)
		{
			// A null argument sorts below any instance, so nulls order first.
			if (isnull(other))
			{
				return 1;
			}

			int comparison = 0;

			// Compare over all included fields
			comparison = new OrdDefault<StyleChoiceGroupName>().Compare(Name, other.Name);

			// Ordering is by name first; description only breaks ties between equal names.
			if (comparison != 0)
			{
				return comparison;
			}

			comparison = new OrdDefault<StyleChoiceGroupDescription>().Compare(Description, other.Description);

			if (comparison != 0)
			{
				return comparison;
			}

			return 0;
		}

		public override int GetHashCode()
		{
			// These are the 32-bit FNV-1a offset basis and prime. Each field's hash is XORed in
			// and then multiplied, so swapping field order changes the result. The fields match
			// those in Equals, so equal groups hash equally.
			var hashCode = unchecked((int)2166136261);

			// Combine all included fields
			hashCode = (new HashableDefault<StyleChoiceGroupName>().GetHashCode(Name) ^ hashCode) * 16777619;
			hashCode = (new HashableDefault<StyleChoiceGroupDescription>().GetHashCode(Description) ^ hashCode) * 16777619;

			return hashCode;
		}

		public override string ToString()
		{
			var builder = new StringBuilder($"{{Name");
			builder.Append(isnull(Name) ? ":null" : $":\"{Name}\"");
			builder.Append($",Description");
			builder.Append(isnull(Description) ? ":null" : $":\"{Description}\"");
			builder.Append(')');
			return builder.ToString();
		}

		/// <summary>
		/// Returns a new StyleChoiceGroup where the Name property is replaced with the specified value, and all other propertied are the same.
		/// If Name is not set then the original Name is used.
		/// </summary>
		public StyleChoiceGroup With(StyleChoiceGroupName Name = null, StyleChoiceGroupDescription Description = null) =>
			new StyleChoiceGroup(Name ?? this.Name, Description ?? this.Description);

		/// <summary>
		/// Gets a lens for the Name property.
		/// </summary>
		public static Lens<StyleChoiceGroup, StyleChoiceGroupName> name => LensCache.Name;

		/// <summary>
		/// Gets a lens for the Description property.
		/// </summary>
		public static Lens<StyleChoiceGroup, StyleChoiceGroupDescription> description => LensCache.Description;

		/// <summary>
		/// Gets the checksum hash for this value;
		/// This should change when the data contract changes.
		/// </summary>
		public static int GetChecksumHash(StyleChoiceGroup value) =>
			ChecksumHashHelper.Calculate(
				(ChecksumHashHelper.HashCalculator<StyleChoiceGroupName>.Hash, value.Name),
				(ChecksumHashHelper.HashCalculator<StyleChoiceGroupDescription>.Hash, value.Description));

		private static class LensCache
		{
			/// <summary>
			/// Setters go through With, which treats a null argument as keeping the current value,
			/// so setting a lens to null leaves the property unchanged.
			/// </summary>
			public static readonly Lens<StyleChoiceGroup, StyleChoiceGroupName> Name = Lens<StyleChoiceGroup, StyleChoiceGroupName>.New(
				a => a.Name,
				a => g => g.With(Name: a)
			);

			public static readonly Lens<StyleChoiceGroup, StyleChoiceGroupDescription> Description = Lens<StyleChoiceGroup, StyleChoiceGroupDescription>.New(
				a => a.Description,
				a => g => g.With(Description: a)
			);
		}
	}
}
