/*
 * Classification codes for a table cell's content: a number, a range, paragraphs, short text, or
 * one or more sentences, with or without final punctuation.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes.GlobalVars
{
	public static class TableCells
	{
			/// <summary>
			/// The values are listed out of order and skip 5, 7 and 11, so compare codes by name
			/// rather than by position.
			/// </summary>
			public const int bytIsNumber = 1;
            public const int bytIsRangeOrUsesNumbers = 9;
            public const int bytIsParagraphs = 12;
            public const int bytPuncNotFullStop = 13;
            public const int bytShortOrOneWordWithPunctuation = 2;
            public const int bytShortOrOneWordNoPunctuation = 4;
            public const int bytIsSentencesWithFinalPunc = 6;
            public const int bytIsSentencesWithoutFinalPunc = 10;
            public const int bytIsOneSentenceWithPunc = 3;
            public const int bytIsOneSentenceWithoutPunc = 8;
        }
}
