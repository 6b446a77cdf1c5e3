/*
 * Answers yes/no questions about the text around a match, and trims or moves that match, so that a
 * check can decide whether to excuse what it found. All instance methods share one
 * ServerRangeBuilder. They read its current range text, the text windows before and after it, and
 * its expanded text. Some methods rewrite rangeText, the start and end indices and
 * moveStart/moveEnd, so the order in which a caller runs them matters. Each method follows one
 * tracing pattern: TraceEnter, then a timestamp, then the work; on an exception it logs with
 * TraceLeave and rethrows, and on success it logs TraceLeave with the result.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.Utilities;

namespace TorvoTor.PerfectIt.Core.Services
{
	/// <summary>
	/// Every instance method reads or changes the single ServerRangeBuilder passed to the
	/// constructor, so one instance works on one range at a time.
	/// </summary>
	public class StringCheckingService : IStringCheckingService
	{
		/// <summary>
		/// The mutable range shared by all instance methods. Methods such as
		/// GetFirstWordForNumberedLists, GetFinalWordForTablePunctuation, AdjustForHeading and
		/// IsItEmDashWithSpaces leave it changed for later callers.
		/// </summary>
		private readonly ServerRangeBuilder rangeBuilder;
		/// <summary>
		/// Static, so every instance and the static GetTextToCheck helpers write to the same trace
		/// logger.
		/// </summary>
		private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(StringCheckingService));

		#region Constructor method

		public StringCheckingService(
			Helpers.ServerRangeBuilder serverRange)
		{
			// The tracing pattern used by every method starts here. Parameter names and values are
			// logged on entry, and the Stopwatch timestamp lets TraceLeave report elapsed ticks.
			logger.TraceEnter(nameof(StringCheckingService), null, new[] { "serverRange" }, new object[] { serverRange });
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
			try
			{
				// The builder is stored as given, with no null check; a null builder only fails
				// later, when a method first touches it.
				this.rangeBuilder = serverRange;
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(StringCheckingService), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				// A bare throw rethrows the original exception with its stack trace once the
				// failure and its timing have been logged.
				throw;
			}
			logger.TraceLeave(nameof(StringCheckingService), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
			return;
		}

		#endregion Constructor method

		#region Methods

		/// <summary>
		/// Walks back through up to four characters before the range. It returns false when it
		/// meets a sign that a sentence or list item starts here, and true when it meets a letter,
		/// a comma, or runs out of characters.
		/// </summary>
		public bool TestNotBeginningOfSentence()
		{
			logger.TraceEnter(nameof(TestNotBeginningOfSentence), null, null, null);
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			bool result;
			try
			{
				int i;
				var result2 = true;

				// The i-th pass reads the (i+1)-character window before the range and takes its
				// first character, so the scan moves one character further back on each pass.
				for (i = 0; i < 4; i++)
				{
					// First() throws on an empty window. The exception is logged by the catch
					// block and reaches the caller.
					var c = rangeBuilder.GetBeforeAnswerText(i + 1, true).ToUpper().First();

					if (!string.IsNullOrEmpty(Convert.ToString(c)))
					{
						// A control character just before the range is read as a line or paragraph
						// break, so the range counts as a sentence start.
						if (c.IsBelow32())
						{
							result2 = false;
							break;
						}

						if (c == '¬')
						{
							result2 = false;
							break;
						}

						if (c.IsUppercase())
							break;

						// A space is stepped over, so "word, Next" and "word,  Next" both reach
						// the comma.
						var charValue = Convert.ToInt32(Convert.ToChar(c));
						if (charValue == 32)
						{
							continue;
						}

						if (charValue == 44)
						{
							break;
						}

						// The codes are '!', '.', ':' and '?', the ASCII sentence enders. Reaching
						// one means the range begins a sentence.
						if (charValue == 33 || charValue == 46 || charValue == 58 || charValue == 63)
						{
							result2 = false;
							break;
						}

						// U+2026, the horizontal ellipsis, is treated like a full stop.
						if (charValue == 8230)
						{
							result2 = false;
							break;
						}

						// A ')' may close a list marker, so the scan looks one and two characters
						// further back. A digit there, as in "3) Next", means a sentence start.
						if (charValue == 41)
						{
							c = this.rangeBuilder.GetBeforeAnswerText(i + 2, true).ToUpper().First();
							if (!string.IsNullOrEmpty(Convert.ToString(c)))
							{
								if (c.IsNumeric())
								{
									result2 = false;
									break;
								}

								// For an uppercase letter before ')', the next character back
								// decides. If there is no letter, or the two letters joined
								// nearest-first fail AllRomanNumerals, the letters are treated as
								// a word and the result stays true.
								if (c.IsUppercase())
								{
									string text = Convert.ToString(c);
									c = this.rangeBuilder.GetBeforeAnswerText(i + 3, true).ToUpper().First();
									if (string.IsNullOrEmpty(Convert.ToString(c)))
									{
										result2 = false;
										break;
									}

									if (c.IsUppercase())
									{
										text += c;
										if (!text.AllRomanNumerals(false))
										{
											break;
										}
										result2 = false;
										break;
									}
									result2 = false;
									break;
								}
							}
						}
					}
				}

				result = result2;
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(TestNotBeginningOfSentence), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(TestNotBeginningOfSentence), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		/// <summary>
		/// Returns true when the range text appears in the sentence followed directly by a tab-like
		/// or dash-like separator, the layout of an abbreviation table row. Both strings are
		/// upper-cased, so the match ignores case.
		/// </summary>
		public bool InTableOfAbbrevs(string sentenceText)
		{
			logger.TraceEnter(nameof(InTableOfAbbrevs), null, new[] { "sentenceText" }, new object[] { sentenceText });
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			bool result;
			try
			{
				var varToCheck = sentenceText.ToUpper();
				var fResult = true;
				// The first group tests the range text followed by: tab; space and tab;
				// non-breaking space (160); apostrophe (39); space and em dash (8212); space and
				// en dash (8211). Any hit sets fResult false, and the method returns its inverse.
				var strUpper2 = rangeBuilder.rangeText.ToUpper();

				if (varToCheck.IndexOf(strUpper2 + Convert.ToChar(9)) > -1)
					fResult = false;
				else if (varToCheck.IndexOf(strUpper2 + " " + Convert.ToChar(9)) > -1)
					fResult = false;
				else if (varToCheck.IndexOf(strUpper2 + Convert.ToChar(160)) > -1)
					fResult = false;
				else if (varToCheck.IndexOf(strUpper2 + Convert.ToChar(9) + Convert.ToChar(9)) > varToCheck.IndexOf(strUpper2))
					fResult = false;
				else if (varToCheck.IndexOf(strUpper2 + Convert.ToChar(39)) > -1)
					fResult = false;
				else if (varToCheck.IndexOf(strUpper2 + " " + Convert.ToChar(8212)) > -1)
					fResult = false;
				else if (varToCheck.IndexOf(strUpper2 + " " + Convert.ToChar(8211)) > -1) fResult = false;

				// Runs only when the first group found nothing. It repeats the tab-led variants.
				// Example: range "abc" and sentence "ABC\tAlpha Beta Corp" hit in the first group,
				// so the method returns true.
				if (fResult)
				{
					if (varToCheck.IndexOf(strUpper2 + "\t" + Convert.ToChar(9)) > -1)
						fResult = false;
					else if (varToCheck.IndexOf(strUpper2 + Convert.ToChar(32) + Convert.ToChar(9)) > -1)
						fResult = false;
					else if (varToCheck.IndexOf(strUpper2 + Convert.ToChar(32) + Convert.ToChar(9)) > -1)
						fResult = false;
					else if (varToCheck.IndexOf(strUpper2 + Convert.ToChar(32) + Convert.ToChar(9) + Convert.ToChar(9)) > varToCheck.IndexOf(strUpper2))
						fResult = false;
					else if (varToCheck.IndexOf(strUpper2 + "\t" + Convert.ToChar(39)) > -1)
						fResult = false;
					else if (varToCheck.IndexOf(strUpper2 + "\t" + Convert.ToChar(8212)) > -1)
						fResult = false;
					else if (varToCheck.IndexOf(strUpper2 + "\t" + Convert.ToChar(8211)) > -1) fResult = false;
				}

				result = !fResult;
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(InTableOfAbbrevs), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(InTableOfAbbrevs), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		/// <summary>
		/// Decides whether an abbreviation and its definition sit within 175 characters of each
		/// other in the sentence. It tries the first and then the last occurrence of the
		/// abbreviation against the first occurrence of the definition.
		/// </summary>
		public bool AbbreviationAndDefinitionCloseTogether(string abbreviationText, string definitionText, string sentenceText)
		{
			logger.TraceEnter(nameof(AbbreviationAndDefinitionCloseTogether), null, new[] { "abbreviationText", "definitionText", "sentenceText" }, new object[] { abbreviationText, definitionText, sentenceText });
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			bool result;
			try
			{
				int i;
				const int lengthBuffer = 175;

				// With no occurrence of the abbreviation the result stays false. If the definition
				// is absent, match stays true and any abbreviation occurrence returns true.
				result = false;
				var trueStartLocation = sentenceText.IndexOf(abbreviationText);
				if (trueStartLocation > -1)
				{
					var abbreviationLocation = -1;
					var locateDefinition = sentenceText.IndexOf(definitionText);
					for (i = 0; i < 2; i++)
					{
						if (i == 0)
						{
							abbreviationLocation = trueStartLocation;
						}
						else
						{
							abbreviationLocation = sentenceText.LastIndexOf(abbreviationText);
							// When the abbreviation occurs only once, the second pass would repeat
							// the first, so the loop stops.
							if (abbreviationLocation == trueStartLocation)
								break;
						}

						var match = true;
						// Without braces the else binds to the inner if. Example: definition at 0
						// with length 20 allows the abbreviation up to 0+20+175=195. One at 300
						// fails, but a last occurrence at 150 passes.
						if (abbreviationLocation > -1 && locateDefinition > -1)
							if (abbreviationLocation > locateDefinition + definitionText.Length + lengthBuffer)
								match = false;
							else if (locateDefinition > abbreviationLocation + abbreviationText.Length + lengthBuffer)
								match = false;
						if (match)
						{
							result = true;
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(AbbreviationAndDefinitionCloseTogether), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(AbbreviationAndDefinitionCloseTogether), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		/// <summary>
		/// Checks whether the match at foundStartIndex..foundEndIndex lies inside one of the
		/// pipe-separated internalPhrases. sentenceTextUpper must already be upper case, because
		/// only the phrases are upper-cased here.
		/// </summary>
		public bool PhraseIsInAnotherPhrase(string strToTest, int foundStartIndex, int foundEndIndex, string sentenceTextUpper, string internalPhrases)
		{
			logger.TraceEnter(nameof(PhraseIsInAnotherPhrase), null, new[] { "strToTest", "foundStartIndex", "foundEndIndex", "sentenceTextUpper", "internalPhrases" }, new object[] { strToTest, foundStartIndex, foundEndIndex, sentenceTextUpper, internalPhrases });
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			bool result;
			try
			{
				result = false;
				// Empty entries, from leading, trailing or doubled pipes, are skipped. Only the
				// first and last occurrences of each phrase are examined.
				var words = internalPhrases.Split('|');
				for (var iWordCounter = 0; iWordCounter < words.Length; iWordCounter++)
				{
					if (!string.IsNullOrEmpty(words[iWordCounter]))
					{
						var iPhraseStart = sentenceTextUpper.IndexOf(words[iWordCounter].ToUpper());
						if (iPhraseStart > -1)
						{
							var lPhraseEnd2 = sentenceTextUpper.LastIndexOf(words[iWordCounter].ToUpper());
							// The phrase start plus its extra length beyond strToTest is the
							// latest start at which the found text could sit inside it. Example:
							// "INTEREST RATE" at 11, length 13, with "RATE" found at 20:
							// 11+13-4=20 is not below 20, so the first occurrence is checked next.
							if (iPhraseStart + words[iWordCounter].Length - strToTest.Length < foundStartIndex)
							{
								// The first occurrence ends too early, so the last occurrence is
								// tried. It is skipped when it is the same occurrence, also ends
								// too early, or starts after the match; otherwise the phrase
								// covers the match.
								if (lPhraseEnd2 == iPhraseStart || lPhraseEnd2 + words[iWordCounter].Length - strToTest.Length < foundStartIndex || lPhraseEnd2 > foundEndIndex)
								{
									continue;
								}

								result = true;
								break;
							}

							// The first occurrence can reach the match. It counts when it starts
							// no later than foundEndIndex, as in the example above, where 11 <=
							// 24.
							if (iPhraseStart <= foundEndIndex)
							{
								result = true;
								break;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(PhraseIsInAnotherPhrase), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(PhraseIsInAnotherPhrase), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		/// <summary>
		/// when a sentence begins with numbers, list numbers, etc,
		/// they are removed in the range to search, so the first word
		/// may be something other than the first word of the sentence.
		/// Expand the search range to check this, using more or less the same
		/// logic as used for numbers
		/// </summary>
		/// <param name="formattingExists"></param>
		public void GetFirstWordForNumberedLists(bool formattingExists = false)
		{
			// Replaces the range with its first real word and moves rangeStartIndex and
			// rangeEndIndex onto that word inside the original text.
			logger.TraceEnter(nameof(GetFirstWordForNumberedLists), null, new[] { "formattingExists" }, new object[] { formattingExists });
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
			try
			{
				// The original text is kept, because rangeText is overwritten at the end and the
				// new word's offset is found in this copy.
				var madeUpText = rangeBuilder.rangeText;
				// Split() with no arguments splits on every whitespace character, so consecutive
				// spaces or tabs yield empty entries, which the loops skip.
				var wordList = madeUpText.Split();
				var numberWords = wordList.Length;

				// Characters treated as list decoration rather than words. A token is excluded
				// when it appears as a substring of this string, so single symbols such as "•"
				// match.
				var exclusions = "–—―" + Convert.ToChar(2013) + Convert.ToChar(2014) + Convert.ToChar(2015) + Convert.ToChar(9) + "…•“■" + Convert.ToChar(34) + Convert.ToChar(45) + Convert.ToChar(21) + Convert.ToChar(8216) + Convert.ToChar(12);
				var result = string.Empty;
				var word = string.Empty;
				var counter = 0;

				for (var thisWord = 0; thisWord < numberWords; thisWord++)
				{
					result = wordList[thisWord];
					if (!string.IsNullOrEmpty(result))
					{
						// Non-breaking spaces are not split on by Split(), so they are stripped
						// from each token before it is tested.
						result = result.Replace(Convert.ToChar(160).ToString(), string.Empty);
						// A token of two or more characters is taken unless the exclusion string
						// contains it. A one-character token passes the next test unless it is a
						// listed symbol. The loop keeps the index in counter for the list-marker
						// step.
						if (result.Length > 1)
						{
							if (exclusions.IndexOf(result) != -1) continue;
							counter = thisWord;
							word = result.Trim();
							break;
						}
						if (!string.IsNullOrEmpty(result) && (exclusions.IndexOf(result) <= -1 && Convert.ToInt32(Convert.ToChar(result)) >= 0 && !string.IsNullOrEmpty(result)))
						{
							counter = thisWord;
							word = result.Trim();
							break;
						}
					}
				}

				// When no formatting is known, the chosen token is checked for a list marker so it
				// can be skipped. A marker is a single character other than "a", "A" or "I", a
				// token starting with a digit, or an all-roman token other than "I".
				if (!formattingExists)
				{
					var doNext = false;
					// At least one token must follow the chosen one; otherwise the marker itself
					// stays as the word.
					if (counter + 1 <= numberWords - 1)
					{
						if (result.Length == 1 && result.ToLower() != "a" && result != "I")
						{
							doNext = true;
						}
						else if (!string.IsNullOrEmpty(result))
						{
							//lower or uppercase numbers
							if (result.First().IsNumeric())
							{
								doNext = true;
							}
							else
							{
								// Dots, opening brackets and carriage returns are removed first,
								// so a marker such as "ii." reaches AllRomanNumerals as "ii".
								result = result.Replace(".", string.Empty);
								result = result.Replace("(", string.Empty);
								result = result.Replace(Convert.ToChar(13).ToString(), string.Empty);

								if (result.AllRomanNumerals(false) && result != "I")
								{
									doNext = true;
								}
							}
						}

						if (doNext)
						{
							// The next non-empty, non-decoration token that is not "0" becomes the
							// word. Example: "3. Payment terms" gives "Payment".
							for (var paragraphCount = counter + 1; paragraphCount < numberWords; paragraphCount++)
							{
								result = wordList[paragraphCount];
								if (!string.IsNullOrEmpty(result) && exclusions.IndexOf(result.Trim()) <= -1 && wordList[paragraphCount] != "0")
								{
									word = result.Trim();
									break;
								}
							}
						}
					}
				}

				rangeBuilder.rangeText = word;
				var len = rangeBuilder.rangeText.Length;
				// The first occurrence of the word fixes the new start. For "3. Payment" at start
				// 100, "Payment" is found at 3, so the range becomes 103 to 110. An empty word
				// matches at 0, which collapses the range to its old start.
				for (var startPlus = 0; startPlus < madeUpText.Length; startPlus++)
				{
					if (madeUpText.Substring(startPlus, len) == word)
					{
						rangeBuilder.rangeStartIndex += startPlus;
						rangeBuilder.rangeEndIndex = rangeBuilder.rangeStartIndex + len;
						break;
					}
				}

			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(GetFirstWordForNumberedLists), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}
			logger.TraceLeave(nameof(GetFirstWordForNumberedLists), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
			return;
		}

		/// <summary>
		/// Narrows the range to its final word, for punctuation checks at the end of table cells or
		/// bullets. It records how many characters were cut at each end in moveStart and moveEnd
		/// and shifts the indices to match.
		/// </summary>
		public void GetFinalWordForTablePunctuation(bool bullet)
		{
			logger.TraceEnter(nameof(GetFinalWordForTablePunctuation), null, new[] { "bullet" }, new object[] { bullet });
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			try
			{
				var offset = 0;
				var trailing = 0;

				string word;

				var range = rangeBuilder.rangeText;
				// The footnote flag lets trailing digits be treated as a footnote reference rather
				// than as the last character of the text.
				var footnote = range.EndsInFootNote();

				var length = range.Length;
				if (length > 0)
				{
					// Scans from the end. i counts the characters behind the last visible one and
					// becomes trailing once the word's start is found.
					for (var i = 0; i < length; i++)
					{
						var lastCharFound = false;
						var final = false;

						var thisChar = length - i - 1;
						var currentchar = range[thisChar];

						if (!currentchar.IsBelow32() && !currentchar.IsWhiteSpace())
						{
							if (currentchar.IsNumeric() && footnote)
							{
								for (var ll = thisChar - 1; ll >= 0; ll--)
								{
									if (!currentchar.IsNumeric())
									{
										if (currentchar.IsPunctuation())
										{
											thisChar = ll;
										}
										lastCharFound = true;
										break;
									}
								}
							}
							else
							{
								// Any visible character that is not a footnote digit is taken as
								// the last character of the final word.
								lastCharFound = true;
							}

							if (lastCharFound)
							{
								//itentified final character
								for (var thisChar2 = thisChar - 1; thisChar2 >= 0; thisChar2--)
								{
									currentchar = range[thisChar2];
									// The walk reached the start of the text. The word starts at 0
									// if that character is a letter or digit; otherwise it starts
									// at 1, leaving out a leading symbol.
									if (thisChar2 == 0)
									{
										bool found = false;
										// this is the first character in the paragraph
										if (currentchar.IsEnglishLetter())
										{
											found = true;
										}
										else if (currentchar.IsForeignLetter())
										{
											found = true;
										}
										else if (currentchar.IsNumeric())
										{
											found = true;
										}

										trailing = i;
										final = true;

										if (found)
										{
											offset = 0;
											break;
										}

										offset = 1;
										break;
									}

									if (!(currentchar.IsEnglishLetter() || currentchar.IsForeignLetter() || currentchar.IsNumeric()))
									{
										if (currentchar.IsBelow32())
										{
											final = true;
										}
										else if (Convert.ToInt32(currentchar) == 32)
										{
											final = true;
										}
										else if (thisChar2 == 0)
										{
											final = true;
										}

										// The word starts just after the separator. Example:
										// "Total due." gives offset 6 and trailing 0, so the word
										// is "due.". With "\r" appended, trailing is 1.
										if (final)
										{
											trailing = i;
											offset = thisChar2 + 1;
											break;
										}
									}
								}

								if (final)
									break;
							}
						}
					}

					// For bullets, if the upper-cased word starts with "• " or has "- " at
					// position 0 or 1, the offset may be moved back to keep a separator in the
					// range.
					if (bullet)
					{
						var found = false;
						word = range.Substring(offset, range.Length - offset - trailing).ToUpper();

						if (word.IndexOf("• ") == 0)
						{
							found = true;
						}
						else if (word.IndexOf("- ") == 1 || word.IndexOf("- ") == 0)
						{
							found = true;
						}

						// Only when the character before the word is a space, the single character
						// two back is checked. A comma or semicolon there moves the offset back by
						// two, so the range includes that punctuation and the space.
						if (found && offset > 2)
						{
							//if after the bullet there's a space followed by the character then back off one more character, this is a tab
							if ((Convert.ToInt32(Convert.ToChar(range.Substring(offset - 1, 1))) == 32))
							{
								for (var ll = 2; ll <= 2; ll++)
								{
									var intChar = Convert.ToInt32(Convert.ToChar(range.Substring(offset - ll, 1)));
									if (intChar != 32)
									{
										if (intChar == 44)
										{
											offset -= 2;
											break;
										}

										if (intChar == 59)
										{
											offset -= 2;
											break;
										}

										break;
									}
								}
							}
						}
					}

					// The cut from offset, keeping trailing characters off the end, becomes the
					// new range text.
					string positionalString = range.Substring(offset, range.Length - offset - trailing);
					// Further characters with code 32 or below at the end of the cut are counted
					// into trailing, so rangeEndIndex and moveEnd also drop them. The count stops
					// at the first visible character.
					if (Convert.ToInt32(Convert.ToChar(positionalString.Substring(0, 1))) > 32)
					{
						for (var x = 1; x <= positionalString.Length - 1; x++)
							if (Convert.ToInt32(Convert.ToChar(positionalString.Substring(positionalString.Length - x, 1))) > 32)
							{
								break;
							}
							else
							{
								trailing++;
							}
					}

					// moveStart and moveEnd are set from scratch here, not added to, so they hold
					// only this call's trim.
					rangeBuilder.moveStart = offset;
					rangeBuilder.moveEnd = trailing;

					rangeBuilder.rangeText = positionalString;
					rangeBuilder.rangeStartIndex += offset;
					rangeBuilder.rangeEndIndex -= trailing;
				}
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(GetFinalWordForTablePunctuation), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}
			logger.TraceLeave(nameof(GetFinalWordForTablePunctuation), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
		}

		/// <summary>
		/// Trims layout characters from a heading range and records how many were removed from each
		/// end in moveStart and moveEnd. The start and end indices are shifted by the same amounts.
		/// </summary>
		public void AdjustForHeading()
		{
			logger.TraceEnter(nameof(AdjustForHeading), null, null, null);
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			try
			{
				var sNewRange = rangeBuilder.rangeText;
				var trueMoveStart = 0;
				var trueMoveEnd = 0;

				// A leading form feed (12) is dropped first. The range must not be empty, since
				// Substring(0, 1) throws on an empty string.
				if (Convert.ToInt32(Convert.ToChar(sNewRange.Substring(0, 1))) == 12)
				{
					trueMoveStart++;
					sNewRange = sNewRange.Substring(1, sNewRange.Length - 1);
				}

				// One trailing control character, such as a paragraph mark, is dropped. The test
				// reads the last character of the untrimmed text.
				if (Convert.ToInt32(Convert.ToChar(rangeBuilder.rangeText.Substring(rangeBuilder.rangeText.Length - 1, 1))) < 32)
				{
					trueMoveEnd ++;
					sNewRange = sNewRange.Substring(0, sNewRange.Length - 1);
				}

				var iCounter = 1;

				// Up to four more leading characters with code 32 or below are removed. Removing a
				// tab ends the loop, as does any visible character. Once the text is empty, the
				// remaining passes change nothing.
				while (iCounter <= 4)
				{
					if (!String.IsNullOrEmpty(sNewRange))
					{
						var xChar = Convert.ToInt32(Convert.ToChar(sNewRange.Substring(0, 1)));
						if (xChar == 9)
						{
							trueMoveStart++;
							sNewRange = sNewRange.Substring(1, sNewRange.Length - 1);
							break;
						}

						if (xChar > 32)
						{
							break;
						}

						trueMoveStart++;
						sNewRange = sNewRange.Substring(1, sNewRange.Length - 1);
					}
					iCounter++;
				}



				// Trailing whitespace beyond the single character already removed is trimmed, up
				// to three characters, only when more than five characters remain, so short
				// headings keep it.
				if (sNewRange.Length > 5)
				{
					iCounter = 1;
					while (iCounter <= 3)
					{
						if (!String.IsNullOrEmpty(sNewRange))
						{
							var xChar = Convert.ToInt32(Convert.ToChar(sNewRange.Substring(sNewRange.Length - 1, 1)));
							if (xChar > 32)
							{
								break;
							}

							trueMoveEnd++;
							sNewRange = sNewRange.Substring(0, sNewRange.Length - 1);
						}
						iCounter++;
					}
				}

				// Example: "\f\tIntroduction\r" loses the form feed, the tab and the return,
				// giving moveStart 2 and moveEnd 1 and the text "Introduction".
				rangeBuilder.moveStart = trueMoveStart;
				rangeBuilder.moveEnd = trueMoveEnd;

				rangeBuilder.rangeText = sNewRange;
				rangeBuilder.rangeStartIndex += trueMoveStart;
				rangeBuilder.rangeEndIndex = rangeBuilder.rangeEndIndex - trueMoveEnd;
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(AdjustForHeading), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}
			logger.TraceLeave(nameof(AdjustForHeading), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
			return;
		}

		/// <summary>
		/// Returns true when the characters next to the range suggest it sits inside a web address
		/// or an email address.
		/// </summary>
		public bool InAUrlOrEmail()
		{
			logger.TraceEnter(nameof(InAUrlOrEmail), null, null, null);
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			bool result;
			try
			{
				result = false;
				var before = rangeBuilder.GetBeforeAnswerText(1, true);
				// The whole window string is compared, so these tests match only when the
				// one-character window holds exactly '.', '@' or '/'.
				if (before == "." || before == "@")
				{
					result = true;
				}
				else
				{
					var after = rangeBuilder.GetAfterAnswerText(1, true);
					if (after == "@")
					{
						result = true;
					}
					else if (before == "/")
					{
						if (after == "." || after == "/")
						{
							result = true;
						}
						else if (rangeBuilder.GetBeforeAnswerText(2, true) == "/")
						{
							result = true;
						}
						else
						{
							// Before a '/', the scan moves back over letters and digits through
							// windows 3 to 17. Reaching '.' or '/' means a URL. Any other
							// non-alphanumeric character ends the scan with false.
							for (var i = 3; i < 18; i++)
							{
								var charValue = Convert.ToChar(rangeBuilder.GetBeforeAnswerText(i, true).Substring(0, 1));
								if (charValue == '.' || charValue == '/')
								{
									result = true;
									break;
								}

								if (!charValue.IsUppercase() && !charValue.IsLowercase() && !charValue.IsNumeric() && !charValue.IsForeignLetter())
								{
									break;
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(InAUrlOrEmail), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(InAUrlOrEmail), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		/// <summary>
		/// Decides whether the range is covered by an exception term. The three lists are tried in
		/// order: ExceptFor (a term containing the range), ExceptAfter (a term just before it) and
		/// ExceptBefore (a term just after it). Every ExpandStart or ExpandEnd is undone by a
		/// matching Reduce before the next term, so the builder ends with its original extent.
		/// </summary>
		public bool InExceptTerms(ExceptTerms exceptTerms, CheckId checkId)
		{
			logger.TraceEnter(nameof(InExceptTerms), null, new[] { "exceptTerms", "checkId" }, new object[] { exceptTerms, checkId });
			var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			bool result;
			try
			{
				var rangeStartIndex = rangeBuilder.rangeStartIndex;
				var rangeEndIndex = rangeBuilder.rangeEndIndex;
				var originalLength = rangeBuilder.rangeText.Length;
				var toCheck = ToCheck(this.rangeBuilder.rangeText, checkId);
				result = false;

				//test smaller range if found in larger range
				foreach (var termExpression in exceptTerms.ExceptFor)
				{
					// Check id 35 compares with case kept. All other checks upper-case both sides,
					// as ToCheck does.
					var term = (int)checkId == 35 ? termExpression.Value : termExpression.Value.ToUpper();

					if (term.Contains(toCheck))
					{
						// The range is widened by the term's extra length on both sides, so the
						// whole term fits however the range sits inside it. Example: "Act" inside
						// "Data Protection Act" gives lengthDiff 16.
						var lengthDiff = term.Length - originalLength;

						var aheadSize = lengthDiff;
						// The start expansion is capped at rangeStartIndex, so it never reaches
						// back past position 0.
						if (aheadSize > this.rangeBuilder.rangeStartIndex)
						{
							aheadSize = this.rangeBuilder.rangeStartIndex;
						}
						rangeBuilder.ExpandStart(aheadSize);


						rangeBuilder.ExpandEnd(lengthDiff);

						toCheck = ToCheck(this.rangeBuilder.expandedRangeText, checkId);
						if (toCheck.Contains(term))
						{
							rangeBuilder.ReduceStart(aheadSize);
							rangeBuilder.ReduceEnd(lengthDiff);
							result = true;
							break;
						}

						rangeBuilder.ReduceStart(aheadSize);
						rangeBuilder.ReduceEnd(lengthDiff);
						toCheck = ToCheck(this.rangeBuilder.expandedRangeText, checkId);
					}
				}

				if (!result)
				{
					foreach (var termExpression in exceptTerms.ExceptAfter)
					{
						// The range is extended backwards by the term length, so that the start of
						// the expanded text is where the term would sit.
						this.rangeBuilder.ExpandStart(termExpression.Value.Length);
						// Near the start of the text, the expansion yields less text than the term
						// needs, so the term cannot match; the expansion is undone and the next
						// term is tried.
						if (termExpression.Value.Length > rangeBuilder.expandedRangeText.Length)
						{
							this.rangeBuilder.ReduceStart(termExpression.Value.Length);
							continue;
						}

						//test for match at start of larger range
						var strAfter = GetTextToCheckBefore(rangeBuilder.expandedRangeText, checkId, termExpression.Value);

						var term = (int)checkId == 35 ? termExpression.Value : termExpression.Value.ToUpper();
						if (strAfter == term)
						{
							this.rangeBuilder.ReduceStart(termExpression.Value.Length);
							result = true;
							break;
						}

						// A term ending in a space already includes its separator, so the
						// one-character-wider retry below is only for bare words.
						if (term.Last() == ' ')
						{
							rangeBuilder.ReduceStart(termExpression.Value.Length);
							continue;
						}

						//test if single word (i.e. not ending with a space) is in start of range, but is not the beginning of the word
						this.rangeBuilder.ReduceStart(termExpression.Value.Length);
						this.rangeBuilder.ExpandStart(termExpression.Value.Length + 1);
						if (GetTextToCheckBefore(rangeBuilder.expandedRangeText, checkId, termExpression.Value).Trim() == term)
						{
							this.rangeBuilder.ReduceStart(termExpression.Value.Length + 1);
							result = true;
							break;
						}

						this.rangeBuilder.ReduceStart(termExpression.Value.Length + 1);
					}
				}

				if (!result)
				{
					foreach (var termExpression in exceptTerms.ExceptBefore)
					{
						// This is the mirror of the ExceptAfter pass: the range is extended
						// forward, and the term is compared with the tail of the expanded text.
						this.rangeBuilder.ExpandEnd(termExpression.Value.Length);
						if (termExpression.Value.Length > rangeBuilder.expandedRangeText.Length)
						{
							this.rangeBuilder.ReduceEnd(termExpression.Value.Length);
							continue;
						}

						//test for match at end of larger range
						var strAfter = GetTextToCheckAfter(rangeBuilder.expandedRangeText, checkId,
							termExpression.Value);
						var term = (int)checkId == 35 ? termExpression.Value : termExpression.Value.ToUpper();
						if (strAfter == term)
						{
							this.rangeBuilder.ReduceEnd(termExpression.Value.Length);
							result = true;
							break;
						}

						// A term starting with a space already holds its separator, so there is no
						// wider retry.
						if (term.First() == ' ')
						{
							this.rangeBuilder.ReduceEnd(termExpression.Value.Length);
							continue;
						}

						//test if single word (i.e. not starting with a space) is in end of range, but is not the end of the word
						this.rangeBuilder.ReduceEnd(termExpression.Value.Length);
						this.rangeBuilder.ExpandEnd(termExpression.Value.Length + 1);
						if (GetTextToCheckAfter(rangeBuilder.expandedRangeText, checkId, termExpression.Value).Trim() == term)
						{
							this.rangeBuilder.ReduceEnd(termExpression.Value.Length + 1);
							result = true;
							break;
						}

						this.rangeBuilder.ReduceEnd(termExpression.Value.Length + 1);
					}
				}
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(InExceptTerms), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(InExceptTerms), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		/// <summary>
		/// Common function for converting a text to the appropriate case for checking
		/// </summary>
		private static string ToCheck(string rangeText, CheckId checkId)
		{
			// A null range text is treated as empty; check id 35 keeps its case, and every other
			// id is upper-cased.
			var toCheck = rangeText ?? String.Empty;
			if ((int)checkId != 35)
			{
				toCheck = toCheck.ToUpper();
			}
			return toCheck;
		}

		/// <summary>
		/// Returns the leading slice of rangeText as long as the exclusion, cased the way check id
		/// rules require, for comparison with a term placed before the range.
		/// </summary>
		public static string GetTextToCheckBefore(string rangeText, CheckId checkId, string exclusion)
		{
			logger.TraceEnter(nameof(GetTextToCheckBefore), null, new[] { "rangeText", "checkId", "exclusion" }, new object[] { rangeText, checkId, exclusion });
			var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			string result;
			try
			{
				var toCheck = rangeText.SafeSubstring(0, exclusion.Length);
				if ((int)checkId == 35)
				{
					result = toCheck;
				}
				else
				{
					result = toCheck.ToUpper();
				}
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(GetTextToCheckBefore), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(GetTextToCheckBefore), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		/// <summary>
		/// Returns the trailing slice of rangeText as long as the exclusion. It is upper-cased
		/// unless the check id is 35.
		/// </summary>
		public static string GetTextToCheckAfter(string rangeText, CheckId checkId, string exclusion)
		{
			logger.TraceEnter(nameof(GetTextToCheckAfter), null, new[] { "rangeText", "checkId", "exclusion" }, new object[] { rangeText, checkId, exclusion });
			var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			string result;
			try
			{
				var toCheck = rangeText.SafeSubstring(rangeText.Length - exclusion.Length, exclusion.Length);
				if ((int)checkId == 35)
				{
					result = toCheck;
				}
				else
				{
					result = toCheck.ToUpper();
				}
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(GetTextToCheckAfter), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(GetTextToCheckAfter), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		/// <summary>
		/// Parses the except terms out of a style comment and runs InExceptTerms on the current
		/// range. Any expansion is undone before it returns.
		/// </summary>
		public bool InExceptForText(string strComment, int testID)
		{
			logger.TraceEnter(nameof(InExceptForText), null, new[] { "strComment", "testID" }, new object[] { strComment, testID });
			var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			bool result;

			try
			{
				var getLeftAndRightValues = StyleInstructions.New(strComment).ExtractExceptTerms().Item2;
				var checkId = CheckId.New(testID);
				result = this.InExceptTerms(getLeftAndRightValues, checkId);
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(InExceptForText), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(InExceptForText), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		/// <summary>
		/// Returns true when the character right after the range is a letter, a digit or a foreign
		/// letter. Convert.ToChar(string) requires exactly one character, so an empty window throws
		/// and the exception is rethrown.
		/// </summary>
		public bool PercentSymbolInUrl()
		{
			logger.TraceEnter(nameof(PercentSymbolInUrl), null, null, null);
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			bool result;
			try
			{
				var num = Convert.ToChar(rangeBuilder.GetAfterAnswerText(1, true));
				if (num.IsUppercase())
				{
					result = true;
				}
				else if (num.IsLowercase())
				{
					result = true;
				}
				else if (num.IsNumeric())
				{
					result = true;
				}
				else if (num.IsForeignLetter())
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(PercentSymbolInUrl), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(PercentSymbolInUrl), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		/// <summary>
		/// Only for a range that is an en dash. It reads the letters of the word before the dash
		/// and then the word after it, and returns true when either word is in its list.
		/// </summary>
		public bool DoubleHyphenatedPrefix(string FineTuningData)
		{
			logger.TraceEnter(nameof(DoubleHyphenatedPrefix), null, new[] { "FineTuningData" }, new object[] { FineTuningData });
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			bool result;
			try
			{
				var text = string.Empty;
				var flag = false;
				if (rangeBuilder.rangeText == "–")
				{
					int i;
					// Letters are prepended as the scan moves back through up to five characters.
					// If the first character is not a letter, the scan stops with no match.
					// Example: "co–owner" gives "co", which is looked up as ",co,".
					for (i = 1; i < 6; i++)
					{
						var xChar = Convert.ToChar(rangeBuilder.GetBeforeAnswerText(i, true).Substring(0, 1));
						if (xChar.IsEnglishLetter() || xChar.IsForeignLetter())
						{
							text = Convert.ToString(xChar).ToLower() + text;
						}
						else
						{
							if (i <= 1)
								break;
							text = text.Trim();
							// FineTuningData is matched as comma-bounded entries, so it needs a
							// comma before its first entry and after its last. A word of five or
							// more letters reaches no separator within the scan and is never
							// looked up.
							if (!string.IsNullOrEmpty(text) && FineTuningData.IndexOf(","+ text.ToLower() + ",") > -1)
							{
								flag = true;
							}
							break;
						}
					}

					if (!flag)
					{
						text = string.Empty;
						for (i = 1; i < 6; i++)
						{
							// The i-character window after the range is read at index i-1, giving
							// the i-th character after the dash. Letters are appended in reading
							// order.
							var xChar = Convert.ToChar(rangeBuilder.GetAfterAnswerText(i, true).Substring(i - 1, 1));
							if (xChar.IsEnglishLetter() || xChar.IsForeignLetter())
							{
								text += Convert.ToString(xChar).ToLower();
							}
							else
							{
								if (i <= 1)
									break;
								text = text.Trim();
								if (!string.IsNullOrEmpty(text) && "work,interest,income,aboard,professional,board".IndexOf("," + text.ToLower() + ",") > -1)
								{
									flag = true;
								}
								break;
							}
						}
					}
				}

				result = flag;
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(DoubleHyphenatedPrefix), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(DoubleHyphenatedPrefix), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		/// <summary>
		/// For fix code 1 (en dash, 8211) or 3 (em dash, 8212), it grows the range over adjacent
		/// single spaces. It returns true when the expanded text is exactly space, dash, space. The
		/// expansion is kept even when the result is false.
		/// </summary>
		public bool IsItEmDashWithSpaces(int fixCode)
		{
			logger.TraceEnter(nameof(IsItEmDashWithSpaces), null, new[] { "fixCode" }, new object[] { fixCode });
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			bool result;
			try
			{
				var returnValue = false;
				if (fixCode == 1 || fixCode == 3)
				{
					// A bare dash is expanded on both sides where a space is present, so only " –
					// " reaches length 3.
					if (rangeBuilder.rangeText.Length == 1)
					{
						var charValue = Convert.ToInt32(Convert.ToChar(rangeBuilder.rangeText));
						if (rangeBuilder.GetBeforeAnswerText(1, true) == " ")
						{
							rangeBuilder.ExpandStart(1);
						}

						if (rangeBuilder.GetAfterAnswerText(1, true) == " ")
						{
							rangeBuilder.ExpandEnd(1);
						}

						if ((fixCode == 1 && charValue == 8211 || fixCode == 3 && charValue == 8212) && rangeBuilder.expandedRangeText.Length == 3)
						{
							returnValue = true;
						}
					}
					else if (rangeBuilder.rangeText.Length == 2)
					{
						// A two-character range is a dash with one space. Trim leaves the dash for
						// the code test. The expansion is added on the side that is missing a
						// space.
						var charValue = Convert.ToInt32(Convert.ToChar(rangeBuilder.rangeText.Trim()));
						if (rangeBuilder.rangeText.Substring(1, 1) == " ")
						{
							if (rangeBuilder.GetBeforeAnswerText(1, true) == " ")
							{
								rangeBuilder.ExpandStart(1);
							}
						}
						else if (rangeBuilder.rangeText.Substring(0, 1) == " " && rangeBuilder.GetAfterAnswerText(1, true) == " ")
						{
							rangeBuilder.ExpandEnd(1);
						}

						if ((fixCode == 1 && charValue == 8211 || fixCode == 3 && charValue == 8212) && rangeBuilder.expandedRangeText.Length == 3)
						{
							returnValue = true;
						}
					}
				}

				result = returnValue;
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(IsItEmDashWithSpaces), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(IsItEmDashWithSpaces), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		/// <summary>
		/// Pulls one preceding space into the range when there is one, so a later change also
		/// covers that space.
		/// </summary>
		public void IncludeSpaceInRangeIfBefore()
		{
			logger.TraceEnter(nameof(IncludeSpaceInRangeIfBefore), null, null, null);
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
			try
			{
				if (rangeBuilder.GetBeforeAnswerText(1, true) == " ")
				{
					rangeBuilder.ExpandStart(1);
				}
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(IncludeSpaceInRangeIfBefore), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}
			logger.TraceLeave(nameof(IncludeSpaceInRangeIfBefore), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
			return;
		}

		public bool IsCharacterBeforeNonBreakingSpace()
		{
			logger.TraceEnter(nameof(IsCharacterBeforeNonBreakingSpace), null, null, null);
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			bool result;
			try
			{
				// 160 is the non-breaking space; the window must hold exactly one character for
				// Convert.ToChar to succeed.
				if (Convert.ToChar(rangeBuilder.GetBeforeAnswerText(1, true)) == 160)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(IsCharacterBeforeNonBreakingSpace), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(IsCharacterBeforeNonBreakingSpace), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		/// <summary>
		/// Looks back up to two characters, skipping spaces, for a digit. An English letter ends
		/// the search. If no digit is found, a letter or digit right after the range also makes the
		/// result true, through PercentSymbolInUrl.
		/// </summary>
		public bool IsCharacterFollowingDigits()
		{
			logger.TraceEnter(nameof(IsCharacterFollowingDigits), null, null, null);
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			bool result;
			try
			{
				result = false;
				var iCounter = 1;

				while (iCounter <= 2)
				{
					var currentChar = rangeBuilder.GetBeforeAnswerText(iCounter, true).Substring(0, 1);
					if (currentChar != " ")
					{
						if (currentChar.IsNumeric())
						{
							result = true;
							break;
						}

						if (Convert.ToChar(currentChar).IsEnglishLetter())
							break;
					}

					iCounter++;
				}

				if (!result && PercentSymbolInUrl())
				{
					result = true;
				}
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(IsCharacterFollowingDigits), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(IsCharacterFollowingDigits), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		/// <summary>
		/// Looks back up to three characters, skipping spaces. A letter, English or foreign, gives
		/// true, and a digit ends the search with false.
		/// </summary>
		public bool IsCharacterFollowingALetter()
		{
			logger.TraceEnter(nameof(IsCharacterFollowingALetter), null, null, null);
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			bool result;

			try
			{
				result = false;
				var iCounter = 1;

				while (iCounter <= 3)
				{
					var currentChar = rangeBuilder.GetBeforeAnswerText(iCounter, true).Substring(0, 1);
					if (currentChar != " ")
					{
						if (Convert.ToChar(currentChar).IsEnglishLetter() || Convert.ToChar(currentChar).IsForeignLetter())
						{
							result = true;
							break;
						}

						if (currentChar.IsNumeric())
							break;
					}

					iCounter++;
				}
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(IsCharacterFollowingALetter), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(IsCharacterFollowingALetter), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		/// <summary>
		/// Decides whether a number in the range is a kind that should be left alone. The tests
		/// depend on the number's length and are followed by general tests on its neighbours.
		/// </summary>
		public bool IsItAnAllowedNumber()
		{
			logger.TraceEnter(nameof(IsItAnAllowedNumber), null, null, null);
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			bool result;
			try
			{
				//test for numbers in reversed phone numbers, 1234 Main St. and types of asset
				var sRange = rangeBuilder.rangeText;
				// The three characters before the range. Their last character is the one right
				// before the number; Substring(2, 1) throws if the window is shorter than three.
				var sPreviousChars3 = rangeBuilder.GetBeforeAnswerText(3, true);
				var charBefore = sPreviousChars3.Substring(2, 1);
				result = false;
				// Example: "555-1234" gives the window "55-". The hyphen and the two digits make
				// IsItPartOfAPhoneNumber true.
				if (sRange.Length == 4)
				{
					if (IsItPartOfAPhoneNumber(sPreviousChars3))
					{
						result = true;
					}
					else if (IsItATaxForm(sPreviousChars3, sRange))
					{
						result = true;
					}
					else if (IsItCertification(sPreviousChars3, sRange))
					{
						result = true;
					}
				}
				else if (sRange.Length == 5)
				{
					if (IsItCertification(sPreviousChars3, sRange))
					{
						result = true;
					}
					else if (IsItPrecededByAState(rangeBuilder.GetBeforeAnswerText(7, true)))
					{
						result = true;
					}
				}
				else if (sRange.Length >= 6 && sRange.Length <= 8)
				{
					if (IsItPartOfAPhoneNumber(sPreviousChars3))
					{
						result = true;
					}
				}

				// These tests apply to every length: a dash right before, "BOX" four characters
				// back, or an ordinal suffix next to the number.
				if (!result)
				{
					if (IsItARangeOfNumbers(charBefore))
					{
						result = true;
					}
					else if (IsItAPOBox(rangeBuilder.GetBeforeAnswerText(4, true)))
					{
						result = true;
					}
					else if (IsItAYear(rangeBuilder.GetBeforeAnswerText(5, true), rangeBuilder.GetAfterAnswerText(3, true)))
					{
						result = true;
					}
				}
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(IsItAnAllowedNumber), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(IsItAnAllowedNumber), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		public bool IsItPartOfAPhoneNumber(string threeCharsBeforeNumber)
		{
			logger.TraceEnter(nameof(IsItPartOfAPhoneNumber), null, new[] { "threeCharsBeforeNumber" }, new object[] { threeCharsBeforeNumber });
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			bool result;
			try
			{
				result = false;
				// The last character must be a space, a hyphen or a non-breaking space. The two
				// before it, once any "(" is removed, must be numeric.
				if (threeCharsBeforeNumber.Length >= 3)
				{
					var previousChar = threeCharsBeforeNumber.Substring(threeCharsBeforeNumber.Length - 1, 1);
					if (previousChar == " " || previousChar == "-" || previousChar == Convert.ToChar(160).ToString())
					{
						if (threeCharsBeforeNumber.Substring(0, 2).Replace("(", string.Empty).IsNumeric())
						{
							result = true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(IsItPartOfAPhoneNumber), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(IsItPartOfAPhoneNumber), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		public bool IsItATaxForm(string threeCharsBeforeNumber, string numberText)
		{
			logger.TraceEnter(nameof(IsItATaxForm), null, new[] { "threeCharsBeforeNumber", "numberText" }, new object[] { threeCharsBeforeNumber, numberText });
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			bool result;
			try
			{
				result = false;
				// Only the number 8760 qualifies, and only when the first two characters of the
				// window are "26" or "20".
				if (threeCharsBeforeNumber.Length >= 3 && numberText == "8760")
				{
					var previous2 = threeCharsBeforeNumber.Substring(0, 2);
					if (previous2 == "26" || previous2 == "20")
					{
						result = true;
					}
				}
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(IsItATaxForm), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(IsItATaxForm), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		public bool IsItCertification(string threeCharsBeforeNumber, string numberText)
		{
			logger.TraceEnter(nameof(IsItCertification), null, new[] { "threeCharsBeforeNumber", "numberText" }, new object[] { threeCharsBeforeNumber, numberText });
			var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			bool result;
			try
			{
				result = false;
				// The number must appear as a comma-bounded entry of the fixed list. The first two
				// characters of the window must be one of the four listed pairs.
				if (threeCharsBeforeNumber.Length >= 3 && "2489,2570,7815,8204,9229".IndexOf("," + numberText + ",") > -1)
				{
					var previous2 = threeCharsBeforeNumber.Substring(0, 2);
					if (previous2 == "78" || previous2 == "62" || previous2 == "31" || previous2 == "27")
					{
						result = true;
					}
				}
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(IsItCertification), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(IsItCertification), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		public bool IsItPrecededByAState(string sevenCharsBeforeNumber)
		{
			logger.TraceEnter(nameof(IsItPrecededByAState), null, new[] { "sevenCharsBeforeNumber" }, new object[] { sevenCharsBeforeNumber });
			var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			bool result;
			try
			{
				result = false;
				// The last four characters, trimmed, are looked up case-sensitively as
				// comma-bounded entries. Example: a window ending "Ohio" matches. Only a full
				// seven-character window gets the second lookup, on its first six characters.
				if (sevenCharsBeforeNumber.Length >= 4)
				{
					var previous4 = sevenCharsBeforeNumber.Substring(sevenCharsBeforeNumber.Length - 4, 4).Trim();
					if (",Arab,Ariz,Ark,Cali,Utah,Kans,Tenn,Miss,Ga,Genga,Fla,Ore,Okla,Neb,Neva,Nev,Neb,Nebr,Dak,Colo,Conn,Ind,Wis,Wash,Vt,Ky,Md,Hawai,Utah,Mich,Del,Maine,Mex,Vir,Va,Alab,Idaho,Wyo,Fla,Ohio,".IndexOf("," + previous4 + ",") > -1)
					{
						result = true;
					}
					else if (sevenCharsBeforeNumber.Length == 7)
					{
						var previous6 = sevenCharsBeforeNumber.Substring(0, 6).Trim();
						if (",Alaska,Ark,Conn,Cali,Md,Mass,Okla,Penn,Pa,Md,Mich,Minn,Miss,Nev,Mont,Neb,Nebr,Mex,Okla,Pa,Penn,Dak,Tex,Utah,Vt,Va,Neva,Wash,Wyo,Wis,Wisc,Ohio,Fla,Mexico,Maine,Ky,".IndexOf("," + previous6 + ",") > -1)
						{
							result = true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(IsItPrecededByAState), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(IsItPrecededByAState), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		public bool IsItARangeOfNumbers(string characterBefore)
		{
			logger.TraceEnter(nameof(IsItARangeOfNumbers), null, new[] { "characterBefore" }, new object[] { characterBefore });
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			bool result;
			try
			{
				// True when the character right before the number is an en dash or an em dash.
				if ("–—".IndexOf(characterBefore) > -1)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(IsItARangeOfNumbers), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(IsItARangeOfNumbers), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		public bool IsItASpelledOutRangeOfNumbers()
		{
			logger.TraceEnter(nameof(IsItASpelledOutRangeOfNumbers), null, null, null);
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			bool result;
			try
			{
				// Split() always yields at least one element, so both the first and the last word
				// exist. They may be empty strings, which the IsNullOrEmpty checks reject.
				var rangeWords = rangeBuilder.rangeText.ToUpper().Split();
				var numberWords = ",THIRD,THIRTY,FOURTH,FORTIETH,";
				// A listed word at the end of the range with a number after it, or at the start
				// with a number before it, marks a spelled-out range. The two-character windows
				// are trimmed before the numeric test.
				if (numberWords.IndexOf("," + rangeWords[rangeWords.GetUpperBound(0)].ToUpper() + ",") > -1 && !string.IsNullOrEmpty(rangeWords[rangeWords.GetUpperBound(0)]) && this.rangeBuilder.GetAfterAnswerText(2, true).Trim().IsNumeric())
				{
					result = true;
				}
				else if (numberWords.IndexOf("," + rangeWords[0].ToUpper() + ",") > -1 && !string.IsNullOrEmpty(rangeWords[0]) && this.rangeBuilder.GetBeforeAnswerText(2, true).Trim().IsNumeric())
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(IsItASpelledOutRangeOfNumbers), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(IsItASpelledOutRangeOfNumbers), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		public bool IsItAPOBox(string fourCharactersBefore)
		{
			logger.TraceEnter(nameof(IsItAPOBox), null, new[] { "fourCharactersBefore" }, new object[] { fourCharactersBefore });
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			bool result;
			try
			{
				// Example: "Box 1234" gives the four-character window "Box ", whose first three
				// letters upper-case to "BOX". The window must hold at least three characters.
				if (fourCharactersBefore.Substring(0, 3).ToUpper() == "BOX")
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(IsItAPOBox), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(IsItAPOBox), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		public bool IsItAYear(string fiveCharactersBefore, string threeCharactersAfter)
		{
			logger.TraceEnter(nameof(IsItAYear), null, new[] { "fiveCharactersBefore", "threeCharactersAfter" }, new object[] { fiveCharactersBefore, threeCharactersAfter });
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			bool result;
			try
			{
				result = false;
				// "nd " or "rd " just after the number, or within the last three characters before
				// it, gives true. "st " anywhere in the full five-character window before it also
				// gives true.
				if (threeCharactersAfter.Length >= 3)
				{
					if (threeCharactersAfter.IndexOf("nd ") > -1)
					{
						result = true;
					}
					else if (threeCharactersAfter.IndexOf("rd ") > -1)
					{
						result = true;
					}
				}

				if (!result && fiveCharactersBefore.Length >= 3)
				{
					var previous3 = fiveCharactersBefore.Substring(fiveCharactersBefore.Length - 3, 3);
					if (previous3.IndexOf("nd ") > -1)
					{
						result = true;
					}
					else if (previous3.IndexOf("rd ") > -1)
					{
						result = true;
					}
					else if (fiveCharactersBefore.Length >= 5 && fiveCharactersBefore.IndexOf("st ") > -1)
					{
						result = true;
					}
				}
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(IsItAYear), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(IsItAYear), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		public bool IsItPartOfABiggerNumber()
		{
			logger.TraceEnter(nameof(IsItPartOfABiggerNumber), null, null, null);
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			bool result;
			try
			{
				// True when the character directly after the range is numeric, so the range is
				// only part of a longer number.
				if (this.rangeBuilder.GetAfterAnswerText(1, true).IsNumeric())
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(IsItPartOfABiggerNumber), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(IsItPartOfABiggerNumber), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		/// <summary>
		/// Looks back over up to 20 characters for a currency sign or for a word that makes the
		/// number part of a name or a decade.
		/// </summary>
		public bool IsItPartOfANumberedTitleOrDecade()
		{
			logger.TraceEnter(nameof(IsItPartOfANumberedTitleOrDecade), null, null, null);
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			bool result;
			try
			{
				result = false;
				var text = string.Empty;
				for (var i = 0; i < 20; i++)
				{
					// Pass i=0 reads the character right before the number, where only a currency
					// sign is decisive. Later passes build the preceding word by prepending
					// letters, and a '.' is allowed only at i=1.
					var xChar = Convert.ToChar(rangeBuilder.GetBeforeAnswerText(i + 1, true).Substring(0, 1));
					if (i > 0)
					{
						if (xChar.IsEnglishLetter() || xChar.IsForeignLetter())
						{
							text = Convert.ToString(xChar).ToLower() + text;
						}
						else if (i == 1 && xChar == '.')
						{
							text = Convert.ToString(xChar).ToLower() + text;
						}
						else if (i == 1 && xChar.IsItACurrencyDenomination())
						{
							result = true;
							break;
						}
						else
						{
							// The word is complete at the first non-letter. If that happens at
							// i=1, there is no word and the result is false.
							if (i <= 1)
								break;
							text = text.Trim();
							if (string.IsNullOrEmpty(text))
								break;
							var sPositions = "forthcoming annual westlaw company practice world rainmaker rainmaking legaltech edition lawyer firm pointer nations united".Replace(" ", ",");
							if (CapTests.WordsWithNumbersAfterLowercase.IndexOf("," + text.ToLower() + ",") > -1)
							{
								result = true;
								break;
							}

							// Decade forms need a trailing "s" after a number and a word from
							// sPositions. Example: "world 80s" gives "world" and a range "80s"
							// whose third character is "s", so the result is true.
							if (this.rangeBuilder.rangeText.Length == 3)
							{
								if (this.rangeBuilder.rangeText.Substring(2, 1).ToLower() == "s" && this.rangeBuilder.rangeText.Substring(1, 1) != " " && sPositions.IndexOf("," + text.ToLower() + ",") > -1)
								{
									result = true;
								}
							}
							else if ((this.rangeBuilder.rangeText.Length == 2 || this.rangeBuilder.rangeText.Length == 4) && this.rangeBuilder.GetAfterAnswerText(1, true).ToLower() == "s" && this.rangeBuilder.rangeText.Substring(1, 1) != " " && sPositions.IndexOf("," + text.ToLower() + ",") > -1)
							{
								result = true;
							}

							break;
						}
					}
					else if (xChar.IsItACurrencyDenomination())
					{
						result = true;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(IsItPartOfANumberedTitleOrDecade), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(IsItPartOfANumberedTitleOrDecade), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		public bool IsItACurrencyDenomination()
		{
			logger.TraceEnter(nameof(IsItACurrencyDenomination), null, null, null);
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			bool result;
			try
			{
				// The range must not be empty; only its first character is compared with the
				// currency sign list.
				var charToCheck = this.rangeBuilder.rangeText.Substring(0, 1);
				if (charToCheck != " " && "$¢£¥€₣₤₦₧₨₩₪₫₭₱₲₳₴₵₹₽₿".IndexOf(charToCheck) > -1)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(IsItACurrencyDenomination), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(IsItACurrencyDenomination), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		/// <summary>
		/// For a range starting with an uppercase letter, looks back for a control character within
		/// three positions. This is taken as a break that starts the sentence.
		/// </summary>
		public bool IsItStartOfASentence()
		{
			logger.TraceEnter(nameof(IsItStartOfASentence), null, null, null);
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			bool result;
			try
			{
				result = false;
				if (this.rangeBuilder.rangeText.First().IsUppercase())
				{
					var shortHandCounter = 0;
					for (var searchAfter = 1; searchAfter < 100; searchAfter++)
					{
						var charValue = Convert.ToChar(rangeBuilder.GetBeforeAnswerText(searchAfter, true).Substring(0, 1));
						var charInt = Convert.ToInt32(charValue);

						//exclude number of types of arbitrary space insert
						if (searchAfter <= 3)
						{
							if (charInt < 32)
							{
								result = true;
								break;
							}

							if ("\r\v".IndexOf(charValue) > -1)
							{
								result = true;
								break;
							}
						}

						// Spaces and hyphens are counted. A second one means a word lies in
						// between, so the result is false. Other characters are passed over until
						// the limit of 99.
						if (charInt == 32 || charInt == 45)
						{
							shortHandCounter++;
							if (shortHandCounter > 1)
							{
								result = false;
								break;
							}

							continue;
						}

						// A control character found after the third position gives false.
						if (charInt < 32)
						{
							result = false;
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(IsItStartOfASentence), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(IsItStartOfASentence), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		public bool IsItPartOfAWrittenFraction()
		{
			logger.TraceEnter(nameof(IsItPartOfAWrittenFraction), null, null, null);
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			bool result;
			try
			{
				// Hyphens are removed from the word before the range, and the rest must equal one
				// of the listed number words, ignoring case. Example: "two-thirds" gives "two-",
				// then "two", which matches.
				var text = this.GetWordBeforeRange();
				if (!string.IsNullOrEmpty(text))
				{
					text = text.Replace("-", string.Empty);
					result = Regex.IsMatch(text, "^(twenty|forty|seventy|zero|one|two|three|four|five|six|seven|eight|nine|ten|eleven|twelve|thirteen|fourteen|fifteen|sixteen|seventeen|eighteen|nineteen)$", RegexOptions.IgnoreCase);
				}
				else
				{
					result = false;
				}
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(IsItPartOfAWrittenFraction), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(IsItPartOfAWrittenFraction), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		/// <summary>
		/// Returns the lowercased letters of the word after the range, up to 19. The first
		/// character after the range must be a space; otherwise the result is empty.
		/// </summary>
		public string GetWordAfterRange()
		{
			logger.TraceEnter(nameof(GetWordAfterRange), null, null, null);
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			string returnValue;
			try
			{
				var text = string.Empty;
				for (var iCounter = 0; iCounter < 20; iCounter++)
				{
					var range = rangeBuilder.GetAfterAnswerText(iCounter + 1, false);
					// When the window is shorter than the position wanted, the text has ended and
					// the word collected so far is returned.
					if (iCounter >= range.Length)
						break;
					var charValue = Convert.ToChar(range.Substring(iCounter, 1));
					if (iCounter > 0)
					{
						if (charValue.IsEnglishLetter() || charValue.IsForeignLetter())
						{
							text += Convert.ToString(charValue).ToLower();
						}
						else
						{
							break;
						}
					}
					else
					{
						charValue = Convert.ToChar(rangeBuilder.GetAfterAnswerText(iCounter + 1, true).Substring(iCounter, 1));
						if (charValue != ' ')
							break;
					}
				}

				returnValue = text;
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(GetWordAfterRange), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(GetWordAfterRange), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
			return returnValue;
		}

		/// <summary>
		/// The word after the range is lowercased and looked up as ",word," in fineTuningData.
		/// Empty data or an empty word gives false.
		/// </summary>
		public bool IsWordAfterExcluded(string fineTuningData)
		{
			logger.TraceEnter(nameof(IsWordAfterExcluded), null, new[] { "fineTuningData" }, new object[] { fineTuningData });
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			bool result;
			try
			{
				result = false;
				if (!string.IsNullOrEmpty(fineTuningData))
				{
					var word = GetWordAfterRange();
					if (!string.IsNullOrEmpty(word) && fineTuningData.IndexOf("," + word.ToLower() + ",") > -1)
					{
						result = true;
					}
				}
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(IsWordAfterExcluded), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(IsWordAfterExcluded), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		/// <summary>
		/// The mirror of IsWordAfterExcluded, using the word before the range from
		/// GetWordBeforeRange.
		/// </summary>
		public bool IsPreviousWordExcluded(string fineTuningData)
		{
			logger.TraceEnter(nameof(IsPreviousWordExcluded), null, new[] { "fineTuningData" }, new object[] { fineTuningData });
			var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			bool result;
			try
			{
				result = false;
				if (!string.IsNullOrEmpty(fineTuningData))
				{
					var word = GetWordBeforeRange();
					if (!string.IsNullOrEmpty(word) && fineTuningData.IndexOf("," + word.ToLower() + ",") > -1)
					{
						result = true;
					}
				}
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(IsPreviousWordExcluded), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(IsPreviousWordExcluded), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		/// <summary>
		/// Returns the lowercased word just before the range, of up to 19 letters. When a hyphen
		/// directly precedes the range, the word keeps it as a suffix, as in "two-".
		/// </summary>
		public string GetWordBeforeRange()
		{
			logger.TraceEnter(nameof(GetWordBeforeRange), null, null, null);
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			string returnValue;
			try
			{
				var text = string.Empty;
				for (var iCounter = 0; iCounter < 20; iCounter++)
				{
					var range = rangeBuilder.GetBeforeAnswerText(iCounter + 1, false);
					if (iCounter >= range.Length)
						break;
					// Each window's first character is the one furthest back, so letters are
					// prepended to keep the word in reading order.
					var charValue = Convert.ToChar(range.Substring(0, 1));
					if (iCounter > 0)
					{
						if (charValue.IsEnglishLetter() || charValue.IsForeignLetter())
						{
							text = Convert.ToString(charValue).ToLower() + text;
						}
						else
						{
							// A non-letter at position 1 means there is no word. The result is
							// then empty, or "-" if a hyphen came first.
							if (iCounter <= 1)
								break;
							text = text.Trim();
							break;
						}
					}
					else if (charValue == '-')
					{
						text = Convert.ToString(charValue);
					}
					else if (charValue != ' ')
					{
						break;
					}
				}

				returnValue = text;
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(GetWordBeforeRange), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(GetWordBeforeRange), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
			return returnValue;
		}

		public bool DoesWordBeforeSuggestANoun()
		{
			logger.TraceEnter(nameof(DoesWordBeforeSuggestANoun), null, null, null);
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			bool result;
			try
			{
				result = false;
				// Fixed-width windows sized to each listed word hold the preceding word plus its
				// separating space, trimmed, for each length of listed word.
				var word = this.rangeBuilder.GetBeforeAnswerText(3, true).ToLower().Trim();
				// Example: "up to 5" gives the three-character window "to ", which trims to "to"
				// and is found.
				if (",to,a,an,the,".IndexOf("," + word + ",") > -1)
				{
					result = true;
				}
				else
				{
					word = this.rangeBuilder.GetBeforeAnswerText(4, true).ToLower().Trim();
					if (",the,via,for,".IndexOf("," + word + ",") > -1 || ",into,onto,".IndexOf("," + this.rangeBuilder.GetBeforeAnswerText(5, true).ToLower().Trim() + ",") > -1)
					{
						result = true;
					}
					else
					{
						word = this.rangeBuilder.GetBeforeAnswerText(7, true).ToLower().Trim();
						// The longest window, 13 characters, fits the two-word phrase "reference
						// to" with its trailing space.
						if (",within,".IndexOf("," + word + ",") > -1 || ",preceding,".IndexOf("," + this.rangeBuilder.GetBeforeAnswerText(10, true).ToLower().Trim() + ",") > -1 || ",reference to,".IndexOf("," + this.rangeBuilder.GetBeforeAnswerText(13, true).ToLower().Trim() + ",") > -1)
						{
							result = true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(DoesWordBeforeSuggestANoun), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(DoesWordBeforeSuggestANoun), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		public bool IsItAPatent()
		{
			logger.TraceEnter(nameof(IsItAPatent), null, null, null);
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			bool result;
			try
			{
				result = false;
				// A patent-style number starts with '#' followed by a digit. With seven characters
				// of following text, it needs at least nine characters including a '/'.
				if (this.rangeBuilder.rangeText.Substring(0, 1) == "#")
				{
					var text = this.rangeBuilder.rangeText.ToUpper() + this.rangeBuilder.GetAfterAnswerText(7, true).ToUpper();
					if (text.Length >= 9 && this.rangeBuilder.rangeText[1].IsNumeric() && text.IndexOf("/") > -1)
					{
						result = true;
					}
				}
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(IsItAPatent), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(IsItAPatent), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		public int FindFirstSpaceLocation()
		{
			logger.TraceEnter(nameof(FindFirstSpaceLocation), null, null, null);
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			int returnValue;
			try
			{
				// An underscore is used instead of the space only when both occur and the
				// underscore comes first. With no space at all the result is -1.
				var num = rangeBuilder.rangeText.IndexOf(" ");
				var num2 = rangeBuilder.rangeText.IndexOf("_");
				if (num2 > -1 && num2 < num)
				{
					num = num2;
				}

				returnValue = num;
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(FindFirstSpaceLocation), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(FindFirstSpaceLocation), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
			return returnValue;
		}

		public int FindLastSpaceLocation(int iLocateFullStop)
		{
			logger.TraceEnter(nameof(FindLastSpaceLocation), null, new[] { "iLocateFullStop" }, new object[] { iLocateFullStop });
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			int result;
			try
			{
				// If a full stop sits directly before the last space, its index is returned
				// instead. Example: "Inc. Next" gives 3 rather than 4.
				var num = rangeBuilder.expandedRangeText.LastIndexOf(" ");
				if (iLocateFullStop > 0 && iLocateFullStop == num - 1)
				{
					num = iLocateFullStop;
				}
				result = num;
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(FindLastSpaceLocation), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(FindLastSpaceLocation), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		public int FindLastPunctuation()
		{
			logger.TraceEnter(nameof(FindLastPunctuation), null, null, null);
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			int returnValue;
			try
			{
				// This is a priority order, not a search for the latest mark: any '.' wins over a
				// later ':' or '!'. Example: "a.b!c" returns 1. The result is -1 when none is
				// found.
				var num = rangeBuilder.expandedRangeText.LastIndexOf(".");
				if (num == -1)
				{
					num = rangeBuilder.expandedRangeText.LastIndexOf(":");
					if (num == -1)
					{
						num = rangeBuilder.expandedRangeText.LastIndexOf("!");
					}
				}
				returnValue = num;
			}
			catch (Exception ex)
			{
				logger.TraceLeave(nameof(FindLastPunctuation), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "returnValue" }, new object[] { ex });
				throw;
			}

			logger.TraceLeave(nameof(FindLastPunctuation), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
			return returnValue;
		}


		#endregion Methods
	}
}
