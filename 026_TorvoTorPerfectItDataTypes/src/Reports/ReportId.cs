/*
 * Wraps a non-negative int as its own report identifier type. Newtonsoft serializes it through
 * JsonIntConverter, and its checksum hash is built from the raw int alone.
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
namespace TorvoTor.PerfectIt.DataTypes.Reports
{
    [JsonConverter(typeof(JsonIntConverter<ReportId>))]
     	public class ReportId : NumType<ReportId, TInt, int, GreaterOrEq<TInt, int, Const.I0>>
     	{	
     		/// <summary>
     		/// The LanguageExt base constructor checks the GreaterOrEq-zero predicate, so -1 is
     		/// rejected with an exception while 0 is accepted.
     		/// </summary>
     		[JsonConstructor]
     		public ReportId(int value) : base(value)
     		{
     
     		}
     		
     		/// <summary>
     		/// Zero passes the predicate, so Empty is a valid id; ReportType.Empty is built on it.
     		/// </summary>
     		public static readonly ReportId Empty = New(0);
     		
     		/// <summary>
     		/// Gives ChecksumHashHelper.Calculate a single pair: the int hash function and the
     		/// unwrapped value.
     		/// </summary>
     		public static int GetChecksumHash(ReportId value)
     		{
     			return ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[] { (ChecksumHashHelper.HashCalculator<int>.Hash, value.Value) });
     		}
     	}
}
