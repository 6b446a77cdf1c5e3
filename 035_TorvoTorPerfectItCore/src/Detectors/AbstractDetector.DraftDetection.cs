/*
 * Marks the blocks of a draft that belong to its abstract by setting the IsAbstract flag on text
 * block slices. DetectAbstractHeadersAndParagraphs runs two passes. The first flags every block
 * that has a header level and whose de-numbered text looks like an abstract heading. The second
 * handles each sequence of (paragraph, slice) pairs, where MarkAbstractSlices walks forward with
 * mutable state so the flag spreads from a flagged heading to later blocks until a rule ends it.
 * HandleNonHeadersAfterAbstractHeaders then flags collected table-of-acronyms headings that
 * precede short sections, and HandleAbstractParagraphsFollowedByShortParagraphs unmarks a flagged
 * run reaching the end; each step reads the flags the previous one produced.
 */
using TorvoTor.PerfectIt.Core.DataTypes.Gather;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using TorvoTor.PerfectIt.DataTypes.DraftModel.Headers;
using JetBrains.Annotations;
using LanguageExt;
using System.Collections.Generic;
using System.Linq;

namespace TorvoTor.PerfectIt.Core.Detectors
{
    [PublicAPI]
    public static partial class AbstractDetector
    {
        /// <summary>
        /// Judges header text alone. Null becomes empty, and the text is trimmed, upper-cased and
        /// stripped of leading numbering by HeaderNumberStringHelper. It then matches if it equals
        /// ABSTRACT or SUMMARY, starts with AIMS or OBJECTIVE, or ends with ABSTRACT, so a numbered
        /// heading is judged by its words only.
        /// </summary>
        private static bool IsHeaderNumberIndicatingAbstractSection(this string header)
        {
            string strippedHeader = header ?? string.Empty;
            strippedHeader = HeaderNumberStringHelper.RemoveHeaderNumberingFromStartOfString(strippedHeader.Trim().ToUpper());

            var abstractHeaderStrings = new List<string>()
            {
                ABSTRACT, SUMMARY
            };

            if (abstractHeaderStrings.Contains(strippedHeader)
                || strippedHeader.StartsWith(AIMS)
                || strippedHeader.StartsWith(OBJECTIVE)
                || strippedHeader.EndsWith(ABSTRACT))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        ///     Detects Abstract headers and paragraphs and marks the slices that belong to the abstract.
        /// </summary>
        public static Draft DetectAbstractHeadersAndParagraphs(Draft draft)
        {
            // Only blocks for which GetHeaderLevel yields a level are candidates here. Those whose
            // text passes the check are flagged, and all others are returned unchanged. These
            // flags are what MarkAbstractSlices later treats as abstract headings.
            draft = ConstrainedSlice<TextBlockMarker>.FilterAndProcessDraft(draft, textBlockSlice => HeaderLevelHelper.GetHeaderLevel(textBlockSlice.TextBlockType()).Match(
                headerLevel =>
                    {
                        if (textBlockSlice.Text().IsHeaderNumberIndicatingAbstractSection())
                            return textBlockSlice.WithIsAbstract(true);

                        return textBlockSlice;
                    },
                () => textBlockSlice));

            // The three steps must run in this order. The short-section step needs the headings
            // list collected by the forward walk, and the trailing cleanup inspects the flags both
            // earlier steps produced.
            draft = draft.ProcessAllSlices<TextBlockMarker>(sd =>
            {
                var (processedSlices, abstractHeadersAndOtherTextBlocksSeen) = MarkAbstractSlices(sd);

                processedSlices = HandleNonHeadersAfterAbstractHeaders(processedSlices, abstractHeadersAndOtherTextBlocksSeen);

                processedSlices = HandleAbstractParagraphsFollowedByShortParagraphs(processedSlices);

                return processedSlices;
            });

            return draft;
        }

        /// <summary>
        /// The locals below are captured by the Map lambda and mutated per slice, so each decision
        /// depends on all slices before it. isAbstract is sticky: once a flagged heading turns it
        /// on, following blocks inherit it. It stays on until a later header fails the acceptance
        /// tests, a table of contents appears, or the paragraph limit is passed. Returns the marked
        /// slices together with the headings gathered by HandleMultipleAbstractHeaders.
        /// </summary>
        private static (Seq<(Option<TextBlockMarker> Paragraph, ConstrainedSlice<TextBlockMarker> HeaderSlice)> Slices, Seq<TextBlockMarker> AbstractHeadersAndOtherTextBlocksSeen)
            MarkAbstractSlices(Seq<(Option<TextBlockMarker> Paragraph, ConstrainedSlice<TextBlockMarker> HeaderSlice)> slices)
        {
            // Limit on paragraphs counted after the abstract heading; both the header tests and
            // the final cut-off compare against it.
            const int MAX_PARAGRAPHS_TO_ANALYSE = 20;

            var foundAbstractHeader = Option<TextBlockMarker>.None;
            var textBlockCounter = 0;
            var numberOfParagraphsAfterAbstract = 0;
            var foundAcceptableAbstractHeaderString = string.Empty;
            // -1 means no word-header abstract level has been recorded yet.
            var foundAbstractHeaderLevel = -1;
            var isAbstract = false;
            var foundStructuredAbstract = false;
            var abstractHeadersAndOtherTextBlocksSeen = Seq<TextBlockMarker>.Empty;

            // Pairs without a paragraph marker are passed through untouched, apart from advancing
            // the counter.
            return slices.Map(slice => slice.Paragraph.Match(
                              textBlockMarker =>
                              {
                                  var textBlockSlice = slice.HeaderSlice;
                                  var newHeaderLevelOption = HeaderLevelHelper.HeaderLevel(textBlockSlice.TextBlockType());
                                  var headerLevelOption = HeaderLevelHelper.GetHeaderLevel(textBlockSlice.TextBlockType());
                                  var foundHeaderString = textBlockSlice.Text();

                                  // Turns the flag on at any slice already flagged as an abstract
                                  // heading; this step never turns it off.
                                  isAbstract = isAbstract.IsAbstractHeaderOrAlreadyAbstract(textBlockSlice);

                                  (foundAbstractHeader, textBlockCounter) = textBlockSlice.HandleFoundAbstractHeaderUpdate(foundAbstractHeader, textBlockMarker, textBlockCounter);

                                  foundAcceptableAbstractHeaderString = HandleFoundAcceptableAbstractHeaderUpdate(textBlockSlice, foundHeaderString, foundAcceptableAbstractHeaderString);

                                  foundAbstractHeaderLevel = HandleFoundAbstractHeaderLevelUpdate(textBlockSlice, foundAbstractHeaderLevel);

                                  // Headings are collected only while no abstract heading is
                                  // known. Once one is found, the list is reset to empty on every
                                  // later slice, so it ends non-empty only when the sequence has
                                  // no abstract heading at all.
                                  abstractHeadersAndOtherTextBlocksSeen = abstractHeadersAndOtherTextBlocksSeen.HandleMultipleAbstractHeaders(textBlockSlice,
                                                                                                                                              textBlockMarker,
                                                                                                                                              foundHeaderString,
                                                                                                                                              foundAbstractHeader);

                                  // The tests below apply only after an abstract heading has been
                                  // seen; before that, the flag can only come from a flagged
                                  // heading itself.
                                  if (foundAbstractHeader.IsSome)
                                  {
                                      // The first non-blank block after the most recent abstract
                                      // heading. It is used to detect a structured abstract and as
                                      // the anchor for the distance test.
                                      var textBlockAfterAbstractHeader = ExtractFromList(slices, foundAbstractHeader);

                                      // True once the current block lies three or more positions
                                      // after that anchor. For example, with the heading at 0 and
                                      // the anchor at 1, a current block at 4 gives true and one
                                      // at 3 gives false.
                                      var isAfterAbstractContent = IsOneOfHeadersNextInList(slices, textBlockAfterAbstractHeader, textBlockMarker);

                                      // A structured abstract is one whose first non-blank block
                                      // after the heading is itself a header. Once set it stays
                                      // set, and it relaxes several of the end-of-abstract tests
                                      // below.
                                      foundStructuredAbstract = foundStructuredAbstract.IsStructuredAbstract(textBlockSlice, textBlockMarker, textBlockAfterAbstractHeader);

                                      // The count is never reset, so it spans every slice after
                                      // the first abstract heading.
                                      numberOfParagraphsAfterAbstract = HandleNumberOfParagraphsAfterAbstract(textBlockSlice, numberOfParagraphsAfterAbstract);

                                      // The header tests run only for a header with a resolvable
                                      // level, while the flag is still on and the count is within
                                      // the limit.
                                      if (HeaderIsAcceptableAsAbstractHeader(textBlockSlice,
                                                                             numberOfParagraphsAfterAbstract,
                                                                             MAX_PARAGRAPHS_TO_ANALYSE,
                                                                             isAbstract))
                                      {
                                          // The explicit Option conversions here rely on the
                                          // IsSome check inside the condition above.
                                          var headerLevel = (HeaderLevel)headerLevelOption;
                                          var newHeaderLevel = (int)newHeaderLevelOption;

                                          // Null text becomes empty, and the upper-cased result is
                                          // what the substring checks below compare against.
                                          var text = textBlockSlice.Text() ?? string.Empty;

                                          text = text.Trim();
                                          text = text.ToUpper();

                                          // The flag survives if no new-section signal is found,
                                          // or if the text contains none of the
                                          // NON_ABSTRACT_SECTION strings. Either side alone keeps
                                          // it on.
                                          isAbstract = IsFoundAcceptableAbstractWithAcceptableAbstractHeaderString(text,
                                                                                                                  isAfterAbstractContent,
                                                                                                                  foundStructuredAbstract,
                                                                                                                  foundAcceptableAbstractHeaderString,
                                                                                                                  isAbstract)
                                                       || HeaderContentAllowsAbstract(text, isAfterAbstractContent);

                                          // In a non-structured abstract, a word header at the
                                          // same level as the abstract heading ends it, as does
                                          // any header with a lower level number. For example, an
                                          // abstract heading at level 2 stops at another level-2
                                          // word header or a level-1 header, but continues through
                                          // level 3.
                                          isAbstract = headerLevel.IsExistingWordHeader(foundAbstractHeaderLevel, newHeaderLevel, foundStructuredAbstract, isAbstract);

                                          // In a non-structured abstract, a header ends the
                                          // abstract when neither it nor the accepted abstract
                                          // heading string carries numbering.
                                          isAbstract = text.DoesNotHaveHeaderNumberingAndIsLetterHeaderInsideAbstract(foundAcceptableAbstractHeaderString,
                                                                                                                      isAbstract,
                                                                                                                      foundStructuredAbstract);
                                      }

                                      // If this is a TableOfContentsHeader, TableOfContents or TableOfAcronymsHeader after we have already detected a header, set
                                      // IsAbstract to false so that these headers are not included in the abstract
                                      isAbstract = textBlockSlice.IsTableOfContentsHeaderTableOfContentsOrTableOfAcronymsHeader(isAbstract);
                                  }

                                  // The paragraph count, not textBlockCounter, is passed here.
                                  // Once more than 20 paragraphs have been counted the flag is
                                  // forced off, and because the count never decreases, every later
                                  // slice stays unflagged.
                                  isAbstract = isAbstract.IsAwithinMaxParagraphsFromAbstract(numberOfParagraphsAfterAbstract, MAX_PARAGRAPHS_TO_ANALYSE);

                                  textBlockCounter++;

                                  // The slice's flag is overwritten with the running state, so a
                                  // flag set in the first pass can also be cleared here.
                                  return (slice.Paragraph, textBlockSlice.WithIsAbstract(isAbstract));
                              },
                              () =>
                              {
                                  textBlockCounter++;
                                  return slice;
                              }))
                         .Apply(processedSlices => (processedSlices, abstractHeadersAndOtherTextBlocksSeen));
        }

        /// <summary>
        /// True only for a header with a resolvable level, while the flag is on and the count has
        /// not passed the limit.
        /// </summary>
        private static bool HeaderIsAcceptableAsAbstractHeader(ConstrainedSlice<TextBlockMarker> textBlockSlice,
                                                               int numberOfParagraphsAfterAbstract,
                                                               int maxParagraphsToAnalyse,
                                                               bool isAbstract) =>
            (numberOfParagraphsAfterAbstract <= maxParagraphsToAnalyse
             && textBlockSlice.TextBlockType() is Header
             && HeaderLevelHelper.GetHeaderLevel(textBlockSlice.TextBlockType()).IsSome) & isAbstract;

        private static bool IsAbstractHeaderOrAlreadyAbstract(this bool isAbstract, ConstrainedSlice<TextBlockMarker> textBlockSlice) =>
            textBlockSlice.IsOneOfAbstractHeading() | isAbstract;

        /// <summary>
        /// A new abstract heading replaces any earlier one and resets textBlockCounter to 0, so the
        /// anchor always follows the most recent heading.
        /// </summary>
        private static (Option<TextBlockMarker> FoundAbstractHeader, int TextBlockCounter) HandleFoundAbstractHeaderUpdate(this ConstrainedSlice<TextBlockMarker> textBlockSlice,
                                                                                                                          Option<TextBlockMarker> foundAbstractHeader,
                                                                                                                          TextBlockMarker textBlockMarker,
                                                                                                                          int textBlockCounter) =>
            textBlockSlice.IsOneOfAbstractHeading()
                ? ((Option<TextBlockMarker>)textBlockMarker, 0)
                : (foundAbstractHeader, textBlockCounter);

        /// <summary>
        /// Remembers the raw text of the most recent flagged header, which later numbering
        /// comparisons use.
        /// </summary>
        private static string HandleFoundAcceptableAbstractHeaderUpdate(ConstrainedSlice<TextBlockMarker> textBlockSlice, string foundHeaderString,
                                                                         string foundAcceptableAbstractHeaderString) =>
            textBlockSlice.TextBlockType() is Header && textBlockSlice.IsAbstract() ? foundHeaderString : foundAcceptableAbstractHeaderString;

        /// <summary>
        /// Records the level only when the abstract heading is a word header; otherwise the
        /// previous value, initially -1, is kept.
        /// </summary>
        private static int HandleFoundAbstractHeaderLevelUpdate(ConstrainedSlice<TextBlockMarker> textBlockSlice,
                                                                int foundAbstractHeaderLevel)
        {
            if (textBlockSlice.IsOneOfAbstractHeading())
            {
                var headerLevel = (HeaderLevel)HeaderLevelHelper.GetHeaderLevel(textBlockSlice.TextBlockType());
                var newHeaderLevel = (int)HeaderLevelHelper.HeaderLevel(textBlockSlice.TextBlockType());

                if (HeaderLevelHelper.IsWordHeader(headerLevel))
                {
                    return newHeaderLevel;
                }
            }

            return foundAbstractHeaderLevel;
        }

        private static bool IsOneOfAbstractHeading(this ConstrainedSlice<TextBlockMarker> abstractTextBlockSlice) => abstractTextBlockSlice.TextBlockType() is Header && abstractTextBlockSlice.IsAbstract();

        /// <summary>
        /// Long, sentence-like Unknown blocks count as paragraphs as well as normal paragraphs do.
        /// </summary>
        private static int HandleNumberOfParagraphsAfterAbstract(ConstrainedSlice<TextBlockMarker> textBlockSlice, int numberOfParagraphsAfterAbstract) =>
            textBlockSlice.TextBlockType() is NormalParagraph || textBlockSlice.AnonHeadingThatIndicatesAbstractHasEnded()
                ? numberOfParagraphsAfterAbstract + 1
                : numberOfParagraphsAfterAbstract;

        /// <summary>
        /// Whatever its name, the middle argument is the value compared with the limit. Values
        /// above it force false, and anything else passes the flag through unchanged.
        /// </summary>
        private static bool IsAwithinMaxParagraphsFromAbstract(this bool foundAbstractHeader, int textBlockCounter, int maxParagraphsToAnalyse)
        {
            if (textBlockCounter > maxParagraphsToAnalyse && foundAbstractHeader)
            {
                return false;
            }

            return foundAbstractHeader;
        }

        /// <summary>
        /// Finds the given marker, steps past it and any Blank blocks, and returns the next pair's
        /// marker; for example, [heading, Blank, Blank, P] yields P. It returns None if the marker
        /// is absent or only blanks follow it.
        /// </summary>
        private static Option<TextBlockMarker> ExtractFromList(Seq<(Option<TextBlockMarker> Paragraph, ConstrainedSlice<TextBlockMarker> HeaderSlice)> abstractHeaders,
                                                               Option<TextBlockMarker> abstractHeader) =>
            abstractHeaders.SkipWhile(d => d.Paragraph != abstractHeader)
                           .Skip(1)
                           .SkipWhile(x => x.HeaderSlice.TextBlockType() is Blank)
                           .HeadOrNone()
                           .Bind(y => y.Paragraph);

        /// <summary>
        /// Skip(3) drops the anchor and the two pairs after it, so only pairs from the third
        /// position onward are tested.
        /// </summary>
        private static bool IsOneOfHeadersNextInList(Seq<(Option<TextBlockMarker> Paragraph, ConstrainedSlice<TextBlockMarker> HeaderSlice)> abstractHeaders,
                                                     Option<TextBlockMarker> abstractHeader,
                                                     Option<TextBlockMarker> foundAbstractHeader) =>
            abstractHeaders.SkipWhile(d => d.Paragraph != abstractHeader)
                           .Skip(3)
                           .Any(d => d.Paragraph == foundAbstractHeader);

        private static bool IsStructuredAbstract(this bool foundStructuredAbstract,
                                                 ConstrainedSlice<TextBlockMarker> textBlockSlice,
                                                 Option<TextBlockMarker> currentTextBlock,
                                                 Option<TextBlockMarker> textBlockAfterAbstractHeader) =>
            (currentTextBlock == textBlockAfterAbstractHeader && textBlockSlice.TextBlockType() is Header) | foundStructuredAbstract;

        /// <summary>
        /// A string indicating a new section indicates that we have no abstract.
        /// </summary>
        private static bool IsFoundAcceptableAbstractWithAcceptableAbstractHeaderString(string header,
                                                                                        bool isAfterAbstractContent,
                                                                                        bool structuredAbstract,
                                                                                        string foundAcceptableAbstractHeaderString,
                                                                                        bool commentValue)
        {
            // The flag is cleared by either of two signals: a header number that marks a new
            // section relative to the accepted abstract heading string, or a new-section word in
            // the text. Otherwise the incoming value is returned as is.
            if (HeaderNumberStringHelper.NextHeaderNumberIndicatesNewSection(foundAcceptableAbstractHeaderString, header)
                || HeaderContentIndicatesNewSection(header, isAfterAbstractContent, structuredAbstract))
            {
                commentValue = false;
            }

            return commentValue;
        }

        /// <summary>
        /// A string indicating a new section indicates that we have no abstract.
        /// </summary>
        public static bool HeaderContentIndicatesNewSection(string header, bool isAfterAbstractContent, bool structuredAbstract)
        {
            // Matching is by substring, so a header only has to contain one of these strings to
            // count as a new section.
            var stringsIndicatingAnAbstractIsNotDetected = new List<string>
            {
                NEW_SECTION_1, NEW_SECTION_2, NEW_SECTION_3, TEXT, ENGLISH, ENGLISH_TEXT, INTRODUCTION
            };

            // HEADER_STRING_THAT_INDICATES_ABSTRACT_HEADER_IS_ACCEPTABLE counts as a new-section
            // signal except in a structured abstract before the distance test passes. There it is
            // tolerated.
            if (!structuredAbstract || isAfterAbstractContent)
            {
                stringsIndicatingAnAbstractIsNotDetected.Add(HEADER_STRING_THAT_INDICATES_ABSTRACT_HEADER_IS_ACCEPTABLE);
            }

            return stringsIndicatingAnAbstractIsNotDetected.Any(header.Contains);
        }

        private static bool HeaderContentAllowsAbstract(string header, bool isAfterAbstractContent) => HeaderContentHasNoNewSectionString(header, isAfterAbstractContent);

        private static bool HeaderContentHasNoNewSectionString(string header, bool isAfterAbstractContent)
        {
            // Returns true only when the header contains none of these strings.
            var stringsIndicatingANewSection = new List<string>
            {
                NON_ABSTRACT_SECTION_1, NON_ABSTRACT_SECTION_2, NON_ABSTRACT_SECTION_3, NON_ABSTRACT_SECTION_4, NON_ABSTRACT_SECTION_5,
                NON_ABSTRACT_SECTION_6, NON_ABSTRACT_SECTION_7, NON_ABSTRACT_SECTION_8, NON_ABSTRACT_SECTION_9, NON_ABSTRACT_SECTION_10
            };

            // Once past the first blocks after the anchor,
            // HEADER_STRING_THAT_INDICATES_ABSTRACT_HEADER_IS_ACCEPTABLE also counts against the
            // abstract.
            if (isAfterAbstractContent)
            {
                stringsIndicatingANewSection.Add(HEADER_STRING_THAT_INDICATES_ABSTRACT_HEADER_IS_ACCEPTABLE);
            }

            return !stringsIndicatingANewSection.Any(header.Contains);
        }

        /// <summary>
        /// text1 is the current header's normalised text and text2 is the accepted abstract heading
        /// string.
        /// </summary>
        private static bool DoesNotHaveHeaderNumberingAndIsLetterHeaderInsideAbstract(this string text1, string text2, bool commentValue, bool foundStructuredAbstract)
        {
            if (commentValue
                   && foundStructuredAbstract is false
                   && HeaderNumberStringHelper.HasNoHeaderNumber(text2)
                   && HeaderNumberStringHelper.HasNoHeaderNumber(text1))
            {
                return false;
            }

            return commentValue;
        }

        private static bool IsExistingWordHeader(this HeaderLevel headerLevel, int foundAbstractHeaderLevel, int newHeaderLevel,
                                                 bool foundStructuredAbstract, bool commentValue)
        {
            if (foundStructuredAbstract is false && headerLevel.IsWordHeaderLevelLowerThanHeaderAbstractLevel(newHeaderLevel, foundAbstractHeaderLevel))
            {
                commentValue = false;
            }

            return commentValue;
        }

        /// <summary>
        /// Operator precedence groups this as (word header and same level) or (lower level number),
        /// so the lower-level case applies to any header type. While the recorded level is still
        /// -1, neither test matches any level above -1.
        /// </summary>
        private static bool IsWordHeaderLevelLowerThanHeaderAbstractLevel(this HeaderLevel headerLevel, int newHeaderLevel, int foundAbstractHeaderLevel)
        {
            if (HeaderLevelHelper.IsWordHeader(headerLevel)
                && newHeaderLevel == foundAbstractHeaderLevel
                || newHeaderLevel < foundAbstractHeaderLevel)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Table-of-contents blocks and table-of-contents or table-of-acronyms headers clear a set
        /// flag; a flag that is already unset stays unset.
        /// </summary>
        private static bool IsTableOfContentsHeaderTableOfContentsOrTableOfAcronymsHeader(this ConstrainedSlice<TextBlockMarker> textBlockSlice,
                                                                                        bool foundAbstract)
        {
            if (foundAbstract
                && (textBlockSlice.TextBlockType() is TableOfContentsHeader
                    || textBlockSlice.TextBlockType() is TableOfContents
                    || textBlockSlice.TextBlockType() is TableOfAcronymsHeader))
            {
                return false;
            }

            return foundAbstract;
        }

        /// <summary>
        /// While no abstract heading is known, a header whose text is one of the table-of-acronyms
        /// or table-of-abbreviations names is appended to the list.
        /// </summary>
        private static Seq<TextBlockMarker> HandleMultipleAbstractHeaders(this Seq<TextBlockMarker> data, ConstrainedSlice<TextBlockMarker> textBlockSlice,
                                                                          TextBlockMarker textBlockMarker, string foundHeaderString, Option<TextBlockMarker> foundAbstractHeader) =>
            foundAbstractHeader.Match(
                _ => Seq<TextBlockMarker>.Empty,
                () => textBlockSlice.TextBlockType() is Header && foundHeaderString.IsFoundHeaderAnAbstractHeader() ? data.Add(textBlockMarker) : data);

        /// <summary>
        /// Whatever its name, this matches the de-numbered, upper-cased text exactly against the
        /// four table-of-acronyms and table-of-abbreviations constants.
        /// </summary>
        private static bool IsFoundHeaderAnAbstractHeader(this string foundHeaderString) => new List<string>()
            {
                TABLE_OF_ACRONYMS, TABLE_OF_ABBREVIATIONS, TABLE_OF_ACRONYMS_AND_ABBREVIATIONS, TABLE_OF_ABBREVIATIONS_AND_ACRONYMS
            }
            .Contains(HeaderNumberStringHelper.RemoveHeaderNumberingFromStartOfString(foundHeaderString.Trim().ToUpper()));

        /// <summary>
        /// Keeps only the headings whose following section is short.
        /// </summary>
        private static Seq<TextBlockMarker> FilterShortSectionsAfterHeaders(Seq<(Option<TextBlockMarker> Paragraph, ConstrainedSlice<TextBlockMarker> HeaderSlice)> slices,
                                                                            Seq<TextBlockMarker> abstractHeadersAndOtherTextBlocksSeen) =>
            abstractHeadersAndOtherTextBlocksSeen.Filter(sectionHeader => IsShortAbstractDetected(slices, sectionHeader));

        private static bool IsShortAbstractDetected(Seq<(Option<TextBlockMarker> Paragraph, ConstrainedSlice<TextBlockMarker> HeaderSlice)> data, TextBlockMarker sectionHeader)
        {
            var countOfTextBlocksSeenAfterAbstract = 0;

            // Counting starts after the section header and stops once a header is reached or
            // more than four paragraphs have been counted. The TakeWhile is evaluated only for its
            // side effect on the counter.
            data.SkipWhile(d => d.Paragraph != (Option<TextBlockMarker>)sectionHeader)
                .Skip(1)
                .TakeWhile(tuple =>
                {
                    var textBlockType = tuple.HeaderSlice.TextBlockType();
                    if (textBlockType is NormalParagraph || tuple.HeaderSlice.AnonHeadingThatIndicatesAbstractHasEnded())
                    {
                        countOfTextBlocksSeenAfterAbstract++;
                    }

                    return HeaderTypeHelper.IsHeader(textBlockType) is false && countOfTextBlocksSeenAfterAbstract <= 4;
                });

            // One to four counted blocks before the next header qualify. Three paragraphs then a
            // header give 3, which is true, and no paragraphs give 0, which is false. A fifth
            // paragraph makes the count 5, stops the walk and gives false.
            return countOfTextBlocksSeenAfterAbstract > 0 && countOfTextBlocksSeenAfterAbstract <= 4;
        }

        /// <summary>
        /// The collected headings that introduce a short section are flagged together with the
        /// blocks under them.
        /// </summary>
        private static Seq<(Option<TextBlockMarker> Paragraph, ConstrainedSlice<TextBlockMarker> HeaderSlice)>
            HandleNonHeadersAfterAbstractHeaders(Seq<(Option<TextBlockMarker> Paragraph, ConstrainedSlice<TextBlockMarker> HeaderSlice)> strippedDownSlices,
                                                 Seq<TextBlockMarker> abstractHeadersAndOtherTextBlocksSeen) =>
            FilterShortSectionsAfterHeaders(strippedDownSlices, abstractHeadersAndOtherTextBlocksSeen)
                .Apply(shortSectionHeaders => MarkSectionsAfterHeaders(strippedDownSlices, shortSectionHeaders));

        private static Seq<(Option<TextBlockMarker> Paragraph, ConstrainedSlice<TextBlockMarker> HeaderSlice)>
            MarkSectionsAfterHeaders(Seq<(Option<TextBlockMarker> Paragraph, ConstrainedSlice<TextBlockMarker> HeaderSlice)> slices,
                                     Seq<TextBlockMarker> sectionHeaders) =>
            slices.Fold((Value: Seq<(Option<TextBlockMarker> Paragraph, ConstrainedSlice<TextBlockMarker> HeaderSlice)>.Empty, Seen: false), (data, slice) =>
            {
                // A block is flagged if it is one of the chosen headings, or if the previous block
                // was flagged and this one is not a header. The result is carried as Seen, so the
                // run stops at the next header.
                var isAbstract = data.Seen && HeaderTypeHelper.IsHeader(slice.HeaderSlice.TextBlockType()) is false
                                 || sectionHeaders.Any(marker => (Option<TextBlockMarker>)marker == slice.Paragraph);

                // Existing flags are kept through the OR, so this step only adds flags.
                return (data.Value.Add((slice.Paragraph, slice.HeaderSlice.WithIsAbstract(isAbstract || slice.HeaderSlice.IsAbstract()))), isAbstract);
            }).Value;

        /// <summary>
        /// An Unknown block counts when it has at least one punctuation character and more than ten
        /// words. For example, a twelve-word sentence with a comma counts, but an eight-word one
        /// does not.
        /// </summary>
        private static bool AnonHeadingThatIndicatesAbstractHasEnded(this ConstrainedSlice<TextBlockMarker> headerSlice)
        {
            if (headerSlice.TextBlockType() is Unknown unknownBlockType)
            {
                var text = headerSlice.Text();
                if (text.Any(char.IsPunctuation) && text.WordCount() > 10)
                {
                    return true;
                }
            }

            return false;
        }

        private static Seq<(Option<TextBlockMarker> Paragraph, ConstrainedSlice<TextBlockMarker> HeaderSlice)>
            HandleAbstractParagraphsFollowedByShortParagraphs(Seq<(Option<TextBlockMarker> Paragraph, ConstrainedSlice<TextBlockMarker> HeaderSlice)> prevProcessedAbstract)
        {
            // Cleanup happens only when the final pair is flagged; otherwise the sequence is
            // returned unchanged.
            if (SeqExtensions.Last(prevProcessedAbstract).HeaderSlice.IsAbstract() is false)
            {
                return prevProcessedAbstract;
            }

            return prevProcessedAbstract.RemoveLastShortAbstractSectionFromSlices();
        }

        /// <summary>
        /// Walks from the end, clearing flags until it reaches a flagged abstract heading, which is
        /// cleared too, and keeps everything before it. FoldBack builds the result in reverse, so
        /// Rev restores the order. For example, [P0, H, P1, P2] with H, P1 and P2 flagged ends with
        /// P0 kept and H, P1 and P2 unflagged; if no flagged heading exists, every slice is
        /// cleared.
        /// </summary>
        private static Seq<(Option<TextBlockMarker> Paragraph, ConstrainedSlice<TextBlockMarker> HeaderSlice)> RemoveLastShortAbstractSectionFromSlices(this
                                                                                                                                                          Seq<(Option<TextBlockMarker> Paragraph, ConstrainedSlice<TextBlockMarker> HeaderSlice)> prevProcessedAbstract) =>
            prevProcessedAbstract.FoldBack((Value: Seq<(Option<TextBlockMarker> Paragraph, ConstrainedSlice<TextBlockMarker> HeaderSlice)>.Empty, Seen: false), (data, slice) =>
            {
                if (data.Seen is false)
                {
                    // Seen is decided from the slice's original flag, before the flag is cleared.
                    return (data.Value.Add((slice.Paragraph, slice.HeaderSlice.WithIsAbstract(false))), IsAbstractHeaderSlice(slice.HeaderSlice));
                }

                return (data.Value.Add(slice), true);
            }).Value.Rev();

        private static bool IsAbstractHeaderSlice(ConstrainedSlice<TextBlockMarker> textBlockSlice) =>
            textBlockSlice.TextBlockType() is Header && textBlockSlice.IsAbstract();
    }
}
