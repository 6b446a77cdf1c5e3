/*
 * Models five location kinds as an enum-like class with ids 0 to 4: None, Main, Reverse, ExtraMain
 * and ExtraReverse. Each is a cached instance built on first read. The integer id drives equality,
 * hashing and the implicit conversions to and from int. Any two instances with the same id compare
 * equal even when they are different objects, such as one made by the public constructor, which
 * gets id 0 like None.
 */
#pragma warning disable 1591
using System;
using TorvoTor.Utilities;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.DataTypes.Wrappers
{
    public class LocationTypes
    {
        public LocationTypes()
        {
            _id=0;
        }

        public static LocationTypes None => none ?? (none = new LocationTypes());

        static LocationTypes none;

        public static LocationTypes Main => _Main ?? (_Main = new LocationTypes {_id = 1});

        static LocationTypes _Main;

        public static LocationTypes Reverse => _Reverse ?? (_Reverse = new LocationTypes { _id = 2 });

        static LocationTypes _Reverse;

        public static LocationTypes ExtraMain => _ExtraMain ?? (_ExtraMain = new LocationTypes { _id = 3 });

        static LocationTypes _ExtraMain;

        public static LocationTypes ExtraReverse => _ExtraReverse ?? (_ExtraReverse = new LocationTypes { _id = 4 });

        static LocationTypes _ExtraReverse;

        int _id;

        public int Id => _id;

        /// <summary>
        /// True only for ids 1 and 3.
        /// </summary>
        public bool IsMain => this == Main || this == ExtraMain;

        public override bool Equals(Object obj)
	    {
	        if (obj==null) return false;
                
	        var other = obj as LocationTypes;
	        // The object cast makes this a reference null test instead of a call to the overloaded
	        // == below.
	        if ((object)other == null) return false;
            return this.Id == other.Id;
        }

	    public override int GetHashCode()
	    {
	        return Id;
	    }

	    public override string ToString()
	    {
	        if (this==Main)return o.gy(-151133278);
	        if (this==Reverse)return o.gy(-151133289);
	        if (this==ExtraMain)return o.gy(-151133307);
	        if (this == ExtraReverse)return o.gy(-151134091);
	        return o.gy(-151158855);
	    }

	    public static implicit operator LocationTypes(int value)
	    {
	        return FromInt(value);
	    }

	    /// <summary>
	    /// value must not be null, because Id is read from it directly.
	    /// </summary>
	    public static implicit operator int(LocationTypes value)
	    {
	        return value.Id;
	    }

        public static bool operator ==(LocationTypes a, LocationTypes b)
        {

            // Casting one side to object selects reference comparison, which avoids a recursive
            // call into this operator. It also makes two nulls equal.
            if (a == (object)b) return true;
            if ((object)a == null || (object)b == null) return false;

            return a.Id==b.Id;
        }

        public static bool operator !=(LocationTypes a, LocationTypes b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Ids 1 to 4 return their cached instance, and anything else maps to None. For example, 3
        /// gives ExtraMain, while 0, 9 and -1 all give None, so an unknown int converts without
        /// failing.
        /// </summary>
        static LocationTypes FromInt(int a)
	    {
	        if (a == Main.Id) return Main;
	        if (a == Reverse.Id) return Reverse;
	        if (a == ExtraMain.Id) return ExtraMain;
	        if (a == ExtraReverse.Id) return ExtraReverse;
	        return None;
	    }
    }
}
