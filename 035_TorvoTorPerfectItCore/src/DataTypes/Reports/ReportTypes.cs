/*
 * Defines the three fixed report types, each built once on first use, and lets callers list them
 * by Order or look one up by id.
 */
using System.Collections.Generic;
using System.Linq;
using TorvoTor.PerfectIt.DataTypes.Reports;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.DataTypes.Reports
{
    public static class ReportTypes
    {
        /// <summary>
        /// Each backing field stays null until its property is first read, and the same instance is
        /// returned from then on.
        /// </summary>
        private static ReportType tableOfAbbreviations;
        private static ReportType changesReport;
        private static ReportType textInComments;
        
        /// <summary>
        /// Built and sorted by Order on every read, so callers may modify the returned list without
        /// affecting later reads.
        /// </summary>
        public static List<ReportType> All => new List<ReportType>() {TableOfAbbreviations, ChangesReport, TextInComments}.OrderBy(a => a.Order).ToList();

        public static ReportType TableOfAbbreviations => 
            tableOfAbbreviations ?? (tableOfAbbreviations = new ReportType(ReportId.New(1), 1, ReportName.New("TableOfAbbreviations"), ReportDisplayName.New("Table of abbreviations"),
                ReportDescription.New("Analysis of all abbreviations matching selected tests")));
        public static ReportType ChangesReport => 
            changesReport ?? (changesReport = new ReportType(ReportId.New(2), 2, ReportName.New("ChangesReport"), ReportDisplayName.New("Changes report"),
                ReportDescription.New("Create a report showing potential issues after the job has run.")));
        public static ReportType TextInComments => 
            textInComments ?? (textInComments = new ReportType(ReportId.New(3), 3, ReportName.New("TextInCommentsReport"), ReportDisplayName.New("Text in comments report"),
                ReportDescription.New("Create a report showing text in comments.")));

        
        /// <summary>
        /// Find returns null when no Id matches, and that null becomes the empty Option.
        /// </summary>
        public static Option<ReportType> GetById(ReportId id)
        {
            return All.Find(a => a.Id == id);
        }
    }
}
