/*
 * Integer codes for how text ends; the values equal the same-named FinalPunctuation members, and 3
 * and 4 here are question and exclamation marks.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes.GlobalVars
{
	public static class Punctuation
	{
		public const int Unknown = 1;
		public const int FullStop = 2;
		public const int QuestionMark = 3;
		public const int ExclamationMark = 4;
		public const int Colon = 5;
		public const int SemiColon = 7;
		public const int And = 8;
		public const int Comma = 9;
		public const int Or = 10;
		public const int NoPunc = 11;
	}
}
