namespace TorvoTor.PerfectIt.StyleSheetEditor.Helpers
{
    using System;
    using System.Linq;
    using System.Diagnostics;

    using LanguageExt;
    using TorvoTor.DataTypes;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.Core.Checks.Configuration;
    using TorvoTor.PerfectIt.Core.Helpers;
    using TorvoTor.Logging.NLog.Tracer.Adapters;
    using TorvoTor.Utilities;
    using System.Windows.Forms;
    using TorvoTor.PerfectIt.DataTypes;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
    using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
    using EditorMode = TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy.EditorMode;
    using TorvoTor.PerfectIt.Core.DataTypes;

    public static class StyleSheetEditorValidationHelper
    {
        /// <summary>
        /// Gets the text for ("All Checks")
        /// </summary>
        public static string AllChecksText => CustomComboBoxItemExtensions.AllChecks.Value.ToString();

        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(StyleSheetEditorValidationHelper));

        /// <summary>
        /// Provides a standardized check of the text entry to ensure data quality prior to trying to save.
        /// </summary>
        /// <param name="editorMode">The mode under which the editor is operating.</param>
        /// <param name="whatCheckIsThis">Determines the check type for word checks that use the findWord and replaceWord input boxes.</param>
        /// <param name="title">Title of the editor pane, used for cross-referencing.</param>
        /// <param name="checkName">The name of the check to use the word pair and/or instruct.</param>
        /// <param name="findWord">The text in the Find box.</param>
        /// <param name="replaceWord">The text in the Replace box.</param>
        /// <param name="instructions">The text in the instructions box.</param>
        public static Either<Failure,Unit> CheckTextEntry(
            EditorMode editorMode, 
            Func<string,int> whatCheckIsThis,
            string title, string checkName, string findWord, string replaceWord, string instructions)
        {
            Logger.TraceEnter(
                nameof(CheckTextEntry),
                null,
                new[] { nameof(editorMode), nameof(whatCheckIsThis), nameof(title), nameof(checkName), nameof(findWord), nameof(replaceWord), nameof(instructions) },
                new object[] { editorMode, whatCheckIsThis, title, checkName, findWord, replaceWord, instructions });
            long startTimestamp = Stopwatch.GetTimestamp();
            Either<Failure, Unit> result;
            try
            {
                result = Validate();
            }
            catch (Exception ex)
            {
                TraceLeaveOnException(nameof(CheckTextEntry), startTimestamp, ex);
                throw;
            }

            TraceLeave(nameof(CheckTextEntry), startTimestamp, result);
            return result;

            Either<Failure, Unit> Validate()
            {
                // Wildcard-mode entries keep their spaces, since leading or trailing spaces can be
                // part of the pattern there. In every other mode Trim is called on both words, so
                // a null Find or Replace word throws here before any null handling further down.
                if (editorMode != EditorMode.styleWildcards)
                {
                    findWord = findWord.Trim();
                    replaceWord = replaceWord.Trim();
                }


                // Only this copy has "<<" stripped for abbreviations. The later checks still read
                // the trimmed findWord, so a Find word made only of "<<" passes the missing-word
                // check.
                string mFindWord = findWord ?? string.Empty;
                // This is the only call to the supplied lookup. Every branch below compares its
                // int result against CheckId values, and 0 means "All checks".
                var checkId = whatCheckIsThis(checkName);

                if (checkId == AbsentCheckIds.Abbreviation)
                {
                    // For abbreviations "<<" counts as part of the entry, not as a wildcard. It is
                    // removed before the wildcard test so that an entry such as "<<ABC" is not
                    // rejected.
                    mFindWord = mFindWord.Replace("<<", string.Empty);
                }

                //Check does not contain wildcard characters if we are in style sheet editor.
                if (editorMode != EditorMode.styleSettings && checkId != CheckBuiltInId.Wildcards && checkId != AbsentCheckIds.ReadabilityTent)
                {
                    // The wildcard test is skipped in the settings editor and for the Wildcard and
                    // ReadabilityTent checks, because those entries are patterns by design.
                    switch (checkId)
                    {
                        case AbsentCheckIds.AvoidWhere:
                        case AbsentCheckIds.AvoidSubject:
                        case CheckBuiltInId.Italics:
                        case CheckBuiltInId.Superscript:
                            // These four checks reject only the "&&" and "<<" markers. Every other
                            // wildcard character is allowed in their Find words.
                            if (mFindWord.IndexOf("&&") > -1 || mFindWord.IndexOf("<<") > -1)
                            {
                                return StyleSheetEditorFailure.ContainsWildcardCharacters;
                            }
                            break;
                        default:
                            // In the exclude-words editor, wildcard characters in the Find word
                            // are allowed. In the other modes, any wildcard the extension detects
                            // rejects the entry.
                            if (editorMode != EditorMode.styleExcludeWords && mFindWord.ContainsWildcards())
                            {
                                return StyleSheetEditorFailure.ContainsWildcardCharacters;
                            }
                            break;
                    }
                }

                // The wildcard test runs first. An "All checks" entry containing wildcards
                // therefore reports the wildcard failure, not this one.
                if (checkId == 0) // All checks.
                {
                    return StyleSheetEditorFailure.CannotSelectAllChecks(title);
                }

                // This tests the trimmed findWord, so an entry of spaces alone counts as missing.
                if (editorMode == EditorMode.styleExcludeWords && string.IsNullOrEmpty(findWord))
                {
                    return StyleSheetEditorFailure.MissingIgnoreWord;
                }

                // An instructions text of exactly 1500 characters is accepted. Instructions are
                // not limited in the exclude-words editor.
                if (editorMode != EditorMode.styleExcludeWords && !string.IsNullOrEmpty(instructions) && instructions.Length > 1500)
                {
                    return StyleSheetEditorFailure.StyleInstructionExceeds1500Characters;
                }


                // PreferredTerms and ReadabilitySimplification take a single word in the Replace
                // box, so their Find box may be left empty.
                if 
                (
                    editorMode != EditorMode.styleExcludeWords 
                    && checkId != AbsentCheckIds.PreferredTerms
                    && checkId != AbsentCheckIds.ReadabilitySimplification
                    && string.IsNullOrEmpty(findWord))
                {
                    return StyleSheetEditorFailure.MissingFindWord;
                }

                // These checks only flag a term and suggest nothing, so an empty Replace word is
                // allowed for them.
                if (editorMode != EditorMode.styleExcludeWords 
                    && checkId != AbsentCheckIds.QuestionableWords
                    && checkId != AbsentCheckIds.AvoidSubject
                    && checkId != CheckBuiltInId.Wildcards
                    && checkId != AbsentCheckIds.ReadabilityTent
                    && string.IsNullOrEmpty(replaceWord))
                {
                    return StyleSheetEditorFailure.MissingReplaceWord;
                }

                // The pairing rules below apply only to these five modes. Every other mode,
                // including exclude words and settings, returns success once the checks above
                // pass.
                switch (editorMode)
                {
                    case EditorMode.styleFindReplace:
                    case EditorMode.styleWildcards:
                    case EditorMode.stylePrefixes:
                    case EditorMode.styleItalics:
                    case EditorMode.styleSuperscripts:

                        switch (checkId)
                        {
                            // Wildcard and tent checks are not required to start with a letter.
                            case CheckBuiltInId.Wildcards:
                            case AbsentCheckIds.ReadabilityTent:
                                // Pass.
                                break;
                            default:
                                // The first character must be a letter, digit or Greek letter. In
                                // the superscript editor, "^" is also accepted. The "<sup>"
                                // comparison is against a single character, so it never matches.
                                if (!string.IsNullOrEmpty(findWord))
                                {
                                    char firstFindChar = mFindWord.FirstOrDefault();

                                    if (firstFindChar.IsEnglishLetter() 
                                        || firstFindChar.IsForeignLetter() 
                                        || firstFindChar.IsNumeric()
                                        || firstFindChar.IsGreekLetter() 
                                        || (editorMode == EditorMode.styleSuperscripts 
                                            && (findWord.Substring(0, 1) == "^" 
                                            || findWord.Substring(0, 1) == "<sup>")))
                                    {
                                        // Pass.
                                    }
                                    else
                                    {
                                        return StyleSheetEditorFailure.PhraseDoesNotStartWithAlphanumericCharacter;
                                    }
                                }
                                else
                                {
                                    // For checks that take only one word.
                                    // Such as "replace", "use instead", "try", "instead of" and "ask for", "preferred" and "keep as"
                                    if (checkId == AbsentCheckIds.PreferredTerms || checkId == AbsentCheckIds.ReadabilitySimplification)
                                    {
                                        // An empty Find word is allowed only when one of the
                                        // checks in the next condition accepts it, so replaceWord
                                        // is non-empty at this point and First() cannot throw.
                                        char firstChar = replaceWord.First();
                                        if (!firstChar.IsEnglishLetter()
                                            && !firstChar.IsForeignLetter()
                                            && !firstChar.IsNumeric())
                                        {
                                            return StyleSheetEditorFailure.PhraseDoesNotStartWithAlphanumericCharacter;
                                        }
                                    }
                                }
                                break;
                        }
                        // These strings are filled in only by the cases that strip characters
                        // before comparing. The remaining cases leave them empty and never read
                        // them.
                        string equivalentFindWord, equivalentReplaceWord, simpleFindWord, simpleReplaceWord;
                        equivalentFindWord = equivalentReplaceWord = simpleFindWord = simpleReplaceWord = string.Empty;

                        // If Find and Replace words differ.
                        if (findWord != replaceWord)   // Case sensitive.
                        {
                            // To some checks, Find and Replace words only relate to capitalization, hyphen, and en dash rules.
                            // We make sure that the replace words are appropriate (misuse of hyphen or en dash, etc), but we never change the find word.
                            switch (checkId)
                            {
                                case AbsentCheckIds.PreferredTerms:
                                case AbsentCheckIds.ReadabilitySimplification:
                                // PreferredTerms and ReadabilitySimplification share the default
                                // case. Any Find and Replace words that differ are accepted for
                                // them.
                                default:
                                    break;


                                // These checks would be better if they were all one check.
                                // For now, we just do a validation step, a failure is returned when one of a few different things happens
                                case CheckBuiltInId.HyphenationSpaces:
                                case CheckBuiltInId.HyphenationWords:
                                case CheckBuiltInId.EnDashHyphens:
                                case CheckBuiltInId.EnDashSpaces:

                                    // EnDashOrSpace requires an en dash and a space somewhere
                                    // across the pair, and neither word may end in an en dash.
                                    // Example: "1990–95" and "1990 to 95" pass.
                                    if (checkId == CheckBuiltInId.EnDashSpaces)
                                    {
                                        // The literal is an en dash (U+2013), not a hyphen.
                                        // Replacing it with an ASCII hyphen would change which
                                        // entries pass.
                                        if ((findWord + replaceWord).IndexOf("–") == -1)
                                        {
                                            return StyleSheetEditorFailure.FindOrReplaceWordDoesNotHaveEnDash;
                                        }

                                        if ((findWord + replaceWord).IndexOf(" ") == -1)
                                        {
                                            return StyleSheetEditorFailure.FindOrReplaceDoesNotHaveSpace;
                                        }
                                        // LastIndexOf returns -1 when no en dash is present, which
                                        // never equals Length - 1 for a non-empty word. A word
                                        // with no en dash therefore passes this test.
                                        if (findWord.LastIndexOf("–") != findWord.Length - 1 && replaceWord.LastIndexOf("–") != replaceWord.Length - 1)
                                        {
                                            // Pass.
                                        }
                                        else
                                        {
                                            return StyleSheetEditorFailure.FindOrReplaceWordEndsWithEnDash;
                                        }
                                    }
                                    else if (checkId == CheckBuiltInId.EnDashHyphens)
                                    {
                                        // The repeated checkId comparison is always true inside
                                        // this branch.
                                        if ((findWord + replaceWord).IndexOf("–") == -1 && checkId == CheckBuiltInId.EnDashHyphens)
                                        {
                                            return StyleSheetEditorFailure.FindOrReplaceWordDoesNotHaveEnDash;
                                        }
                                    }
                                    else if ((findWord + replaceWord).IndexOf("-") == -1)
                                    {
                                        return StyleSheetEditorFailure.FindOrReplaceWordDoesNotHaveHyphen;
                                    }
                                    
                                    // A word that ends in a hyphen, such as "pre-", is rejected
                                    // for every check in this group except EnDashOrSpace.
                                    if (checkId != CheckBuiltInId.EnDashSpaces
                                        && (findWord.LastIndexOf("-") == findWord.Length - 1 || replaceWord.LastIndexOf("-") == replaceWord.Length - 1))
                                    {
                                        return StyleSheetEditorFailure.FindOrReplaceWordEndsWithHyphen;
                                    }

                                    // Remove any differences between the En dash, Hyphen, and Space because that is the point of this check.
                                    // We only wish to throw an error if there are any differences other than these three things.
                                    equivalentFindWord = findWord.Replace("-", string.Empty);
                                    equivalentReplaceWord = replaceWord.Replace("-", string.Empty);

                                    equivalentFindWord = equivalentFindWord.Replace(" ", string.Empty);
                                    equivalentReplaceWord = equivalentReplaceWord.Replace(" ", string.Empty);

                                    equivalentFindWord = equivalentFindWord.Replace("–", string.Empty);
                                    equivalentReplaceWord = equivalentReplaceWord.Replace("–", string.Empty);

                                    // Throw an error if there is a remaining difference.
                                    if (equivalentFindWord.ToUpper() != equivalentReplaceWord.ToUpper())
                                    {
                                        // The message depends on the check: hyphen checks name
                                        // hyphenation, and the en dash checks name en dashes.
                                        if (checkId == CheckBuiltInId.HyphenationSpaces || checkId == CheckBuiltInId.HyphenationWords)
                                        {
                                            return StyleSheetEditorFailure.FindAndReplaceShouldBeIdenticalExceptForHyphenation;
                                        }
                                        else
                                        {
                                            return StyleSheetEditorFailure.FindAndReplaceShouldBeIdenticalExceptForEnDashes;
                                        }    
                                    }

                                    // By this point we have confirmed that there are no differences remaining in our word pair if both the hyphen AND the en dash are replaced with spaces.

                                    // For these two checks, a space is required.
                                    if (checkId == CheckBuiltInId.HyphenationSpaces || checkId == CheckBuiltInId.EnDashSpaces)
                                    {
                                        if ((findWord + replaceWord).IndexOf(" ") == -1)
                                        {
                                            // Edit some of the other validation results to be more useful to / less confusing to a human user:
                                            return checkId == CheckBuiltInId.HyphenationSpaces
                                                ? StyleSheetEditorFailure.HyphenatedPhrasesFindOrReplaceDoesNotHaveSpace
                                                : StyleSheetEditorFailure.EnDashOrSpaceFindOrReplaceDoesNotHaveSpace;
                                        }
                                    }
                                    else // For all the other checks, we don't allow any spaces.
                                    {
                                        // HyphenatedWords and EnDashOrHyphens compare single
                                        // compounds. A space in either word rejects the entry.
                                        if ((findWord + replaceWord).IndexOf(" ") > -1)
                                        {
                                            // Edit some of the other validation results to be more useful to / less confusing to a human user:
                                            return checkId == CheckBuiltInId.HyphenationWords
                                                ? StyleSheetEditorFailure.HyphenatedWordsFindOrReplaceHasASpace
                                                : StyleSheetEditorFailure.EnDashOrHyphensFindOrReplaceHasASpace;
                                        }
                                    }
                                    break;
                                // The Accent rule holds when exactly one side carries accents and
                                // the other side equals it with the accents removed. Example:
                                // "café" with "cafe" passes, and "café" with "caffe" fails.
                                case CheckBuiltInId.Accents:
                                    // To check for accented characters, we intentionally remove wildcard characters.
                                    simpleFindWord = findWord.Replace("<<", string.Empty);
                                    simpleReplaceWord = replaceWord.Replace("<<", string.Empty);


                                    // Is this an 'add an accent' situation? If so let's let them do it and not bother them about the wildcard change.
                                    if (simpleFindWord.ContainsAccents())
                                    {
                                        string checkFindWordNormalized = simpleFindWord.RemoveAccents();

                                        
                                        if (simpleReplaceWord != checkFindWordNormalized)
                                        {
                                            return StyleSheetEditorFailure.AccentedReplaceWordShouldBe(checkFindWordNormalized);
                                        }
                                    }
                                    else if (simpleReplaceWord.ContainsAccents())
                                    {
                                        string checkReplaceWordNormalized = simpleReplaceWord.RemoveAccents();

                                        if (simpleFindWord != checkReplaceWordNormalized)
                                        {
                                            return StyleSheetEditorFailure.AccentedFindWordShouldBe(checkReplaceWordNormalized);
                                        }
                                    }
                                    else
                                    {
                                        // If neither word has an accent, the entry does not belong
                                        // to this check.
                                        return StyleSheetEditorFailure.NoNonEnglishCharacterFoundInEitherFindOrReplaceWords;
                                    }
                                    break;

                                // An abbreviation pair may differ only in case and in the "<<"
                                // markers. Example: "<<NASA" and "Nasa" both reduce to "NASA" and
                                // pass.
                                case AbsentCheckIds.Abbreviation:
                                    simpleFindWord = findWord.Replace("<<", string.Empty);
                                    simpleReplaceWord = replaceWord.Replace("<<", string.Empty);
                                    if (simpleFindWord.ToUpper() != simpleReplaceWord.ToUpper())
                                    {
                                        return StyleSheetEditorFailure.AbbreviationFindAndPreferredMustBeTheSame;
                                    }
                                    break;
                            }
                        }
                        else // Find and Replace words are the same.
                        {
                            // Identical words can only be valid for checks that flag rather than
                            // replace, and those do not reach this branch.
                            return StyleSheetEditorFailure.FindAndReplaceWordsCannotBeTheSame;
                        }
                        break;
                }
                return Unit.Default;
            }
        }

        /// <summary>
        /// Checks whether the checksDropdownText property is null or empty, or is 'All checks'.
        /// </summary>
        /// <returns>
        /// Returns <see langword="true"/> if the checksDropdownText property is <see langword="null"/>, <see cref="string.Empty"/>, or 'All checks'.
        /// </returns>
        public static bool IsChecksDropdownValueEmptyOrAllChecks(string selectedCheckId)
        {
            Logger.TraceEnter(nameof(IsChecksDropdownValueEmptyOrAllChecks), null, new[] { nameof(selectedCheckId) }, new object[] { selectedCheckId });
            long startTimestamp = Stopwatch.GetTimestamp();
            bool result;
            try
            {
                // The comparison with the "All checks" display name is ordinal and case-sensitive.
                result = string.IsNullOrEmpty(selectedCheckId) || selectedCheckId == AllChecksText;
            }
            catch (Exception e)
            {
                TraceLeaveOnException(nameof(IsChecksDropdownValueEmptyOrAllChecks), startTimestamp, e);
                throw;
            }

            TraceLeave(nameof(IsChecksDropdownValueEmptyOrAllChecks), startTimestamp, result);
            return result;
        }

        /// <summary>
        /// Determines the check type for word checks that use the findWord and replaceWord text boxes.
        /// </summary>
        /// <param name="editorMode">The current editor mode.</param>
        /// <param name="checksComboBox">The combo box value to find from.</param>
        /// <param name="checkDisplayName">The check display name to look up.<br/>
        /// Used only when not using a combo with checks available per <paramref name="editorMode"/>.</param>
        /// <returns>
        /// Returns the <see cref="CheckId"/> of the check for string comparison checks that use the text boxes.
        /// </returns>
        public static CheckId WhatCheckIsThis(EditorMode editorMode, ComboBox checksComboBox, string checkDisplayName)
        {
            // The ComboBox object is logged under the name "comboBoxText", not its text.
            Logger.TraceEnter(
                nameof(WhatCheckIsThis),
                null,
                new[] { nameof(editorMode), "comboBoxText", nameof(checkDisplayName) },
                new object[] { editorMode, checksComboBox, checkDisplayName });
            long startTimestamp = Stopwatch.GetTimestamp();
            CheckId result;
            try
            {
                var checksComboBoxYesEs = checksComboBox;

                switch (editorMode)
                {
                    case EditorMode.styleItalics:
                        result = CheckBuiltInId.Italics;
                        break;
                    case EditorMode.styleSuperscripts:
                        result = CheckBuiltInId.Superscript;
                        break;
                    case EditorMode.stylePrefixes:
                        result = AbsentCheckIds.Prefixes;
                        break;
                    case EditorMode.styleWildcards:
                        result = CheckBuiltInId.Wildcards;
                        break;
                    // The display name is tried first. The combo box selection is read only when
                    // that lookup finds nothing, and CheckType.Empty is the fallback when the
                    // selection also has no match.
                    default: // styleFindReplace or stylePreferredTerms.
                        result = CheckTypes.GetByDisplayName(checkDisplayName).IfNone
                        (
                            () => // If this does not succeed, check to see what was selected from the combo box.
                            {
                                // The combo box is dereferenced only in this fallback, so a null
                                // combo box throws only when the display-name lookup fails.
                                return CheckTypes.GetById(checksComboBoxYesEs.GetSelectedCheckIdAndGroupValue().checkId).IfNone(CheckType.Empty); 
                            }
                        ).Id;
                        break;
                }
            }
            catch (Exception ex)
            {
                TraceLeaveOnException(nameof(WhatCheckIsThis), startTimestamp, ex);
                throw;
            }

            TraceLeave(nameof(WhatCheckIsThis), startTimestamp, result);
            return result;
        }

        /// <summary>
        /// Finds the include preference with the given text. The three-way include list holds every
        /// include preference text, so its entry is returned.
        /// </summary>
        public static CheckPreferenceType GetPreference(string preferenceValue)
        {
            Logger.TraceEnter(nameof(GetPreference), null, new[] { nameof(preferenceValue) }, new object[] { preferenceValue });
            long startTimestamp = Stopwatch.GetTimestamp();
            CheckPreferenceType result;
            try
            {
                result = CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences.FromValue(preferenceValue);
            }
            catch (Exception ex)
            {
                TraceLeaveOnException(nameof(GetPreference), startTimestamp, ex);
                throw;
            }

            TraceLeave(nameof(GetPreference), startTimestamp, result);
            return result;
        }

        private static void TraceLeave(string methodName, long startTimestamp, object returnValue)
        {
            // The name array holds one null entry so that the return value is logged without a
            // parameter name.
            Logger.TraceLeave(methodName, null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new[] { returnValue });
        }

        private static void TraceLeaveOnException(string methodName, long startTimestamp, Exception exception)
        {
            Logger.TraceLeave(methodName, null, startTimestamp, Stopwatch.GetTimestamp(), new[] { nameof(exception) }, new object[] { exception });
        }
    }
}
