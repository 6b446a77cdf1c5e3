/*
 * FigureTitleKey is a typed, non-negative int key that goes through JsonIntConverter for
 * Newtonsoft serialization.
 */
using System;
using LanguageExt;
using LanguageExt.ClassInstances;
using LanguageExt.ClassInstances.Pred;
using TorvoTor.DataTypes.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using static LanguageExt.Prelude;
using Const = LanguageExt.ClassInstances.Const;
namespace TorvoTor.PerfectIt.DataTypes.Sections
{	
    [JsonConverter(typeof(JsonIntConverter<FigureTitleKey>))]
     	public class FigureTitleKey : NumType<FigureTitleKey, TInt, int, GreaterOrEq<TInt, int, Const.I0>>
     	{	
     		/// <summary>
     		/// The base NumType constructor throws for values below zero and accepts 0 upward.
     		/// </summary>
     		[JsonConstructor]
     		public FigureTitleKey(int value) : base(value)
     		{
     
     		}
     
     		/// <summary>
     		/// Builds the checksum hash from the wrapped int alone, so equal values in other key
     		/// types produce the same Calculate input.
     		/// </summary>
     		public static int GetChecksumHash(FigureTitleKey value)
     		{
     			return ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[] { (ChecksumHashHelper.HashCalculator<int>.Hash, value.Value) });
     		}
     	}
}
