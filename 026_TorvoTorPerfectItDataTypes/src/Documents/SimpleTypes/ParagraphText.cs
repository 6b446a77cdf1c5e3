/*
 * Wraps a paragraph's text as its own string type, so it can't be mixed up with other strings, and
 * converts it to and from a JSON string. It also offers a shared Empty value and a checksum hash
 * of the text.
 */
using System;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Documents.SimpleTypes {
	[JsonConverter(typeof(JsonStringConverter<ParagraphText>))]
	public class ParagraphText : NewType<ParagraphText, string> {
		public ParagraphText(string value) : base(value) {
		}

		public static readonly ParagraphText Empty = New(string.Empty);

		public static int GetChecksumHash(ParagraphText value) {
			return ChecksumHashHelper.Calculate(
				new (Func<object, int, int>, object)[] {
					(ChecksumHashHelper.HashCalculator<string>.Hash, value.Value)
				}
			);
		}
	}
}
