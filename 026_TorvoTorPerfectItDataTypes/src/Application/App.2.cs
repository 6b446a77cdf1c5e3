/*
 * Immutable value pairing an app id with an app name, with value equality, ordering, hashing,
 * serialization fields, text form, copy-with updates and lenses. Equals, CompareTo and GetHashCode
 * all walk the fields in the same order, Id then Name, using LanguageExt default instances, so
 * instances with equal fields compare as 0 and hash alike. Every update path, With and both
 * lenses, returns a new App and leaves the original unchanged.
 */
using System;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Application
{
    [Serializable]
    [ChecksumHash]
    public sealed class App : IEquatable<App>, IComparable<App>, IComparable
    {
        public App(FeaturePacks.AppId Id, AppName Name)
        {
            this.Id = Id;
            this.Name = Name;
        }
        /// <summary>
        /// Reads the values back under the keys GetObjectData writes; both use nameof, so renaming
        /// a property changes the stored key and data written under the old name would no longer be
        /// found.
        /// </summary>
        private App(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            Id = (FeaturePacks.AppId)info.GetValue(nameof(Id), typeof(FeaturePacks.AppId));
            Name = (AppName)info.GetValue(nameof(Name), typeof(AppName));
        }
        
        public FeaturePacks.AppId Id { get; }
        public AppName Name { get; }
        
        public static App New(FeaturePacks.AppId Id, AppName Name) => 
            new App(Id, Name);
        
        public void Deconstruct(out FeaturePacks.AppId Id, out AppName Name)
        {
            Id = this.Id;
            Name = this.Name;
        }

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue(nameof(Id), Id);
            info.AddValue(nameof(Name), Name);
        }
        
        /// <summary>
        /// True for the same reference, including two nulls; a null left side with a non-null right
        /// gives false through the null-conditional, and Equals rejects a null right side.
        /// </summary>
        public static bool operator ==(App x, App y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(App x, App y) => !(x == y);

        /// <summary>
        /// A null left is never greater; a non-null left beats a null right because CompareTo(null)
        /// returns 1.
        /// </summary>
        public static bool operator >(App x, App y) =>
            !ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0;

        /// <summary>
        /// Null sorts below any non-null value; otherwise CompareTo decides, so a non-null x
        /// against a null y gives false.
        /// </summary>
        public static bool operator <(App x, App y) =>
            !ReferenceEquals(x, y) && (x == null && y != null || x.CompareTo(y) < 0);

        public static bool operator >=(App x, App y) => ReferenceEquals(x, y) || (x != null && x.CompareTo(y) >= 0);

        public static bool operator <=(App x, App y) =>
            ReferenceEquals(x, y) || (x == null && y != null) || x.CompareTo(y) <= 0;
        
        public bool Equals(App other)
        {
            if (isnull(other)) return false;
            
            if (!default(EqDefault<FeaturePacks.AppId>).Equals(Id, other.Id)) return false;
            if (!default(EqDefault<AppName>).Equals(Name, other.Name)) return false;
            return true;
        }
        
        public override bool Equals(object obj) =>
            obj is App x && Equals(x);
        
        public int CompareTo(object obj) =>
            obj is App x ? CompareTo(x) : 1;

        /// <summary>
        /// Lexicographic: Id decides, and Name is consulted only when the Ids compare equal; a null
        /// other sorts below this, giving 1.
        /// </summary>
        public int CompareTo(App other)
        {
            if (isnull(other)) return 1;
            
            int c = 0;
            c = default(OrdDefault<FeaturePacks.AppId>).Compare(Id, other.Id);
            if (c != 0) return c;
            c = default(OrdDefault<AppName>).Compare(Name, other.Name);
            if (c != 0) return c;

            return 0;
        } 
        
        public override int GetHashCode()
        {
            // Follows the FNV-1a pattern from a fixed seed: each field's hash is XORed in, then
            // multiplied by 16777619, with overflow wrapping in the default unchecked context;
            // swapping the two lines changes every hash.
            int hash = -2128831035;
            hash = (default(HashableDefault<FeaturePacks.AppId>).GetHashCode(Id) ^ hash) * 16777619;
            hash = (default(HashableDefault<AppName>).GetHashCode(Name) ^ hash) * 16777619;
            return hash;
        }

        public override string ToString()
        {
            // Produces text such as App(<Id text>, <Name text>), writing null for a missing field
            // instead of throwing.
            var sb = new System.Text.StringBuilder(nameof(App) + "(");
            
            sb.Append(isnull(Id) ? "null" : $"{Id}");
            sb.Append(", ");
            sb.Append(isnull(Name) ? "null" : $"{Name}");
            sb.Append(')');
            
            return sb.ToString();
        }
        
        /// <summary>
        /// A null argument means keep the current value, so With(newId) copies Name unchanged; for
        /// the same reason With can never set a field to null.
        /// </summary>
        public App With(FeaturePacks.AppId Id = null, AppName Name = null) =>
            new App (Id ?? this.Id, Name ?? this.Name);
        
        /// <summary>
        /// Holds the two lens instances, created once when the nested class is first used; each
        /// lens reads one property and sets it by returning a function that calls With with only
        /// that field supplied.
        /// </summary>
        private static class hack
        {
            public static readonly LanguageExt.Lens<App, FeaturePacks.AppId> id = LanguageExt.Lens<App, FeaturePacks.AppId>.New(
                hack.ToId, 
                value => hack.WithId(value));
            
            private static FeaturePacks.AppId ToId(App _this)
            {
                return _this.Id;
            }
            private static Func<App, App> WithId(FeaturePacks.AppId value)
            {
                FeaturePacks.AppId val = value;
                {
                    return (App _this) =>_this.With(val, null);
                }
            }
            public static readonly LanguageExt.Lens<App, AppName> name = LanguageExt.Lens<App, AppName>.New(
                hack.ToName, 
                value => hack.WithName(value));
            private static AppName ToName(App _this)
            {
                return _this.Name;
            }
            private static Func<App, App> WithName(AppName value)
            {
                AppName val = value;
                {
                    return (App _this) => _this.With(null, val);
                }
            }
        }

        /// <summary>
        /// Functional lens for App
        /// </summary>
        public static LanguageExt.Lens<App, FeaturePacks.AppId> id => hack.id;
        /// <summary>
        /// Functional lens for App
        /// </summary>
        public static LanguageExt.Lens<App, AppName> name => hack.name;

        /// <summary>
        /// Helper function for calculating a checksum hash of a value
        /// </summary>
        /// <param name="value">Value to be calculated the checksum hash of</param>
        /// <returns>Checksum hash</returns>
        public static int GetChecksumHash(App value) =>
            ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[]
                                         {
                                             (ChecksumHashHelper.HashCalculator<FeaturePacks.AppId>.Hash, value.Id),
                                             (ChecksumHashHelper.HashCalculator<AppName>.Hash, value.Name)
                                         });
    }
}
