using System;
using System.Runtime.Serialization;
using System.Text;
using TorvoTor.PerfectIt.DataTypes.FeaturePacks;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;
using LanguageExt;
using LanguageExt.ClassInstances;

namespace TorvoTor.PerfectIt.DataTypes.Application
{
	/// <summary>
	/// An application.
	/// </summary>
	[Serializable]
	[ChecksumHash]
	public sealed class App : IEquatable<App>, IComparable<App>, IComparable
	{
		public App(
			AppId Id,
			AppName Name
		)
		{
			this.Id = Id;
			this.Name = Name;
		}

		/// <summary>
		/// Reads the same keys GetObjectData writes. The keys come from nameof, so renaming Id or
		/// Name breaks data serialized before the rename.
		/// </summary>
		private App(
			SerializationInfo info,
			StreamingContext context
		)
		{
			Id = (AppId) info.GetValue(nameof(Id), typeof(AppId));
			Name = (AppName) info.GetValue(nameof(Name), typeof(AppName));
		}

		/// <summary>
		/// Gets the unique identifier for the application, which may or may
		/// not be the same as the feature package id used to populate it.
		/// </summary>
		public AppId Id { get; }

		/// <summary>
		/// Gets the name of the application.
		/// </summary>
		public AppName Name { get; }

		/// <summary>
		/// A constructor.
		/// </summary>
		/// <param name="Id">
		/// The unique identifier for the application, which may or may
		/// not be the same as the feature package id used to populate it.
		/// </param>
		/// <param name="Name">
		/// The name of the application.
		/// </param>
		public static App New(
			AppId Id,
			AppName Name
		)
		{
			return new App(Id, Name);
		}

		/// <summary>
		/// Deconstruct pattern-matching method
		/// </summary>
		/// <param name="Id">
		/// The unique identifier for the application, which may or may
		/// not be the same as the feature package id used to populate it.
		/// </param>
		/// <param name="Name">
		/// The name of the application.
		/// </param>
		public void Deconstruct(
			out AppId Id,
			out AppName Name
		)
		{
			Id = this.Id;
			Name = this.Name;
		}

		/// <summary>
		/// Writes the members to the serialization info.
		/// </summary>
		public void GetObjectData(
			SerializationInfo info,
			StreamingContext context
		)
		{
			info.AddValue(nameof(Id), Id);
			info.AddValue(nameof(Name), Name);
		}

		/// <summary>
		/// Two nulls are equal through ReferenceEquals. A null on one side only is unequal, and
		/// this never dereferences null.
		/// </summary>
		public static bool operator ==(App x, App y)
		{
			return ReferenceEquals(x, y) || (x?.Equals(y) ?? false);
		}

		public static bool operator !=(App x, App y)
		{
			return !(x == y);
		}

		/// <summary>
		/// Null sorts before every instance, matching CompareTo returning 1 for a null argument.
		/// Two nulls are neither greater nor less.
		/// </summary>
		public static bool operator >(App x, App y)
		{
			return !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;
		}

		public static bool operator <(App x, App y)
		{
			return !ReferenceEquals(x, y) && ((x is null && !(y is null)) || x.CompareTo(y) < 0);
		}

		public static bool operator >=(App x, App y)
		{
			return ReferenceEquals(x, y) || (!(x is null) && !(x.CompareTo(y) < 0));
		}

		public static bool operator <=(App x, App y)
		{
			return ReferenceEquals(x, y) || (x is null && !(y is null)) || !(x.CompareTo(y) > 0);
		}

		public bool Equals(App other)
		{
			if (other is null)
			{
				return false;
			}

			if (!default(EqDefault<AppId>).Equals(Id, other.Id))
			{
				return false;
			}

			if (!default(EqDefault<AppName>).Equals(Name, other.Name))
			{
				return false;
			}

			return true;
		}

		public override bool Equals(object obj)
		{
			return obj is App app && Equals(app);
		}

		public int CompareTo(object obj)
		{
			// Any argument that is not an App, null included, sorts before this instance.
			return obj is App app ? CompareTo(app) : 1;
		}

		/// <summary>
		/// Orders by Id, then Name. These are the same members Equals uses, so equal instances
		/// compare as 0.
		/// </summary>
		public int CompareTo(App other)
		{
			if (other is null)
			{
				return 1;
			}

			int result = default(OrdDefault<AppId>).Compare(Id, other.Id);
			if (result != 0)
			{
				return result;
			}

			return default(OrdDefault<AppName>).Compare(Name, other.Name);
		}

		public override int GetHashCode()
		{
			// FNV-1a style mixing: the offset basis 2166136261 reinterpreted as a signed int is
			// -2128831035, and the prime is 16777619. Each member hash is XORed in and then
			// multiplied, and the product wraps on overflow in an unchecked context.
			int hash = -2128831035;
			hash = (default(HashableDefault<AppId>).GetHashCode(Id) ^ hash) * 16777619;
			hash = (default(HashableDefault<AppName>).GetHashCode(Name) ^ hash) * 16777619;
			return hash;
		}

		public override string ToString()
		{
			// Example output: "App(Id: 3, Name: [null])" when Name is null.
			StringBuilder builder = new StringBuilder($"{nameof(App)}(");
			builder.Append(Id is null ? $"{nameof(Id)}: [null]" : $"{nameof(Id)}: {Id}");
			builder.Append(", ");
			builder.Append(Name is null ? $"{nameof(Name)}: [null]" : $"{nameof(Name)}: {Name}");
			builder.Append(')');
			return builder.ToString();
		}

		/// <summary>
		/// Returns a copy with the given members replaced.
		/// </summary>
		public App With(
			AppId Id = null,
			AppName Name = null
		)
		{
			// A null argument keeps the current value, so With cannot set a member to null.
			return new App(Id ?? this.Id, Name ?? this.Name);
		}

		/// <summary>
		/// Lens onto the <see cref="Id"/> member.
		/// </summary>
		public static Lens<App, AppId> id => Lenses.IdLens;

		/// <summary>
		/// Lens onto the <see cref="Name"/> member.
		/// </summary>
		public static Lens<App, AppName> name => Lenses.NameLens;

		/// <summary>
		/// Covers the same two members as Equals. Value must not be null.
		/// </summary>
		public static int GetChecksumHash(App value) => ChecksumHashHelper.Calculate(
			(ChecksumHashHelper.HashCalculator<AppId>.Hash, value.Id),
			(ChecksumHashHelper.HashCalculator<AppName>.Hash, value.Name)
		);

		private static class Lenses
		{
			public static readonly Lens<App, AppId> IdLens = Lens<App, AppId>.New(
				app => app.Id,
				value => app => app.With(Id: value)
			);

			public static readonly Lens<App, AppName> NameLens = Lens<App, AppName>.New(
				app => app.Name,
				value => app => app.With(Name: value)
			);
		}
	}

}
