/*
 * Holds a span of Aspose.Words nodes that form an answer in a document, together with the nodes
 * and text gathered on either side of it, and offers checks and edits around that span. The caller
 * fills nodesInAnswer. GetAnswerText joins their range text into answerText, and GetPreviousNodes
 * and GetNextNodes walk sibling nodes outward to fill the before and after lists, texts and
 * character counts. Readers such as BeforeAnswerRight, AfterAnswerLeft, GetWord, GetSentence,
 * IsCharacterAfterAnApostropheOrSOrPunc and TestNoFullStop work from those shared fields, and
 * several of them re-run the walks, which overwrites the context left by the last call.
 * AddNextNodeToAnswer, AddPreviousNodeToAnswer, RemoveStartNodeFromAnswer and
 * RemoveEndNodeFromAnswer change the document itself by splitting runs through SplitNode, then
 * refresh answerText.
 */
namespace TorvoTor.PerfectIt.AsposeSupport
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Aspose.Words;
    using TorvoTor.Logging.NLog.Tracer.Adapters;
    using TorvoTor.PerfectIt.Core.Helpers;
    using TorvoTor.Utilities;
    /// <summary>
    /// All state lives in public fields that any method may overwrite. The walks replace the
    /// context lists and texts, GetWord and GetSentence reuse charsBeforeAnswer and
    /// charsAfterAnswer for their own counts, and IsCharacterAfterAnApostropheOrSOrPunc and
    /// TestNoFullStop use rangeToTest as scratch space. A caller reading these fields after a call
    /// sees whatever that call last wrote.
    /// </summary>
    public class NodeRange
    {
        /// <summary>
        /// Every method traces its entry and its exit through this logger, passing the start and
        /// end Stopwatch timestamps. On an exception it traces the error and rethrows it, so
        /// failures still reach the caller.
        /// </summary>
        private static LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(NodeRange));
        /// <summary>
        /// Nodes in answer.
        /// </summary>
        public List<Node> nodesInAnswer;
        /// <summary>
        /// Nodes before the answer.
        /// </summary>
        public List<Node> nodesBeforeAnswer;
        /// <summary>
        /// Nodes after the answer.
        /// </summary>
        public List<Node> nodesAfterAnswer;
        /// <summary>
        /// The number of characters after the answer.
        /// </summary>
        public int charsAfterAnswer;
        /// <summary>
        /// The number of characters before the answer.
        /// </summary>
        public int charsBeforeAnswer;
        /// <summary>
        /// The text of the answer.
        /// </summary>
        public string answerText;
        /// <summary>
        /// The text before the answer.
        /// </summary>
        public string beforeAnswerText;
        /// <summary>
        /// The text after the answer.
        /// </summary>
        public string afterAnswerText;
        /// <summary>
        /// The original text in the document.
        /// </summary>
        public string rangeToTest;
        /// <summary>
        /// Constructor.
        /// </summary>
        public NodeRange()
        {
            // No field is set here. nodesInAnswer must be assigned before any other method is
            // called, and the before and after lists stay null until GetPreviousNodes or
            // GetNextNodes runs; AfterAnswerLeft and BeforeAnswerRight test for that null.
            Logger.TraceEnter();
            var sw = Stopwatch.GetTimestamp();
            try
            {
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(sw, Stopwatch.GetTimestamp(), "error ex", ex);
                throw;
            }

            Logger.TraceLeave(sw, Stopwatch.GetTimestamp());
        }
        /// <summary>
        /// GetAnswerText
        /// returns the text value of the nodeRange
        /// </summary>
        public void GetAnswerText()
        {
            Logger.TraceEnter();
            var sw = Stopwatch.GetTimestamp();
            try
            {
                // The text is rebuilt from scratch on each call, so after nodes are added, removed
                // or split it matches the current node list. An empty list gives an empty string.
                answerText = string.Empty;
                foreach ( Node node in nodesInAnswer )
                {
                    answerText += node.Range.Text;
                }
                // rangeToTest starts as its own copy of the answer text, because later checks
                // overwrite it as scratch space.
                rangeToTest = string.Copy(answerText);
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(sw, Stopwatch.GetTimestamp(), "error ex", ex);
                throw;
            }

            Logger.TraceLeave(sw, Stopwatch.GetTimestamp());
        }
        /// <summary>
        /// Get the nodes before the answer.
        /// </summary>
        /// <param name="iCharactersNeeded">The number of characters needed before the answer.</param>
        public void GetPreviousNodes( int iCharactersNeeded )
        {
            Logger.TraceEnter( "iCharactersNeeded={0}", iCharactersNeeded );
            var sw = Stopwatch.GetTimestamp();
            try
            {
                // The walk starts at the first answer node. An empty nodesInAnswer throws here,
                // and the error is traced and rethrown.
                Node node = nodesInAnswer[0];
                // Each call starts fresh, so context gathered earlier for a longer or shorter
                // request is discarded.
                nodesBeforeAnswer = new List<Node>();

                int intCharactersAdded = 0;
                beforeAnswerText = string.Empty;

                // At most 31 steps are taken, and steps onto empty nodes count toward that limit.
                // A long stretch of empty nodes can therefore end the walk with less text than
                // requested and with no padding.
                for ( int x = 0; x <= 30; x++ )
                {
                    // Siblings are taken whatever their node type; only their range text matters
                    // below.
                    if ( node.PreviousSibling != null )
                    {
                        node = node.PreviousSibling;
                    }
                    else
                    {
                        // tmp becomes 2 only when a run was found beyond a SmartTag wrapper. Any
                        // other value means the walk has reached the start of its parent and must
                        // stop.
                        var tmp = 0;
                        // The walk steps out only through SmartTag parents, at most two levels
                        // deep, and only when the wrapper's previous sibling is a run. Any other
                        // parent, such as a paragraph, ends the walk.
                        if ( node.ParentNode.NodeType == NodeType.SmartTag )
                        {
                            var row = node.ParentNode;
                            if ( row.ParentNode.NodeType == NodeType.SmartTag )
                            {
                                row = row.ParentNode;
                                if ( row.PreviousSibling != null )
                                {
                                    if (row.PreviousSibling.NodeType == NodeType.Run)
                                    {
                                        node = row.PreviousSibling;
                                        tmp = 2;
                                    }
                                }
                                else
                                {
                                    tmp = 0;
                                }
                            }
                            else
                            {
                                if ( row.PreviousSibling != null )
                                {
                                    if ( row.PreviousSibling.NodeType == NodeType.Run ) 
                                    { 
                                        node = row.PreviousSibling;
                                        tmp = 2; 
                                    }
                                } 
                                else
                                {
                                    tmp = 0;
                                }
                            }
                        }

                        // At a boundary the text is padded with (needed minus gathered plus one)
                        // spaces. With 15 needed and 10 gathered, 6 spaces are prepended. This
                        // makes the text at least one character longer than requested, and the
                        // spaces are not counted in charsBeforeAnswer.
                        if ( tmp < 2 )
                        {
                            for ( int i = 0; i <= iCharactersNeeded - intCharactersAdded; i++ )
                            {
                                beforeAnswerText = " " + beforeAnswerText;
                            }
                            break;
                        }
                    }

                    if (node != null)
                    {
                        // Empty nodes are passed over: they are neither recorded nor counted
                        // toward the character total.
                        if (node.Range.Text.Length > 0)
                        {
                            // The list grows nearest-first, so nodesBeforeAnswer[0] is the node
                            // directly before the answer. The text, by contrast, is prepended so
                            // that it stays in reading order.
                            nodesBeforeAnswer.Add(node);

                            intCharactersAdded += node.Range.Text.Length;
                            beforeAnswerText = node.Range.Text + beforeAnswerText;
                            // Whole nodes are taken, so the total can overshoot. Needing 15
                            // characters with nodes of 10 and 8 characters gathers 18.
                            if (intCharactersAdded >= iCharactersNeeded)
                            {
                                break;
                            }
                        }
                    }
                }

                // Only real node text is counted here, never the padding.
                charsBeforeAnswer = intCharactersAdded;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(sw, Stopwatch.GetTimestamp(), "error ex", ex);
                throw;
            }

            Logger.TraceLeave(sw, Stopwatch.GetTimestamp());
        }
        /// <summary>
        /// Get the nodes after the answer.
        /// </summary>
        /// <param name="iCharactersNeeded">The number of characters needed after the answer.</param>
        public void GetNextNodes( int iCharactersNeeded )
        {
            Logger.TraceEnter( "iCharactersNeeded={0}", iCharactersNeeded );
            var sw = Stopwatch.GetTimestamp();
            try
            {
                // This mirrors GetPreviousNodes, walking forward from the last answer node under
                // the same 31-step cap. An empty nodesInAnswer throws here.
                Node node = nodesInAnswer[nodesInAnswer.Count - 1];
                nodesAfterAnswer = new List<Node>();

                int intCharactersAdded = 0;
                afterAnswerText = string.Empty;

                for ( int x = 0; x <= 30; x++ )
                {
                    if ( node.NextSibling != null )
                    {
                        node = node.NextSibling;
                    }
                    else
                    {
                        var tmp = 0;
                        if ( node.ParentNode.NodeType == NodeType.SmartTag )
                        {
                            // The value 1 marks being inside a SmartTag. Like 0 it is below 2, so
                            // the walk still ends unless a following run is found.
                            tmp = 1;
                            var row = node.ParentNode;
                            if ( row.ParentNode.NodeType == NodeType.SmartTag )
                            {
                                row = row.ParentNode;
                                if ( row.NextSibling != null )
                                { 
                                    if ( row.NextSibling.NodeType == NodeType.Run ) 
                                    {
                                        node = row.NextSibling;
                                        tmp = 2; 
                                    }
                                    else
                                    {
                                        tmp = 0;
                                    }
                                }
                                else
                                {
                                    tmp = 0;
                                }
                            }
                            else
                            {
                                if ( row.NextSibling != null )
                                {
                                    if ( row.NextSibling.NodeType == NodeType.Run ) 
                                    { 
                                        node = row.NextSibling;
                                        tmp = 2;
                                    }
                                }
                                else
                                {
                                    tmp = 0;
                                }
                            }
                        }

                        if ( tmp < 2 )
                        {
                            // Padding is appended. With 2 characters needed and 1 gathered, 2
                            // spaces follow that character, giving 3 characters of text.
                            for (int i = 0; i <= iCharactersNeeded - intCharactersAdded; i++)
                            {
                                afterAnswerText += " ";
                            }
                            break;
                        }
                    }

                    // Empty nodes are skipped and not counted. nodesAfterAnswer stays in document
                    // order, matching afterAnswerText.
                    if (node != null && (node.Range.Text.Length > 0))
                    {
                        nodesAfterAnswer.Add(node);

                        intCharactersAdded += node.Range.Text.Length;
                        afterAnswerText += node.Range.Text;

                        // As in the backward walk, whole nodes are taken, so the gathered count
                        // can exceed the request.
                        if (intCharactersAdded >= iCharactersNeeded)
                        {
                            break;
                        }
                    }
                }

                charsAfterAnswer = intCharactersAdded;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(sw, Stopwatch.GetTimestamp(), "error ex", ex);
                throw;
            }

            Logger.TraceLeave(sw, Stopwatch.GetTimestamp());
        }
        /// <summary>
        /// Use the first characters of the answer.
        /// </summary>
        /// <param name="iLength">The number of characters to use.</param>
        /// <returns>The characters.</returns>
        public string AnswerNodeLeft( int iLength )
        {
            Logger.TraceEnter( "iLength={0}", iLength );
            var sw = Stopwatch.GetTimestamp();
            string strChars = string.Empty;
            try
            {
                strChars = string.Empty;
                // The text is rebuilt from the nodes rather than read from answerText, so it
                // reflects the runs as they stand even if GetAnswerText has not run since a
                // change.
                foreach (Node node in nodesInAnswer)
                {
                    strChars += node.Range.Text;
                }
                // Substring throws when iLength is negative or longer than the answer; the
                // exception is traced and rethrown.
                strChars = strChars.Substring( 0, iLength );
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(sw, Stopwatch.GetTimestamp(), "error ex", ex);
                throw;
            }

            Logger.TraceLeave(sw, Stopwatch.GetTimestamp(), () => { return strChars; }  );
            return strChars;
        }
        /// <summary>
        /// Use the last characters of the answer.
        /// </summary>
        /// <param name="iLength">The number of characters to use.</param>
        /// <returns>The characters.</returns>
        public string AnswerNodeRight( int iLength )
        {
            Logger.TraceEnter("iLength={0}", iLength);
            var sw = Stopwatch.GetTimestamp();
            string strChars = string.Empty;
            try
            {
                strChars = string.Empty;
                foreach (Node node in nodesInAnswer)
                {
                    strChars += node.Range.Text;
                }
                // This takes the tail: for an answer "colour" and iLength 2, the start is 6 - 2 =
                // 4, giving "ur". An iLength longer than the answer throws.
                strChars = strChars.Substring(strChars.Length - iLength, iLength);
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(sw, Stopwatch.GetTimestamp(), "error ex", ex);
                throw;
            }

            Logger.TraceLeave(sw, Stopwatch.GetTimestamp(), () => { return strChars; } );
            return strChars;
        }

        public string AfterAnswerLeft( int iLength )
        {
            Logger.TraceEnter( "iLength={0}", iLength );
            var sw = Stopwatch.GetTimestamp();
            string strChars = string.Empty;
            try
            {
                strChars = string.Empty;
                // The forward walk runs only when none has run before. An earlier walk for a
                // shorter length is reused as it stands.
                if ( nodesAfterAnswer == null )
                {
                    GetNextNodes( iLength );
                }
                // When the held text is shorter than requested, the code falls back to the joined
                // node text. That text lacks the padding, so it is returned whole even when it is
                // shorter than iLength, and it may be empty.
                if ( string.IsNullOrEmpty( afterAnswerText ) || (afterAnswerText.Length < iLength) )
                {
                    foreach (Node node in nodesAfterAnswer)
                    {
                        strChars += node.Range.Text;
                    }
                    if ( iLength <= strChars.Length )
                    {
                        strChars = strChars.Substring( 0, iLength );
                    }
                }
                else
                {
                    // This path can return padding. With only "a" after the answer before the end
                    // of its paragraph and iLength 2, afterAnswerText is "a" plus two spaces, and
                    // "a " is returned.
                    strChars = afterAnswerText.Substring( 0, iLength );
                }
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(sw, Stopwatch.GetTimestamp(), "error ex", ex);
                throw;
            }

            Logger.TraceLeave(sw, Stopwatch.GetTimestamp(), () => { return strChars; } );
            return strChars;
        }

        public string BeforeAnswerRight( int iLength )
        {
            Logger.TraceEnter( "iLength={0}", iLength );
            var sw = Stopwatch.GetTimestamp();
            string strChars = string.Empty;
            try
            {
                strChars = string.Empty;
                // The walk is redone when nothing has been gathered or the held text is too short,
                // and a redo replaces the earlier lists. Because a walk that reaches a boundary
                // pads one space beyond the shortfall, such a walk always yields enough text.
                if (nodesBeforeAnswer == null)
                {
                    GetPreviousNodes(iLength);
                }
                else if (beforeAnswerText.Length < iLength)
                {
                    GetPreviousNodes(iLength);
                }

                // This branch is reached when the text is empty or still short, as after the
                // 31-step cap ends the walk; the nodes' joined text is then used instead.
                if ( string.IsNullOrEmpty( beforeAnswerText ) || ( beforeAnswerText.Length < iLength ) )
                {
                    foreach ( Node node in nodesBeforeAnswer )
                    {
                        strChars += node.Range.Text;
                    }
                    strChars = strChars.Substring( strChars.Length - iLength, iLength );
                }
                else
                {
                    // On the common path, a beforeAnswerText of "in the " with iLength 2 gives a
                    // start of 7 - 2 = 5 and returns "e ".
                    strChars = beforeAnswerText.Substring( beforeAnswerText.Length - iLength, iLength );
                }
            }
            catch ( Exception ex )
            {
                Logger.TraceLeave( sw, Stopwatch.GetTimestamp(), "error ex", ex );
                throw;
            }

            Logger.TraceLeave( sw, Stopwatch.GetTimestamp(), () => { return strChars; } );
            return strChars;
        }
        /// <summary>
        /// Grabs all alphanumeric characters immediately before and after the answer text.
        /// </summary>
        public string GetWord()
        {
            Logger.TraceEnter();
            var sw = Stopwatch.GetTimestamp();
            String word;
            try
            {
                // The word can extend no further than the text these walks gather. That is at
                // least 15 characters each way, unless a boundary or the step cap cuts the walk
                // short.
                GetPreviousNodes(15);
                GetNextNodes(15);
                // The counters are reset so they record how many characters the word takes from
                // each side, replacing the walks' totals.
                charsBeforeAnswer = 0;
                charsAfterAnswer = 0;
                // The word starts from answerText as last built, so GetAnswerText must have run
                // after the latest change to the nodes.
                word = string.Copy(answerText);
                // The scan goes forward from the character right after the answer and stops at the
                // first character that none of the letter and digit helpers accept. If the after
                // text is "ur" followed by such a character, "ur" is appended and charsAfterAnswer
                // becomes 2.
                for (var x = 0; x < afterAnswerText.Length; x++)
                {
                    bool bolIsLetter = false;
                    var thisChar = afterAnswerText[x];
                    if (thisChar.IsEnglishLetter())
                        bolIsLetter = true;
                    else if (thisChar.IsForeignLetter())
                        bolIsLetter = true;
                    else if (thisChar.IsNumeric())
                        bolIsLetter = true;

                    if (!bolIsLetter)
                    {
                        break;
                    }

                    charsAfterAnswer++;
                    word += thisChar;
                }
                // The scan goes backward from the character right before the answer, prepending
                // each character it keeps, so the word stays in reading order.
                for (var x = 0; x < beforeAnswerText.Length; x++)
                {
                    bool bolIsLetter = false;
                    var thisChar = beforeAnswerText[beforeAnswerText.Length - 1 - x];
                    if (thisChar.IsEnglishLetter())
                        bolIsLetter = true;
                    else if (thisChar.IsForeignLetter())
                        bolIsLetter = true;
                    else if (thisChar.IsNumeric())
                        bolIsLetter = true;

                    if (!bolIsLetter)
                    {
                        break;
                    }

                    charsBeforeAnswer++;
                    word = thisChar.ToString() + word;
                }
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(sw, Stopwatch.GetTimestamp(), "error ex", ex);
                throw;
            }

            Logger.TraceLeave(sw, Stopwatch.GetTimestamp(), () => { return word; }  );
            return word;
        }

        public string GetSentence()
        {
            Logger.TraceEnter();
            var sw = Stopwatch.GetTimestamp();
            try
            {
                // Each side gathers at least 350 characters, replacing any earlier context.
                // charsBeforeAnswer and charsAfterAnswer are later overwritten with the lengths
                // actually kept on each side.
                GetPreviousNodes(350);
                GetNextNodes(350);
                string rightText = afterAnswerText;
                string leftText = beforeAnswerText;
                // The pattern is an alternation of abbreviation forms, most ending in a space.
                // Each [.] matches a literal full stop, while a bare . matches any character.
                var matches = new Regex(@"(l[.]e. |etc[.]|c[.]f[.] |i[.]e. |e[.]g. |et al[.] |Nos[.] |No[.] |Cf[.] |Nr[.] |Ie[.] |Eg[.] |true[.]e. |et seq[.] |em seq[.] |p[.]p. |pro[.]p. )");
                // The value starts at -1, so with no match the else branch below cuts the right
                // text at its first space. Otherwise it is cut at the match index plus 3, keeping
                // the first three characters of the abbreviation.
                var iFoundFullStop = -1;
                // Only the first match in the right text is used.
                foreach (Match match in matches.Matches(rightText))
                {
                    iFoundFullStop = match.Index + 1 + 2;
                    break;
                }
                if (iFoundFullStop > -1)
                {
                    // The cut is skipped when the computed end runs past the text.
                    if (iFoundFullStop <= rightText.Length)
                    {
                        rightText = rightText.Substring(0, iFoundFullStop);
                    }
                }
                else
                {
                    // A right text of "ur is red" with no abbreviation is cut at index 2, leaving
                    // "ur". A right text with no space at all is kept whole.
                    iFoundFullStop = rightText.IndexOf(" ");
                    if (iFoundFullStop > -1)
                    {
                        rightText = rightText.Substring(0, iFoundFullStop);
                    }
                }

                int iPositionStart = -1;
                // Every match is visited and each one overwrites the start, so the last match in
                // the left text decides the start, two characters past its index.
                foreach (Match match in matches.Matches(leftText))
                {
                    if (match.Value != " ")
                    {
                        iPositionStart = match.Index + 2;
                    }
                    else
                    {
                        iPositionStart = match.Index + 1;
                    }
                }

                // With no match, the left text is kept from the last " i.e." or, failing that,
                // from its last space.
                if (iPositionStart == -1)
                {
                    iPositionStart = leftText.LastIndexOf(" i.e.");
                }

                if (iPositionStart > -1)
                {
                    if (leftText.Length > iPositionStart)
                    {
                        // The kept text runs from the start index to the end, so it is whatever
                        // lies between the cut point and the answer.
                        leftText = leftText.Substring(iPositionStart, leftText.Length - iPositionStart);
                    }
                    else
                    {
                        // A start at or past the end leaves no left context.
                        leftText = string.Empty;
                    }
                }
                else
                {
                    iPositionStart = leftText.LastIndexOf(" ");
                    if (iPositionStart > -1)
                    {
                        // The space itself is kept with what follows it: a left text ending in
                        // "the co" keeps " co".
                        leftText = leftText.Substring(iPositionStart, leftText.Length - iPositionStart);
                    }
                }

                if ( !string.IsNullOrEmpty( leftText ) )
                {
                    charsBeforeAnswer = leftText.Length;
                }
                else
                {
                    charsBeforeAnswer = 0;
                }
                charsAfterAnswer = rightText.Length;

                // answerText is used as last built, placed between the two trimmed sides.
                var sentence = leftText + answerText + rightText;

                Logger.TraceLeave(sw, Stopwatch.GetTimestamp(), () => { return sentence; } );
                return sentence;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(sw, Stopwatch.GetTimestamp(), "error ex", ex);
                throw;
            }
        }

        /// <summary>
        /// Checks whether the answer is followed, directly or after an apostrophe, by a character that is not a letter or a digit.
        /// </summary>
        /// <returns>True if the following character is not a letter or a digit.</returns>
        public bool IsCharacterAfterAnApostropheOrSOrPunc()
        {
            Logger.TraceEnter();
            var sw = Stopwatch.GetTimestamp();
            try
            {
                bool isCharacterAfterSuffix = false;
                // A fresh forward walk of at least two characters leaves nodesAfterAnswer set, so
                // the AfterAnswerLeft calls below read this context instead of walking again.
                GetNextNodes(2);
                rangeToTest = answerText + AfterAnswerLeft(1);
                // The last character of this string is the one right after the answer, or a
                // padding space when the answer ends its paragraph. If AfterAnswerLeft returns
                // nothing, it is the answer's own last character.
                string charToReturn = rangeToTest.Substring(rangeToTest.Length - 1, 1);
                // A curly single quote is looked past to the character after it, as in "John’s",
                // where the s is the character tested. The same helpers then decide, as in the
                // plain case below.
                if (charToReturn == "’" || charToReturn == "‘")
                {
                    rangeToTest = answerText + AfterAnswerLeft(2);
                    char suffixStart = rangeToTest.Last<char>();
                    if (suffixStart.IsUppercase())
                    {
                        isCharacterAfterSuffix = false;
                    }
                    else if (suffixStart.IsLowercase())
                    {
                        isCharacterAfterSuffix = false;
                    }
                    else if (suffixStart.IsNumeric())
                    {
                        isCharacterAfterSuffix = false;
                    }
                    else if (suffixStart.IsForeignLetter())
                    {
                        isCharacterAfterSuffix = false;
                    }
                    else
                    {
                        isCharacterAfterSuffix = true;
                    }
                }
                else if (charToReturn == "<" || charToReturn == StringTable.GetString(-804234953))
                {
                    isCharacterAfterSuffix = true;
                }
                else
                {
                    // The result is true only when none of IsUppercase, IsLowercase, IsNumeric and
                    // IsForeignLetter accepts the character. So a following letter or digit gives
                    // false.
                    char thisChar = rangeToTest.Last<char>();
                    if (thisChar.IsUppercase())
                    {
                        isCharacterAfterSuffix = false;
                    }
                    else if (thisChar.IsLowercase())
                    {
                        isCharacterAfterSuffix = false;
                    }
                    else if (thisChar.IsNumeric())
                    {
                        isCharacterAfterSuffix = false;
                    }
                    else if (thisChar.IsForeignLetter())
                    {
                        isCharacterAfterSuffix = false;
                    }
                    else
                    {
                        isCharacterAfterSuffix = true;
                    }
                }

                Logger.TraceLeave( sw, Stopwatch.GetTimestamp(), () => { return isCharacterAfterSuffix; } );
                return isCharacterAfterSuffix;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(sw, Stopwatch.GetTimestamp(), "error ex", ex);
                throw;
            }
        }

        /// <summary>
        /// adapted from PI2012 rule 44
        /// </summary>
        public bool TestNoFullStop()
        {
            Logger.TraceEnter();
            var sw = Stopwatch.GetTimestamp();
            try
            {
                // The flag starts true and is cleared only when certain punctuation or a
                // control-like character is found within the four characters before the answer,
                // with spaces skipped.
                bool bolNoFullStop = true;
                // y counts back from the answer: pass 0 reads the character right before it, and
                // pass 3 reads the fourth.
                for (int y = 0; y < 4; y++)
                {
                    // BeforeAnswerRight returns the last y+1 characters, and First() takes the
                    // earliest of them, which is the character y+1 back. BeforeAnswerRight
                    // re-walks the preceding nodes whenever the held text is too short.
                    rangeToTest = BeforeAnswerRight(y + 1);
                    char rightChar = rangeToTest.ToUpper().First();
                    if (!string.IsNullOrEmpty(Convert.ToString(rightChar)))
                    {
                        // A character for which IsBelow32 holds clears the flag and ends the
                        // search.
                        if (rightChar.IsBelow32())
                        {
                            bolNoFullStop = false;
                            break;
                        }
                        //If it's an uppercase just skip the rule, not a problem with the missing full stop here
                        else if (rightChar.IsUppercase())
                        {
                            break;
                        }
                        else
                        {
                            // The switch below works on the character's code point.
                            int cha = Convert.ToInt32(System.Convert.ToChar(rightChar));
                            bool bolStopSearch = true;

                            // Codes 33, 46, 58, 63 and 8230 are '!', '.', ':', '?' and the
                            // horizontal ellipsis, and each clears the flag. A break inside the
                            // switch only leaves the switch; bolStopSearch, still true, then ends
                            // the loop. The same happens for a comma, which keeps the flag.
                            switch (cha)
                            {
                                case 32:
                                    continue; //spaces are OK, so continue searching for
                                //previous CHAR
                                case 44:
                                    break; //commas no problem
                                case 33:
                                    bolNoFullStop = false;
                                    break; //this is a no go area
                                case 46:
                                    bolNoFullStop = false;
                                    break;
                                case 58:
                                    bolNoFullStop = false;
                                    break;
                                case 63:
                                    bolNoFullStop = false;
                                    break;
                                case 8230:
                                    bolNoFullStop = false;
                                    break;
                                // For a closing bracket, one or two characters before it are
                                // checked. A digit, or two letters that form Roman numerals,
                                // suggest a numbered reference, which clears the flag. The
                                // bracket is y+1 characters back, so these lookups read y+2 and
                                // y+3 characters back.
                                case 41:
                                    rangeToTest = BeforeAnswerRight(y + 2);
                                    rightChar = rangeToTest.ToUpper().First();
                                    if (!string.IsNullOrEmpty(Convert.ToString(rightChar)))
                                    {
                                        if (rightChar.IsNumeric())
                                        {
                                            bolNoFullStop = false;
                                            break;
                                        }
                                        if (rightChar.IsLowercase() || rightChar.IsUppercase())
                                        {
                                            var strCurChar = Convert.ToString(rightChar);
                                            // For "(iv)" before the answer, reading back gives V
                                            // and then I, so strCurChar becomes "VI". The flag is
                                            // cleared when AllRomanNumerals accepts it; otherwise
                                            // the search ends with the flag kept.
                                            rangeToTest = BeforeAnswerRight(y + 3);
                                            rightChar = rangeToTest.ToUpper().First();
                                            if (string.IsNullOrEmpty(Convert.ToString(rightChar)))
                                            {
                                                bolNoFullStop = false;
                                                break;
                                            }
                                            if (rightChar.IsLowercase() || rightChar.IsUppercase())
                                            {
                                                strCurChar += rightChar.ToString();
                                                //Check for Roman numerals, which would suggest that it's a reference
                                                if (!strCurChar.AllRomanNumerals(false))
                                                {
                                                    break; //not roman numerals
                                                }
                                                bolNoFullStop = false; //roman numerals suggest reference
                                                break;
                                            }
                                            else
                                            {
                                                // A letter preceded by a non-letter, as in "(a)",
                                                // also clears the flag.
                                                bolNoFullStop = false;
                                                break;
                                            }
                                        }
                                    }
                                    // This is reached when the character before the bracket is
                                    // neither a digit nor a letter; the search then continues to
                                    // the next earlier character.
                                    bolStopSearch = false;
                                    break;
                                default:
                                    // Any other character, such as a quote or a digit, lets the
                                    // search continue to earlier characters.
                                    bolStopSearch = false;
                                    break;
                            }
                            if (bolStopSearch)
                            {
                                break;
                            }
                        }
                    }
                }

                Logger.TraceLeave(sw, Stopwatch.GetTimestamp(), () => { return bolNoFullStop; } );
                return bolNoFullStop;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(sw, Stopwatch.GetTimestamp(), "error ex", ex);
                throw;
            }

        }
        /// <summary>
        /// Append nodes after the answer to the answer.
        /// </summary>
        /// <param name="iLength">The number of characters after the answer to append.</param>
        public void AddNextNodeToAnswer( int iLength )
        {
            Logger.TraceEnter( "iLength={0}", iLength );
            var sw = Stopwatch.GetTimestamp();
            try
            {
                int intCount = 0;
                // Whole nodes after the answer are appended until their running length reaches
                // iLength, and that last node is split first, at the remainder of iLength inside
                // that node.
                foreach ( Node node in nodesAfterAnswer )
                {
                    // Empty nodes are passed over without being added. The node where the count is
                    // reached is cast to Run, and a non-run there throws InvalidCastException,
                    // which is traced and rethrown.
                    if ( !string.IsNullOrEmpty( node.Range.Text ) )
                    {
                        intCount += node.Range.Text.Length;
                        if ( intCount >= iLength )
                        {
                            // With nodes "ab" and "cdef" and iLength 4, the running count reaches
                            // 6 on the second node. That node is split at 4 - (6 - 4) = 2, so "cd"
                            // stays in it and joins the answer, and "ef" moves to a new run after
                            // it.
                            SplitNode( (Run)node, node.Range.Text.Length - ( intCount - iLength ) );
                            nodesInAnswer.Add( node );
                            break;
                        }
                        // When iLength exceeds the collected text, every non-empty node is added
                        // and none is split.
                        nodesInAnswer.Add( node );
                    }
                }
                // Only the answer text is rebuilt; the after-answer fields keep their previous
                // values until the next forward walk.
                GetAnswerText();
            }
            catch ( Exception ex ) 
            {
                Logger.TraceLeave( sw, Stopwatch.GetTimestamp(), "error ex", ex );
                throw;
            }

            Logger.TraceLeave( sw, Stopwatch.GetTimestamp() );
        }
        /// <summary>
        /// Append nodes before the answer to the answer.
        /// </summary>
        /// <param name="iLength">The number of characters before the answer to append.</param>
        public void AddPreviousNodeToAnswer(int iLength)
        {
            Logger.TraceEnter("iLength={0}", iLength);
            var sw = Stopwatch.GetTimestamp();
            try
            {
                // A backward walk must have filled nodesBeforeAnswer first; a null or empty list
                // throws here.
                var node = nodesBeforeAnswer[0];
                // Only the nearest node before the answer (gathered first) is used. It is split so
                // that its last iLength characters move into a new run, and that run is added at
                // the start of the answer.
                nodesInAnswer.Insert(0, SplitNode((Run)node, node.Range.Text.Length - iLength));
                GetAnswerText();
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(sw, Stopwatch.GetTimestamp(), "error ex", ex);
                throw;
            }

            Logger.TraceLeave(sw, Stopwatch.GetTimestamp());
        }
        /// <summary>
        /// Remove nodes from the start of the answer.
        /// </summary>
        /// <param name="iLength">The number of characters to remove.</param>
        public void RemoveStartNodeFromAnswer( int iLength )
        {
            Logger.TraceEnter( "iLength={0}", iLength );
            var sw = Stopwatch.GetTimestamp();
            try
            {
                var i = 0;
                // There is one flag per answer node, marking the nodes to drop from the front.
                bool[] bolRemove = new bool[nodesInAnswer.Count];
                var iCurLength = 0;
                foreach ( Node node in nodesInAnswer )
                {
                    // Nodes that end before iLength are flagged and their lengths summed, and
                    // empty nodes there are flagged too. A node ending exactly at iLength is
                    // flagged and ends the scan, while the first node that runs past iLength is
                    // kept.
                    if ( ( iCurLength + node.Range.Text.Length ) < iLength )
                    {
                        if ( node.Range.Text.Length > 0 )
                        {
                            bolRemove[i] = true;
                            iCurLength += node.Range.Text.Length;
                        }
                        else
                        {
                            bolRemove[i] = true;
                        }
                        i++;
                    }
                    else if ( ( iCurLength + node.Range.Text.Length ) == iLength )
                    {
                        bolRemove[i] = true;
                        break;
                    }
                    else
                    {
                        break;
                    }
                }

                List<Aspose.Words.Node> answerNodesTmp = new List<Aspose.Words.Node>();
                // Removing the flagged nodes and subtracting their lengths turns iLength into an
                // offset inside the first kept node.
                for ( int x = 0; x < bolRemove.Length; x++ )
                {
                    if ( !bolRemove[x] )
                    {
                        answerNodesTmp.Add( nodesInAnswer[x] );
                    }
                    else
                    {
                        var node = nodesInAnswer[x];
                        iLength -= node.Range.Text.Length;
                    }
                }
                nodesInAnswer = answerNodesTmp;
                // That node is split at the offset, and the trailing part replaces it in the
                // answer while the leading part stays in the document outside the answer. For "ab"
                // and "cdef" with iLength 3, "ab" is dropped and the offset is 1, so "c" stays
                // behind and the answer becomes "def". A cut exactly at a node end gives offset 0,
                // which moves all the text to the new run and leaves the old node empty.
                var splitNode = SplitNode( (Run)nodesInAnswer[0], iLength );
                nodesInAnswer[0] = splitNode;
                GetAnswerText();
            }
            catch ( Exception ex ) 
            {
                Logger.TraceLeave( sw, Stopwatch.GetTimestamp(), "error ex", ex );
                throw;
            }

            Logger.TraceLeave( sw, Stopwatch.GetTimestamp() );
        }
        /// <summary>
        /// Remove nodes from the end of the answer.
        /// </summary>
        /// <param name="iLength">The number of characters to remove.</param>
        public void RemoveEndNodeFromAnswer( int iLength )
        {
            Logger.TraceEnter( "iLength={0}", iLength );
            var sw = Stopwatch.GetTimestamp();
            try
            {
                var bolFound = false;
                var i = 0;
                bool[] bolRemove = new bool[nodesInAnswer.Count];
                var iCurLength = 0;
                // iLength acts as the count of characters kept from the start of the answer. Every
                // node after the one whose running end first reaches iLength is flagged for
                // removal.
                foreach ( Aspose.Words.Node node in nodesInAnswer )
                {
                    if ( bolFound )
                    {
                        bolRemove[i] = true;
                    }
                    else if ( ( iCurLength + node.Range.Text.Length ) >= iLength )
                    {
                        // The running length includes the node that reaches iLength, so iCurLength
                        // can exceed iLength, which signals the split below.
                        iCurLength += node.Range.Text.Length;
                        bolFound = true;
                    }
                    else if ( ( iCurLength + node.Range.Text.Length ) == iLength ) 
                    {
                        bolFound = true;
                    }
                    else
                    {
                        // Nodes that end before iLength are kept and counted.
                        iCurLength += node.Range.Text.Length;
                    }
                    i++;
                }

                List<Aspose.Words.Node> answerNodesTmp = new List<Aspose.Words.Node>();
                for ( int x = 0; x < bolRemove.Length; x++ )
                {
                    if ( !bolRemove[x] )
                    {
                        answerNodesTmp.Add( nodesInAnswer[x] );
                    }
                }
                nodesInAnswer = answerNodesTmp;
                // When the kept nodes overrun iLength, the last one is split at the remainder of
                // iLength inside it; it keeps its leading half in the answer, and the trailing half
                // goes into a new run outside the answer.
                if ( iCurLength != iLength )
                {
                    // For nodes "ab", "cdef" and "gh" with iLength 3, "gh" is dropped and
                    // iCurLength is 6, so "cdef" is split at 4 - (6 - 3) = 1 and the answer
                    // becomes "abc". When iLength reaches past the whole answer, nothing is
                    // flagged and the split index lands beyond the last node's text, so SplitNode
                    // leaves that node whole.
                    var lastNode = nodesInAnswer[nodesInAnswer.Count - 1];
                    SplitNode( (Run)lastNode, lastNode.Range.Text.Length - ( iCurLength - iLength ) );
                }
                GetAnswerText();
            }
            catch ( Exception ex ) 
            {
                Logger.TraceLeave( sw, Stopwatch.GetTimestamp(), "error ex", ex );
                throw;
            }

            Logger.TraceLeave( sw, Stopwatch.GetTimestamp() );
        }
        /// <summary>
        /// Split the nodes if the answer boundary crosses the middle of the node.
        /// </summary>
        /// <param name="node">The node to split.</param>
        /// <param name="iLength">The number of characters to retain in the first node.</param>
        /// <returns>The second part of the node.</returns>
        private static Run SplitNode( Run node, int iLength )
        {
            // A deep clone carries the run's formatting into the second part.
            var ret = (Run)node.Clone(true);
            try
            {
                // An index at or beyond the text length leaves the run whole, and the returned
                // clone is a full copy that is not added to the document.
                if ( iLength < ret.Text.Length )
                {
                    // The clone takes the text from iLength onward and the original keeps the
                    // first iLength characters: splitting "cdef" at 1 leaves "c" and returns
                    // "def".
                    ret.Text = node.Text.Substring( iLength );
                    node.Text = node.Text.Substring( 0, iLength );
                    // Inserting the clone right after the original keeps reading order in the
                    // parent, so the document's text is unchanged by the split.
                    node.ParentNode.InsertAfter( ret, node );
                }
            }
            catch ( Exception ) 
            {
            }

            // Callers use the returned run only when they need the tail. AddPreviousNodeToAnswer
            // and RemoveStartNodeFromAnswer take it into the answer, while AddNextNodeToAnswer and
            // RemoveEndNodeFromAnswer keep the original head.
            return ret;
        }
    }
}
