using Aspose.Words;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.Spelling;
using TorvoTor.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TorvoTor.PerfectIt.Core;

namespace TorvoTor.PerfectIt.AsposeSupport
{
    /// <summary>
    /// Compacts check results, builds suggested fixes and inserts each issue into the document as a
    /// comment whose author is the check's display name.
    /// </summary>
    public class ServerSearcher
    {
        private readonly IRangeAllowedService rangeAllowedService;
        private readonly IFeaturesService featuresService;
        private readonly ISpellingService spSpellingService;
        private readonly ILoggerService loggerService;

        /// <summary>
        /// All four services are required; a null argument throws before any field is set.
        /// </summary>
        public ServerSearcher(IRangeAllowedService rangeAllowedService, ISpellingService spellingService, IFeaturesService featuresService, ILoggerService logger)
        {
            if (rangeAllowedService == null)
            {
                throw new ArgumentNullException("rangeAllowedService");
            }
            if (spellingService == null)
            {
                throw new ArgumentNullException("spellingService");
            }
            if (featuresService == null)
            {
                throw new ArgumentNullException("featuresService");
            }
            if (logger == null)
            {
                throw new ArgumentNullException("logger");
            }

            this.featuresService = featuresService;
            this.rangeAllowedService = rangeAllowedService;
            this.spSpellingService = spellingService;
            this.loggerService = logger;
        }
        #region "Variables"
        public bool blnHitError; //Signals that an error was encountered
        public bool blnAddedAnyComments; //Signals whether any comments were actually added
        public int FunctionChooser; //Signals which check is currently in use
        public StyleResults oStyle; //Holds data on styles already collected in the previous stage of processing
        public int gbLngWordVer; //Records what version of Word this is - as a comparable number.
        public Document doc; //Holds the open document
        public int[,] arrErrorGroupingsMain;
        public CloudOutputs objResults;
        #endregion

        #region "Methods"
        /// <summary>
        /// Moves non-blank result rows to the top, then shrinks the count and string tables to the
        /// number of rows kept, so later stages can take row count from the upper bound.
        /// </summary>
        public void SlideResults(ref int[,] arrCountResults, ref string[,] arrStringResults, ref NodeRange[,,] arrMainNodes)
        {
            int countMe = 0;
            CheckType checkType = (CheckType)CheckTypes.GetById((CheckId)FunctionChooser);

            // Check 29 pairs two groups of results, so it gets its own compaction below instead of
            // row sliding.
            if (FunctionChooser != 29)
            {
                //Move all non-blank results to the top of the array.
                for (int i = 0; i <= arrCountResults.GetUpperBound(0); i++)
                {
                    // A row found blank is cleared first, so it stays empty if nothing further
                    // down can fill it.
                    if ((SearchFunctions.GoPastResults(checkType, i, arrCountResults, true)))
                    {
                        //If the result is blank, then we need to move something from further down to take its place.  First clear the row.
                        for (int j = 0; j <= arrCountResults.GetUpperBound(1); j++)
                        {
                            arrCountResults[i, j] = 0;
                        }
                        // The string table may have fewer rows than the count table, so it is only
                        // cleared when the row exists in both.
                        if (i <= arrStringResults.GetUpperBound(0))
                        {
                            for (int j = 0; j <= arrStringResults.GetUpperBound(1); j++)
                            {
                                arrStringResults[i, j] = string.Empty;
                            }
                        }
                        //Then look further down for results to use for this slot
                        for (int j = i + 1; j <= arrCountResults.GetUpperBound(0); j++)
                        {
                            if ((!SearchFunctions.GoPastResults(checkType, j, arrCountResults, false)))
                            {
                                countMe = countMe + 1;
                                // Only the first arrCountResults[j, 0] node slots are copied,
                                // since column 0 holds the number of results in that row.
                                for (int k = 0; k < arrCountResults[j, 0]; k++)
                                {
                                    arrMainNodes[FunctionChooser, i, k] = arrMainNodes[FunctionChooser, j, k];
                                }
                                for (int k = 0; k <= arrCountResults.GetUpperBound(1); k++)
                                {
                                    arrCountResults[i, k] = arrCountResults[j, k];
                                    // The source row is zeroed so the outer loop later treats it
                                    // as blank and does not count it twice.
                                    arrCountResults[j, k] = 0;
                                }
                                for (int k = 0; k <= arrStringResults.GetUpperBound(1); k++)
                                {
                                    if (!(string.IsNullOrEmpty(arrStringResults[j, k])))
                                    {
                                        arrStringResults[i, k] = string.Copy(arrStringResults[j, k]);
                                        arrStringResults[j, k] = string.Empty;
                                    }
                                    else
                                    {
                                        arrStringResults[i, k] = string.Empty;
                                    }
                                }

                                // One donor row fills one slot; the outer loop then moves on to
                                // the next slot.
                                break;
                            }
                        }
                    }
                    else
                    {
                        countMe = countMe + 1;
                    }
                }
                // Length is rows times columns, so this holds whenever some rows were dropped or
                // the table has more than one column; the tables are rebuilt with countMe rows.
                // Example: 5 rows of 3 columns with 2 kept gives Length 15, countMe 2, new tables
                // 2 by 3.
                if (countMe < arrCountResults.Length)
                {
                    //Resize the arrays to their actual size for the purposes of passing them to the next stage
                    //Then we build the replacement arrays
                    int[,] arrCopyResultsNow = new int[countMe, arrCountResults.GetUpperBound(1) + 1];
                    string[,] arrCopyStringResultsNow = new string[countMe, arrStringResults.GetUpperBound(1) + 1];

                    for (int i = 0; i <= arrCopyResultsNow.GetUpperBound(0); i++)
                    {
                        for (int j = 0; j <= arrCountResults.GetUpperBound(1); j++)
                        {
                            arrCopyResultsNow[i, j] = arrCountResults[i, j];
                        }
                        for (int j = 0; j <= arrStringResults.GetUpperBound(1); j++)
                        {
                            // Empty source strings are not copied, so those cells stay null in the
                            // new string table.
                            if (!(string.IsNullOrEmpty(arrStringResults[i, j])))
                            {
                                arrCopyStringResultsNow[i, j] = string.Copy(arrStringResults[i, j]);
                            }
                        }
                    }
                    // Both parameters are passed by ref, so the caller's references now point to
                    // the shortened tables.
                    arrCountResults = arrCopyResultsNow;
                    arrStringResults = arrCopyStringResultsNow;
                }
            }
            else
            {
                //Or we need a different method if it's a subset check.  In this case, we are comparing two different groups in two stages, but if one of those two stages returns nothing, we need to be able to easily
                //identify the stage that returned results, which means using this method to bring it to the top of the list in position one of the first set.
                for (int i = 0; i <= arrCountResults.GetUpperBound(0); i++)
                {
                    if (arrCountResults[i, 0] > 0)
                    {
                        // Row 0 collects the first node of each row with results, so a stage with
                        // results ends up at the top of the first set.
                        if (arrMainNodes[FunctionChooser, 0, countMe] == null)
                        {
                            arrMainNodes[FunctionChooser, 0, countMe] = arrMainNodes[FunctionChooser, i, 0];
                            arrMainNodes[FunctionChooser, i, 0] = null;
                            // When the row is already at slot countMe, the copy is skipped so the
                            // clear that follows does not erase its own text.
                            if ((countMe != i))
                            {
                                arrStringResults[countMe, 0] = string.Copy(arrStringResults[i, 0]);
                                arrStringResults[i, 0] = string.Empty;
                            }
                        }
                        //countme is used to work out how big we need to make the answer array later
                        countMe = countMe + 1;
                    }
                    else
                    {
                        // Rows without results lose their text so that only useful strings are
                        // left for the definitions fix list.
                        arrStringResults[i, 0] = string.Empty;
                    }
                }
                if (countMe > 0)
                {
                    // The count table collapses to a single row whose column 0 is the number of
                    // gathered nodes; it becomes null when none were found.
                    arrCountResults = new int[1, 3];
                    arrCountResults[0, 0] = countMe;
                }
                else
                {
                    arrCountResults = null;
                }
            }
        }

        
        /// <summary>
        /// Builds the suggested fix table for the current check from the result tables and the text
        /// of each result's nodes; returns a 1 by 1 empty table when there are no results.
        /// </summary>
        public string[,] GetFixArrays(int[,] arrCountResults, string[,] arrStringResults, NodeRange[,,] arrMainNodes, int[,] arrCountResultsClassic)
        {
            Fix objFix2;
            int intCount;
            string[,] arrFix2Array = new string[1, 1];

            if ((arrCountResults != null) && arrCountResults.Length > 0)
            {
                //Now call the code to return the replacement array
                objFix2 = new Fix(spSpellingService, loggerService);
                objFix2.Data.arrCountResults = arrCountResults;
                objFix2.Data.arrStringResults = arrStringResults;

                objFix2.Data.TestType = (CheckType)CheckTypes.GetById((CheckId)FunctionChooser);
                //this is the classic array without the added autocorrect column - needed for Fix Editor straight after 
                objFix2.Data.arrCountResultsClassic = arrCountResultsClassic;

                string[,] arrCopyNodesNow;
                // Sized from the node table's row and slot dimensions, so every row and count
                // index of arrCountResults must fall within it.
                arrCopyNodesNow = new string[arrMainNodes.GetUpperBound(1) + 1, arrMainNodes.GetUpperBound(2) + 1];
                for (int i = 0; i <= arrCountResults.GetUpperBound(0); i++)
                {
                    for (int j = 0; j < arrCountResults[i, 0]; j++)
                    {
                        if (!(string.IsNullOrEmpty(arrMainNodes[FunctionChooser, i, j].answerText)))
                        {
                            arrCopyNodesNow[i, j] = string.Copy(arrMainNodes[FunctionChooser, i, j].answerText);
                        }
                    }
                }
                objFix2.Data.arrTextFromRanges = arrCopyNodesNow;
                objFix2.Data.arrMainTextFromRanges = arrCopyNodesNow;
                objFix2.Data.oStyle = oStyle;
                // For check 29 this result is replaced straight after by the switch below.
                arrFix2Array = objFix2.BuildFixArray(objFix2.Data);

                //Some checks have one fix for every result, while some have the together in one ... there are different methods for each one
                switch (FunctionChooser)
                {
                    case 29: //Definitions - only some of the stringresults will be useable
                        // One row holding every non-empty text from column 0, in order; needs no
                        // more non-empty strings than arrCountResults[0, 0], or the write goes out
                        // of range.
                        arrFix2Array = new string[1, arrCountResults[0, 0]];
                        intCount = 0;
                        for (int i = 0; i <= arrStringResults.GetUpperBound(0); i++)
                        {
                            if ((!(string.IsNullOrEmpty(arrStringResults[i, 0]))))
                            {
                                arrFix2Array[0, intCount] = string.Copy(arrStringResults[i, 0]);
                                intCount++;
                            }
                        }
                        break;
                }
            }
            return arrFix2Array;
        }

        /// <summary>
        /// Same as GetFixArrays, but takes the text from column 0 of the string results when no
        /// document nodes are at hand.
        /// </summary>
        public string[,] GetFixArraysFromTextOnly(int[,] arrCountResults, string[,] arrStringResults)
        {
            Fix objFix2;
            int intCount;
            int innerCount;
            string[,] arrFix2Array = new string[1, 1];

            if ((arrCountResults != null) && arrCountResults.Length > 0)
            {
                //Now call the code to return the replacement array
                objFix2 = new Fix(spSpellingService, loggerService);
                objFix2.Data.arrCountResults = arrCountResults;
                objFix2.Data.arrStringResults = arrStringResults;

                objFix2.Data.TestType = (CheckType)CheckTypes.GetById((CheckId)FunctionChooser);
                innerCount = 0;
                for (int i = 0; i <= arrCountResults.GetUpperBound(0); i++)
                {
                    // The widest row is the largest value in column 0 or 1, so the text table has
                    // enough columns for either count.
                    if (arrCountResults[i, 0] > innerCount)
                    {
                        innerCount = arrCountResults[i, 0];
                    }
                    if (arrCountResults[i, 1] > innerCount)
                    {
                        innerCount = arrCountResults[i, 1];
                    }
                }

                string[,] arrCopyNodesNow;
                arrCopyNodesNow = new string[Math.Max(arrCountResults.GetUpperBound(0), arrStringResults.GetUpperBound(0)) + 1, innerCount + 1];
                for (int i = 0; i <= arrStringResults.GetUpperBound(0); i++)
                {
                    if (!(string.IsNullOrEmpty(arrStringResults[i, 0])))
                    {
                        arrCopyNodesNow[i, 0] = string.Copy(arrStringResults[i, 0]);
                    }
                }
                objFix2.Data.arrTextFromRanges = arrCopyNodesNow;
                objFix2.Data.arrMainTextFromRanges = arrCopyNodesNow;
                // The given count table stands in for the classic table since no separate one is
                // passed in.
                objFix2.Data.arrCountResultsClassic = arrCountResults;

                arrFix2Array = objFix2.BuildFixArray(objFix2.Data);

                //Some checks have one fix for every result, while some have the together in one ... there are different methods for each one
                switch (FunctionChooser)
                {
                    case 29: //Definitions - only some of the stringresults will be useable
                        arrFix2Array = new string[1, arrCountResults[0, 0]];
                        intCount = 0;
                        for (int i = 0; i <= arrStringResults.GetUpperBound(0); i++)
                        {
                            if ((!(string.IsNullOrEmpty(arrStringResults[i, 0]))))
                            {
                                arrFix2Array[0, intCount] = string.Copy(arrStringResults[i, 0]);
                                intCount++;
                            }
                        }
                        break;
                }
            }
            return arrFix2Array;
        }
      
        /// <summary>
        /// Inserts a Word comment around the nodes of every result of every selected check,
        /// numbering from the highest comment id already in the document.
        /// </summary>
        public void AddComments(TestData[] testArray, NodeRange[,,] arrMainNodes, bool[] testsSelected)
        {
            int i;
            int j;
            int k;
            int currentId = 0;
            string strType1;

            //For every test
            //NOTE - must have already stolen the original node text by this stage.

            //Find the highest existing comment id.
            foreach (Comment cmt in doc.GetChildNodes(NodeType.Comment, true))
            {
                // New ids start one past the highest existing id so inserted comments never reuse
                // an id; with ids 0 and 4 present, the first new one is 5.
                if (cmt.Id >= currentId)
                {
                    currentId = cmt.Id + 1;
                }
            }

            // Index 0 is skipped and only indices 1 to 57 are visited, so testArray and
            // testsSelected need at least 58 entries.
            for (i = 1; i < 58; i++)
            {
                //If comments are needed ...
                if (testsSelected[i])
                {
                    //For each cell or paragraph holding an issue
                    if (testArray[i].arrResultsString != null)
                    {
                        if ((testArray[i].arrResultsCount != null) && testArray[i].arrResultsCount.Length > 0)
                        {
                            IList<int> seenResultNumbers = new List<int>();

                            strType1 = testArray[i].TestType.DisplayName.Value;
                            int arrUpper = testArray[i].arrResultsString.GetUpperBound(0);
                            // For check 29 all results sit in row 0, which SlideResults builds as
                            // a single row.
                            if (i == 29 && arrUpper > 0)
                            {
                                arrUpper = 0;
                            }
                            for (j = 0; j <= arrUpper; j++)
                            {
                                int countJ = testArray[i].arrResultsCount[j, 0];
                                for (k = 0; k < countJ; k++)
                                {
                                    bool blnShouldAddComment = true;
                                    // For check 27 the first result of each row gets no comment.
                                    if ((i == 27) && (k == 0))
                                    {
                                        //No comment where capdecap needs to track changes, their only output is the tracked change.
                                        blnShouldAddComment = false;
                                    }
                                    if (blnShouldAddComment)
                                    {
                                        DocumentBuilder builder = new DocumentBuilder(doc);
                                        Document builderDoc = builder.Document;
                                        Comment cmt = new Comment(builderDoc);
                                        cmt.Author = strType1;
                                        Paragraph para = new Paragraph(builderDoc);
                                        para.AppendChild(new Run(builderDoc, testArray[i].arrCommentText[j, k]));
                                        cmt.AppendChild(para);

                                        // Start, end and the comment share currentId, which links
                                        // them into one comment over the range.
                                        CommentRangeStart commentStart = new CommentRangeStart(builderDoc, currentId);
                                        CommentRangeEnd commentEnd = new CommentRangeEnd(builderDoc, currentId);

                                        string answerTextString;
                                        string answerTextNow;


                                        // Any failure while refreshing the answer text is ignored,
                                        // so the comment is still placed on the nodes already
                                        // stored.
                                        try
                                        {
                                            answerTextString = string.Copy(arrMainNodes[i, j, k].answerText);
                                            arrMainNodes[i, j, k].GetAnswerText(); //if the above fails, this one will be cached, which is needed if users want to export a list
                                            answerTextNow = string.Copy(arrMainNodes[i, j, k].answerText);
                                            if (answerTextString != answerTextNow)
                                            {
                                                // When the refreshed text is shorter than the stored
                                                // text, the difference tells how many following
                                                // characters to pull back into the answer.
                                                int answerTextDif = answerTextString.Length - answerTextNow.Length;
                                                arrMainNodes[i, j, k].GetNextNodes(answerTextDif);

                                                string strNewText = arrMainNodes[i, j, k].afterAnswerText;
                                                if (((answerTextNow + strNewText) == answerTextString))
                                                    arrMainNodes[i, j, k].AddNextNodeToAnswer(answerTextDif);
                                            }
                                        }
                                        catch
                                        {
                                        }

                                        //InsertAround logic
                                        Run nodeStart = (Run)arrMainNodes[i, j, k].nodesInAnswer[0];
                                        // Casts assume the first and last answer nodes are runs;
                                        // anything else throws here.
                                        Run nodeEnd = (Run)arrMainNodes[i, j, k].nodesInAnswer[arrMainNodes[i, j, k].nodesInAnswer.Count - 1];

                                        //If the start or end node has been left behind within a pending deletion, then use the other one.
                                        if (nodeStart.ParentNode == null)
                                            nodeStart = nodeEnd;
                                        if (nodeEnd.ParentNode == null)
                                            nodeEnd = nodeStart;

                                        // The comment is put right after its range start and
                                        // before the first run, with the range end after the last
                                        // run.
                                        nodeStart.ParentNode.InsertBefore(commentStart, nodeStart);
                                        nodeStart.ParentNode.InsertBefore(cmt, nodeStart);
                                        nodeEnd.ParentNode.InsertAfter(commentEnd, nodeEnd);
                                        blnAddedAnyComments = true;
                                        currentId = currentId + 1;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // Code taken from TorvoTor.PerfectIt.Analytics to provide extraction of paragraph text without footnotes.
        public static string ExtractParaTextWithoutFootnotes(Paragraph para)
        {
            // Get all the Run nodes.
            StringBuilder sb = new StringBuilder();
            // Runs inside footnotes or comments are left out, so the text is only the body text of
            // the paragraph.
            foreach (Run run in para.GetChildNodes(NodeType.Run, true))
            {
                // Do not include footnotes Runs in output.
                if (run.GetAncestor(NodeType.Footnote) == null && run.GetAncestor(NodeType.Comment) == null)
                    sb.Append(run.ToString(SaveFormat.Text));
            }
            return sb.ToString();
        }

        public delegate void UpdateFormHandler(string strMessage = "", int topValue = 0, int proportionOfBar = 0, int countDirect = 0);
        public event UpdateFormHandler UpdateForm;
        #endregion
    }
}
