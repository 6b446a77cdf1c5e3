/*
 * Wraps a report name string whose length must be 0 to 100 characters. Newtonsoft serializes it
 * through JsonStringConverter, and its checksum hash is built from the raw string.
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
    [JsonConverter(typeof(JsonStringConverter<ReportName>))]
     	public class ReportName : NewType<ReportName, string, StrLen<Const.I0, Const.I100>>
     	{
     		/// <summary>
     		/// Null is turned into the empty string before the base length check runs, so null
     		/// never throws; a 101-character name does.
     		/// </summary>
     		public ReportName(string value) : base(value ?? string.Empty) { }
     
     		public static readonly ReportName Empty = New(string.Empty);
     
     		public static int GetChecksumHash(ReportName value)
     		{
     			// Hashes only the underlying string, through the string hash calculator.
     			return ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[] { (ChecksumHashHelper.HashCalculator<string>.Hash, value.Value) });
     		}
     	}
}
