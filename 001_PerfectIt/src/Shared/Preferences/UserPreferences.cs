/*
 * Holds user preferences as named values in a Tracker and persists them through a preferences
 * repository, one line per item, with the key in square brackets followed by the value. Read
 * applies defaults, overlays what the file holds, then rebuilds the Word and PowerPoint check
 * lists from their pipe-separated id strings, writing the file back when a string is missing.
 * Write first flattens both check lists into those strings and then writes every tracked item, so
 * the Tracker is the state shared by the typed properties, Read and Write. The StartedWith and
 * StartedSearch flags are plain properties outside the Tracker and are not written to the file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using PerfectIt.Helpers;

// ReSharper disable once CheckNamespace
namespace PerfectIt.Shared.Preferences
{
    public class UserPreferences : IUserPreferences
    {
        private static LoggerAdapter? tracer = LogManagerAdapter.GetLogger(typeof(UserPreferences));

        [JetBrains.Annotations.NotNull]
        private readonly IPreferencesRepository repository;

        [JetBrains.Annotations.NotNull]
        private readonly StyleId defaultStyle = StyleListHelper.DefaultStyle;

        /// <summary>
        /// Serves as the PowerPoint default only when the constructor gets no PowerPoint list; the
        /// constructor always replaces the style and Word defaults set by these initializers.
        /// </summary>
        [JetBrains.Annotations.NotNull]
        private readonly List<CheckType> pippDefaultChecks = PowerPointChecksHelper.LowFrequencyChecks().ToList();

        [JetBrains.Annotations.NotNull]
        private readonly List<CheckType> piwDefaultChecks = WordChecksHelper.DefaultChecks().ToList();

        /// <summary>
        /// Each default list is copied with ToList, so later changes to the caller's sequences do
        /// not reach this object; SelectedChecks and SelectedChecksForPP stay null until Read runs
        /// or a caller sets them.
        /// </summary>
        public UserPreferences(IPreferencesRepository repository, StyleId defaultStyle, IEnumerable<CheckType> defaultChecks,
            IEnumerable<CheckType>? defaultChecksForPP = null)
        {
            this.repository = repository;
            this.defaultStyle = defaultStyle;
            this.piwDefaultChecks = defaultChecks.ToList();
            if (defaultChecksForPP != null) this.pippDefaultChecks = defaultChecksForPP.ToList();
            TrackedItems = new TorvoTor.PerfectIt.Core.Tracker();
        }

        [JetBrains.Annotations.NotNull]
        public TorvoTor.PerfectIt.Core.Tracker TrackedItems { get; }

        public List<CheckType> SelectedChecks { get; set; }

        public List<CheckType> SelectedChecksForPP { get; set; }

        [JetBrains.Annotations.CanBeNull]
        private string StoredCheckPreferences
        {
            get => TrackedItems.Get<string>("Checks");
            set => TrackedItems.Set("Checks", value);
        }

        [JetBrains.Annotations.CanBeNull]
        private string StoredCheckPreferencesForPP
        {
            get => TrackedItems.Get<string>("ChecksForPP");
            set => TrackedItems.Set("ChecksForPP", value);
        }

        public bool BalloonHelp
        {
            get => TrackedItems.Get<bool>("Balloon Help");
            set => TrackedItems.Set("Balloon Help", value);
        }

        /// <summary>Whether the keyboard tips can be shown (written new: the Word task pane reads it).</summary>
        public bool ShowTips
        {
            get => TrackedItems.Get<bool>("Show Tips");
            set => TrackedItems.Set("Show Tips", value);
        }

        public bool RevisionsModeWarning
        {
            get => TrackedItems.Get<bool>("Revision Mode Warning");
            set => TrackedItems.Set("Revision Mode Warning", value);
        }

        public RevisionsMode RevMode
        {
            // Stored as the enum's integer, so the file holds a number that Read's int parsing
            // turns back into an int.
            get => (RevisionsMode)TrackedItems.Get<int>("Revision Mode");
            set => TrackedItems.Set("Revision Mode", (int)value);
        }

        public StyleId DefaultStyle
        {
            get
            {
                {
                    // A null or empty stored name falls back to StyleListHelper.MyStyleName, not
                    // to the default style passed to the constructor.
                    var storedStyle = TrackedItems.Get<string>("Default Style");
                    return
                        !string.IsNullOrEmpty(storedStyle)
                            ? StyleId.New(storedStyle.Trim())
                            : StyleId.New(StyleListHelper.MyStyleName);
                }
            }
            set => TrackedItems.Set("Default Style", value.ToString());
        }

        public StyleId CurrentStyle
        {
            get
            {
                {
                    var storedStyle = TrackedItems.Get<string>("Current Style");
                    // Whitespace-only counts as unset here, so the getter falls back to
                    // DefaultStyle, and from there to the user style name when that is empty too.
                    return !string.IsNullOrWhiteSpace(storedStyle) ? StyleId.New(storedStyle.Trim()) : DefaultStyle;
                }
            }
            set => TrackedItems.Set("Current Style", value.ToString());
        }

        public bool JumpLocation
        {
            get => TrackedItems.Get<bool>("Jump Location");
            set => TrackedItems.Set("Jump Location", value);
        }

        public bool JumpError
        {
            get => TrackedItems.Get<bool>("Jump Error");
            set => TrackedItems.Set("Jump Error", value);
        }

        public bool FastMode
        {
            get => TrackedItems.Get<bool>("Fast Mode");
            set => TrackedItems.Set("Fast Mode", value);
        }

        public bool ShowAutosaveNotification
        {
            get => TrackedItems.Get<bool>("Autosave Notification");
            set => TrackedItems.Set("Autosave Notification", value);
        }

        public int Version
        {
            get => TrackedItems.Get<int>("Version");
            set => TrackedItems.Set("Version", value);
        }

        /// <summary>
        /// These four flags are kept only in memory and never enter TrackedItems, so Write does not
        /// save them.
        /// </summary>
        public bool StartedWithRulers { get; set; }

        public bool StartedWithRevisions { get; set; }

        public bool StartedSearchMatchCase { get; set; }

        public bool StartedSearchMatchWild { get; set; }

        public int WordChecksVersion
        {
            get => TrackedItems.Get<int>("WordChecksVersion");
            set => TrackedItems.Set("WordChecksVersion", value);
        }

        public int PowerPointChecksVersion
        {
            get => TrackedItems.Get<int>("PowerPointChecksVersion");
            set => TrackedItems.Set("PowerPointChecksVersion", value);
        }

        /// <summary>
        /// Tries int, then double, then bool, and otherwise keeps the string, so "3" becomes the
        /// int 3, "2.5" a double, "True" a bool and "Normal" stays text; number parsing follows the
        /// current culture.
        /// </summary>
        private object ConvertItemValue(string value)
        {
            {
                if (int.TryParse(value, out var intValue)) return intValue;

                if (double.TryParse(value, out var doubleValue)) return doubleValue;

                if (bool.TryParse(value, out var boolValue)) return boolValue;

                return value;
            }
        }

        public void Read()
        {
            tracer.TraceEnter("Read()");
            var _perfID = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                SetDefaultValues();
                // Defaults are applied before the file is read, so keys absent from the file keep
                // their default values; when the file is missing, Read goes straight to the check
                // lists.
                if (repository.Exists)
                {
                    using (var reader = repository.GetNewReader())
                    {
                        string line;

                        while ((line = reader.ReadLine()) is { })
                        {
                            var openSquareBracketIndex = line.IndexOf("[");
                            // Only lines that start with '[' and contain a ']' are used, and any
                            // other line is skipped; for example, "[Fast Mode]True" gives the key
                            // "Fast Mode" and the bool value true.
                            if (openSquareBracketIndex == 0)
                            {
                                var closeSquareBracketIndex = line.IndexOf("]");

                                if (closeSquareBracketIndex > 0)
                                {
                                    var key = line.Substring(1, closeSquareBracketIndex - 1).Trim();
                                    var itemValue = line.Substring(closeSquareBracketIndex + 1,
                                        line.Length - closeSquareBracketIndex - 1).Trim();
                                    TrackedItems.Set(key, ConvertItemValue(itemValue));
                                }
                            }
                        }

                        reader.Close();
                    }
                }

                // With no stored Word check string, the PowerPoint list is loaded if one is
                // stored, and Write then saves the default Word list, which also fills
                // StoredCheckPreferences; otherwise the Word list is parsed from its string.
                if (string.IsNullOrEmpty(StoredCheckPreferences))
                {
                    if (!string.IsNullOrEmpty(StoredCheckPreferencesForPP))
                        FillSelectedChecksForPPFromConfigurationString();
                    Write();
                }
                else
                    FillSelectedChecksFromConfigurationString();

                // After the Write above, the PowerPoint string is usually filled, so this branch
                // reparses it; it writes again only if the string is still empty, as when the
                // PowerPoint list holds no checks and joins to "".
                if (string.IsNullOrEmpty(StoredCheckPreferencesForPP))
                    Write();
                else
                    FillSelectedChecksForPPFromConfigurationString();
            }
            catch (Exception _rt_e1)
            {
                tracer.TraceLeave("Read()", null, _perfID, System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { "$exception" }, new[] { (object)_rt_e1 });
                throw;
            }

            tracer.TraceLeave("Read()", null, _perfID, System.Diagnostics.Stopwatch.GetTimestamp());
        }

        private void ConvertSelectedChecksToString()
        {
            StoredCheckPreferences = string.Join("|", SelectedChecks.Select(x => x.Id));
        }

        private void ConvertSelectedChecksPPToString()
        {
            StoredCheckPreferencesForPP =
                string.Join("|", SelectedChecksForPP.Select(x => x.Id));
        }

        private void FillSelectedChecksFromConfigurationString()
        {
            // Any "[Tests]" marker is removed before splitting; ids that GetById does not resolve
            // are left out by Somes, so "A|B|x" yields two checks when only A and B are known ids.
            var storedChecksNoPrefix = this.StoredCheckPreferences.Replace("[Tests]", "");
            SelectedChecks = storedChecksNoPrefix
                .Split('|')
                .Select(id => CheckTypes.GetById((CheckId)id)).Somes().ToList();
        }

        private void FillSelectedChecksForPPFromConfigurationString()
        {
            var storedChecksForPPNoPrefix = this.StoredCheckPreferencesForPP.Replace("[Tests]", "");
            this.SelectedChecksForPP = storedChecksForPPNoPrefix
                .Split('|')
                .Select(id => CheckTypes.GetById((CheckId)id)).Somes().ToList();
        }

        public bool Write()
        {
            tracer.TraceEnter("Write()");
            var _perfID = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                {
                    try
                    {
                        // The check lists are turned back into their pipe strings first, so the
                        // file reflects the current selections; any exception while converting or
                        // writing is caught by the inner catch, and Write then returns false
                        // instead of throwing.
                        ConvertSelectedChecksToString();
                        ConvertSelectedChecksPPToString();
                        using (var writer = repository.GetNewWriter())
                        {
                            foreach (var item in TrackedItems.Items)
                                writer.WriteLine("[{0}]{1}", item.Key, item.Value);

                            writer.Close();
                        }

                        bool _rt_retval = true;

                        tracer.TraceLeave("Write()", null, _perfID, System.Diagnostics.Stopwatch.GetTimestamp(),
                            new string[] { null }, new[] { (object)_rt_retval });
                        return _rt_retval;
                    }
                    catch
                    {
                        var _rt_retval = false;
                        tracer.TraceLeave("Write()", null, _perfID, System.Diagnostics.Stopwatch.GetTimestamp(),
                            new string[] { null }, new[] { (object)_rt_retval });
                        return _rt_retval;
                    }
                }
            }
            catch (Exception _rt_e1)
            {
                tracer.TraceLeave("Write()", null, _perfID, System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { "$exception" }, new[] { (object)_rt_e1 });
                throw;
            }
        }

        /// <summary>
        /// Only these values get defaults; ShowTips, FastMode, Version and the two checks version
        /// numbers are not set here. The selected lists are assigned the default lists by
        /// reference, not copied, and both styles are rebuilt from the default style's text.
        /// </summary>
        private void SetDefaultValues()
        {
            this.BalloonHelp = true;
            this.RevisionsModeWarning = true;
            this.RevMode = RevisionsMode.Never;
            this.DefaultStyle = StyleId.New(this.defaultStyle.ToString());
            this.CurrentStyle = StyleId.New(this.defaultStyle.ToString());
            this.JumpLocation = false;
            this.JumpError = false;
            this.ShowAutosaveNotification = true;
            this.SelectedChecks = this.piwDefaultChecks;
            this.SelectedChecksForPP = this.pippDefaultChecks;
        }
    }
}
