/*
 * Separates preference storage from preference values. The repository hands out new text readers
 * and writers and reports whether stored data exists. The preferences object exposes settings such
 * as the revisions mode, the selected checks and the current and default styles, along with Read
 * and Write.
 */
using System.IO;
using System.Collections.Generic;

using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;


namespace PerfectIt.Shared.Preferences
{
    public interface IPreferencesRepository
    {
        TextReader GetNewReader();

        TextWriter GetNewWriter();

        bool Exists { get; }
    }

    public interface IUserPreferences
    {
        RevisionsMode RevMode { get; set; }

        bool FastMode { get; set; }

        Tracker TrackedItems { get; }


        bool BalloonHelp { get; set; }


        bool JumpError { get; set; }

        bool JumpLocation { get; set; }


        bool StartedSearchMatchCase { get; set; }

        bool StartedSearchMatchWild { get; set; }

        bool StartedWithRevisions { get; set; }

        bool StartedWithRulers { get; set; }

        bool RevisionsModeWarning { get; set; }


        StyleId CurrentStyle { get; set; }

        StyleId DefaultStyle { get; set; }

        /// <summary>
        /// SelectedChecksForPP holds a second check list that is kept separate from this one.
        /// </summary>
        List<CheckType> SelectedChecks { get; set; }

        List<CheckType> SelectedChecksForPP { get; set; }

        bool ShowAutosaveNotification { get; set; }

        /// <summary>
        /// Three separate version numbers are kept: one for the preferences overall, one for the
        /// Word checks and one for the PowerPoint checks.
        /// </summary>
        int Version { get; set; }

        int WordChecksVersion { get; set; }

        int PowerPointChecksVersion { get; set; }



        void Read();

        bool Write();
    }
}
