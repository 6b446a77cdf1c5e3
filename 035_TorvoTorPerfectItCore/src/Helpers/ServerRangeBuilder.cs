using System;
using System.Text.RegularExpressions;
using TorvoTor.Utilities;

namespace TorvoTor.PerfectIt.Core.Helpers
{
	/// <summary>
	/// ServerRangeBuilder is a class for extending ranges for link text to provide additional context to the user when previewing link text.
	/// </summary>
	public class ServerRangeBuilder
	{
		/// <summary>
		/// Full paragraph text - we use this to allow us to enlarge the range.
		/// </summary>
		private readonly string paragraphText = string.Empty;

		/// <summary>
		/// Answer ending index.
		/// </summary>
		private readonly int rangeEndDifference = 0;

		/// <summary>
		/// Answer text at start.
		/// </summary>
		public string rangeText = string.Empty;
		
		/// <summary>
		/// Answer start index.
		/// </summary>
		public int rangeStartIndex = 0;

		/// <summary>
		/// Answer end index.
		/// </summary>
		public int rangeEndIndex = 0;

		/// <summary>
		/// Final start index for the range text.
		/// </summary>
		public int expandedStartIndex = 0;

		/// <summary>
		/// Final end index for the range text.
		/// </summary>
		public int expandedEndIndex = 0;

		/// <summary>
		/// Expanded range text.
		/// </summary>
		public string expandedRangeText;

		/// <summary>
		/// Index to update when calculating the start of the text.
		/// </summary>
		public int moveStart = 0;

		/// <summary>
		/// Index to update when calculating the end of the text.
		/// </summary>
		public int moveEnd = 0;

		/// <summary>
		/// Create an instance of the ServerRangeBuilder class.
		/// </summary>
		/// <param name="answerStartIndex">The start position of the range/answer within the paragraph</param>
		/// <param name="paragraphText">The full text of the paragraph</param>
		/// <param name="answerText">The text of the range</param>
        public ServerRangeBuilder(int answerStartIndex, string paragraphText, string answerText)
        {
            // The start index is kept even when both texts are empty, in which case the range is
            // zero-length.
            this.rangeStartIndex = answerStartIndex;
            // An empty answer falls back to the whole paragraph as the range text.
            if (!string.IsNullOrEmpty(answerText))
            {
                this.rangeText = answerText;
                this.expandedRangeText = string.Copy(this.rangeText);
            }
            else if(!string.IsNullOrEmpty(paragraphText))
            {
                this.rangeText = string.Copy(paragraphText);
                this.expandedRangeText = string.Copy(this.rangeText);
            }
            
            // Exclusive end, e.g. start 4 with "cat" gives end 7.
            this.rangeEndIndex = this.rangeStartIndex + this.rangeText.Length;

            if(!string.IsNullOrEmpty(paragraphText))
            {
                this.paragraphText = paragraphText;
            }
             
            // Characters left after the range, e.g. paragraph length 20 and end 7 gives 13;
            // negative if the range runs past the paragraph.
            this.rangeEndDifference = this.paragraphText.Length - this.rangeEndIndex;

            // Expanded bounds start equal to the range and are only moved by the Expand and Reduce
            // methods.
            this.expandedStartIndex = this.rangeStartIndex;
            this.expandedEndIndex = this.rangeEndIndex;
        }

		/// <summary>
		/// Extend the before answer text
		/// </summary>
		/// <param name="charactersBeforeAnswer">Number of characters to return</param>
		/// <param name="useFiller">Use a character to fill when there is not enough text</param>
		/// <returns></returns>
		public string GetBeforeAnswerText(int charactersBeforeAnswer, bool useFiller = true)
		{
			string beforeAnswerText = string.Empty;
			// At paragraph start there is nothing before the range, so only filler or an empty
			// string can come back.
			if (this.rangeStartIndex > 0)
			{
				if (this.rangeStartIndex >= charactersBeforeAnswer)
				{
					beforeAnswerText = this.paragraphText.Substring(this.rangeStartIndex - charactersBeforeAnswer, charactersBeforeAnswer);
				}
				else
				{
					if (useFiller)
					{
						// Pads on the left so the result is still charactersBeforeAnswer long,
						// e.g. start 2 and 5 requested gives 3 spaces plus 2 characters.
						for (int i = 0; i < (charactersBeforeAnswer - this.rangeStartIndex); i++)
						{
							beforeAnswerText = $" {beforeAnswerText}";
						}
						beforeAnswerText = beforeAnswerText + this.paragraphText.Substring(0, this.rangeStartIndex);
					}
					else
					{
						beforeAnswerText = this.paragraphText.Substring(0, this.rangeStartIndex);
					}
				}
			}
			else
			{
				if (useFiller)
				{
					for (int i = 0; i < charactersBeforeAnswer; i++)
					{
						beforeAnswerText += " ";
					}
				}
			}
			return beforeAnswerText;
		}

		/// <summary>
		/// Extend the after answer text
		/// </summary>
		/// <param name="charactersAfterAnswer">Number of characters to return</param>
		/// <param name="useFiller">Use a character to fill when there is not enough text</param>
		/// <returns></returns>
		public string GetAfterAnswerText(int charactersAfterAnswer, bool useFiller = true)
		{
			string afterAnswerText = string.Empty;
			// True only when some paragraph text follows the range.
			if (this.rangeStartIndex < (this.paragraphText.Length - this.rangeText.Length))
			{
				if (this.rangeEndDifference >= charactersAfterAnswer)
				{
					afterAnswerText = this.paragraphText.Substring(this.rangeStartIndex + this.rangeText.Length, charactersAfterAnswer);
				}
				else
				{
					if (useFiller)
					{
						// Pads on the left of the after text, e.g. 2 characters left and 5
						// requested gives 3 spaces then the 2 characters.
						for (int i = 0; i < (charactersAfterAnswer - this.rangeEndDifference); i++)
						{
							afterAnswerText += " ";
						}
						afterAnswerText = afterAnswerText + this.paragraphText.Substring(this.rangeStartIndex + this.rangeText.Length, this.rangeEndDifference);
					}
					else
					{
						afterAnswerText = this.paragraphText.Substring(this.rangeStartIndex + this.rangeText.Length, this.paragraphText.Length - (this.rangeStartIndex + this.rangeText.Length));
					}
				}
			}
			else
			{
				if (useFiller)
				{
					for (int i = 0; i < charactersAfterAnswer; i++)
					{
						afterAnswerText += " ";
					}
				}
			}
			return afterAnswerText;
		}

		/// <summary>
		/// Provide word level expansion around the range text.
		/// </summary>
		/// <returns></returns>
		public string ExpandToWord()
		{
			// Grows the range one character at a time in each direction while letters or digits
			// continue, so a partial word becomes the whole word.
			string extendedText = string.Copy(this.rangeText);

			// Resets to the original range so repeated calls do not compound.
			this.expandedStartIndex = this.rangeStartIndex;
			this.expandedEndIndex = this.rangeEndIndex;

			for (int i = 0; i < this.rangeEndDifference; i++)
			{
				string afterAnswerText = this.GetAfterAnswerText(i + 1);
				// GetAfterAnswerText(i + 1) returns i + 1 characters; its last one is the next
				// character past the range.
				char nextChar = Convert.ToChar(afterAnswerText.Substring(afterAnswerText.Length - 1, 1));
				if (!nextChar.IsEnglishLetter() && !nextChar.IsForeignLetter() && !nextChar.IsNumeric())
				{
					break;
				}
				else
				{
					extendedText = extendedText + nextChar.ToString();
					this.expandedEndIndex += 1;
				}
			}


			for (int i = 0; i < this.rangeStartIndex; i++)
			{
				// The first character of GetBeforeAnswerText(i + 1) is the one i + 1 positions
				// before the range start.
				char nextChar = Convert.ToChar(this.GetBeforeAnswerText(i + 1).Substring(0, 1));
				if (!nextChar.IsEnglishLetter() && !nextChar.IsForeignLetter() && !nextChar.IsNumeric())
				{
					break;
				}
				else
				{
					extendedText = nextChar.ToString() + extendedText;
					this.expandedStartIndex -= 1;
				}
			}

			this.expandedRangeText = extendedText;
            return this.expandedRangeText;
		}
		
		/// <summary>
		/// Provide sentence level expansion around the range text.
		/// </summary>
		/// <returns></returns>
		public string ExpandToSentence()
		{
			//Expand the after text.
			string afterText = this.GetAfterAnswerText(350, false);
			// A sentence end followed by spaces and an uppercase letter or digit, e.g. ". T".
			string stripRegEx = @"[\.!?:][ ]+[A-Z0-9]";
			
			MatchCollection afterIndexes = Regex.Matches(afterText, stripRegEx);
			int endStripCount = 0;
			foreach(Match m in afterIndexes)
            {
				if(m.Value.IndexOf(Symbols.Cr2)!=0)
                {
					// Keeps the punctuation and one space: match index plus the punctuation
					// character plus one.
					endStripCount = m.Index + 1 + 2;
				}
                else
                {
					endStripCount = m.Index + m.Length;
                }
				// Only the first boundary after the range is used.
				break;
            }
			
			if(endStripCount > -1)
            {
				// With no boundary found, the full after text (up to 350 characters) is kept.
				if(endStripCount == 0 && this.rangeEndIndex != this.paragraphText.Length)
                {
					afterText = this.GetAfterAnswerText(350, false);
                }
                else
                {
					if (endStripCount <= afterText.Length)
					{
						afterText = afterText.Substring(0, endStripCount);
					}
				}
			}
            else
            {
				//Cr2 char is line break
				endStripCount = afterText.IndexOf(Symbols.Cr2);
				if(endStripCount > -1)
                {
					afterText = afterText.Substring(0, endStripCount);
				}
			}

			//Expand the before text.
			string beforeText = this.GetBeforeAnswerText(350, false);
			MatchCollection beforeIndexes = Regex.Matches(beforeText, stripRegEx);

			int stripCount = 0;
			// Unlike the after text, every match is visited so the last boundary before the range
			// wins.
			foreach (Match m in beforeIndexes)
			{
				if (m.Value!=Symbols.Cr2)
				{
					// Skips the punctuation and one space so the before text starts at the
					// sentence's first letter.
					stripCount = m.Index + 2;
				}
				else
				{
					stripCount = m.Index + 1;
				}
			}

			if(stripCount == -1)
            {
				stripCount = beforeText.LastIndexOf(Symbols.Cr);
			}

			if (stripCount > -1)
			{
				if (stripCount == 0 && this.rangeStartIndex > 0)
				{
					beforeText = this.GetBeforeAnswerText(350, false);
				}
				else
				{
					if (beforeText.Length > stripCount)
                    {
						// Keeps only the text after the last sentence boundary.
						beforeText = beforeText.Substring(stripCount, beforeText.Length - stripCount);
					}
                    else
                    {
						beforeText = string.Empty;
					}
				}
			}
            else
            {
				//Cr2 char is line break
				stripCount = beforeText.LastIndexOf(Symbols.Cr2);
				if (stripCount > -1)
				{
					beforeText = beforeText.Substring(stripCount, beforeText.Length - stripCount);
				}
			}

			
			if (!string.IsNullOrEmpty(beforeText))
			{
				// Set to the paragraph index where the kept before text starts.
				this.expandedStartIndex = this.rangeStartIndex - beforeText.Length;
			}
			else
			{
				this.expandedStartIndex = 0;
			}

			// The end is measured from the original range end, not from the expanded start.
			this.expandedEndIndex = this.rangeEndIndex + afterText.Length;
			this.expandedRangeText = $"{beforeText}{this.rangeText}{afterText}";
			return this.expandedRangeText;
		}

		/// <summary>
		/// Expand the end of the range text to include provided number of characters.
		/// </summary>
		/// <param name="charactersToExtend"></param>
		/// <returns></returns>
		public string ExpandEnd(int charactersToExtend)
		{
			// The index moves by the full count even when fewer paragraph characters exist,
			// because filler spaces make up the rest.
			int offset = Math.Max(this.expandedEndIndex - this.rangeEndIndex, 0);
			string afterText = this.GetAfterAnswerText(offset + charactersToExtend, false);
			this.expandedEndIndex = this.expandedEndIndex + charactersToExtend;
			this.expandedRangeText = this.expandedRangeText + afterText.Substring(Math.Min(offset, afterText.Length)).PadLeft(charactersToExtend);
            return this.expandedRangeText;
		}

		/// <summary>
		/// Remove a number of characters from the end of the range text.
		/// </summary>
		/// <param name="charactersToReduce"></param>
		/// <returns></returns>
		public string ReduceEnd(int charactersToReduce)
		{
			// Callers must not reduce by more than the expanded text length, or Substring throws.
			this.expandedEndIndex = this.expandedEndIndex - charactersToReduce;
			this.expandedRangeText = this.expandedRangeText.Substring(0, this.expandedRangeText.Length - charactersToReduce);
            return this.expandedRangeText;
		}

		/// <summary>
		/// Expand the start of the range text to include provided number of characters.
		/// </summary>
		/// <param name="charactersToExtend"></param>
		/// <returns></returns>
		public string ExpandStart(int charactersToExtend)
		{
			// Filler spaces can make the start index go negative when extending past the paragraph
			// start.
			int offset = Math.Max(this.rangeStartIndex - this.expandedStartIndex, 0);
			this.expandedStartIndex = this.expandedStartIndex - charactersToExtend;
			this.expandedRangeText = this.GetBeforeAnswerText(offset + charactersToExtend).Substring(0, charactersToExtend) + this.expandedRangeText;
            return this.expandedRangeText;
		}

		/// <summary>
		/// Remove a number of characters from the start of the range text.
		/// </summary>
		/// <param name="charsToReduce"></param>
		/// <returns></returns>
		public string ReduceStart(int charsToReduce)
		{
			this.expandedStartIndex = this.expandedStartIndex + charsToReduce;
			this.expandedRangeText = this.expandedRangeText.Substring(charsToReduce, this.expandedRangeText.Length - charsToReduce);
            return this.expandedRangeText;
		}
	}
}
