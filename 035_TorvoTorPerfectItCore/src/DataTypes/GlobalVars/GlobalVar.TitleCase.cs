/*
 * Case classification codes for text; 5, 9 and 10 stand for results that fit more than one case
 * style, and 8 marks a number rather than words.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes.GlobalVars
{
	public static class TitleCase
	{
			public const int bytTestCase = 0;
			public const int bytUnknownCase = 1;
			public const int bytSentenceCase = 2;
			public const int bytLowerCase = 3;
			public const int bytUpperCase = 4;
			public const int bytEitherSentenceOrSmartOrAllCaps = 5;
			public const int bytAllWordsStartCaps = 6;
			public const int bytSmartCase = 7;
			public const int bytIsNumber = 8;
			public const int bytEitherSentenceOrSmartCaps = 9;
			public const int bytEitherSmartorAllCaps = 10;
    }

}
