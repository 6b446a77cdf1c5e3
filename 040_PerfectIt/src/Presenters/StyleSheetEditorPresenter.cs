using System;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using PerfectIt.Helpers;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.Core.Styles;
using TorvoTor.PerfectIt.Core.Styles.DataTypes;
using TorvoTor.PerfectIt.Core.Styles.DataTypes.Legacy.Extensions;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using LanguageExt;
using static LanguageExt.Prelude;

namespace PerfectIt.Presenters
{
    public class StyleSheetEditorPresenter
    {
        private readonly IStyleService _service;
        private readonly StyleId _styleId;

        public StyleSheetEditorPresenter(IStyleService service, StyleId styleId)
        {
            _service = service;
            _styleId = styleId;
        }

        /// <summary>
        /// Adds a Never Find item to a style
        /// </summary>
        /// <param name="checkId"></param>
        /// <param name="textToFind"></param>
        /// <param name="caseSensitiveFind"></param>
        /// <returns>If the writing was successful then return a StyleDefinition
        /// If unsuccessful then return a Failure</returns>
        public Either<Failure, StyleDefinition> AddNeverFindItem(CheckId checkId, string textToFind, bool caseSensitiveFind)
        {
            if (string.IsNullOrWhiteSpace(textToFind))
                return new Failure(Resources.Editor.StyleSheetEditorPresenter_SearchTermCannotBeBlank, FailureType.Error);

            // If there's an existing setting for the exact same item, return failure.
            var existingChoices = GetStyleChoices(checkId);
            // Only ignored (Never Find) choices count as duplicates here, so an Always Find item
            // with the same search term does not block the add. The match is exact and
            // case-sensitive.
            var choicesHasKey = existingChoices.Any(x => x.SearchTerms.Any(s => s == textToFind) && x.Ignore);
            if (choicesHasKey)
                return new Failure(Resources.Editor.StyleSheetEditorPresenter_StyleSheetContainsFindItem, FailureType.Error);
            
            // Never Find items are stored with an empty replace term and ignore set to true.
            return AddChoice(checkId, textToFind, string.Empty, caseSensitiveFind, true);
        }

        /// <summary>
        /// Adds an Always Find item to a style
        /// </summary>
        /// <param name="checkId"></param>
        /// <param name="textToFind"></param>
        /// <param name="textToReplace"></param>
        /// <param name="caseSensitiveFind"></param>
        /// <returns>If the writing was successful then return a StyleDefinition
        /// If unsuccessful then return a Failure</returns>
        public Either<Failure, StyleDefinition> AddAlwaysFindItem(CheckId checkId, string textToFind, string textToReplace, bool caseSensitiveFind)
        {
            // The comparison ignores case and surrounding whitespace, so "Colour " and "colour"
            // count as equal. A null textToFind or textToReplace throws here, before any
            // validation runs.
            if (textToFind.ToLower().Trim() == textToReplace.ToLower().Trim())
                return new Failure(Resources.Editor.StyleSheetEditorPresenter_SearchTermIsEqualToReplaceFormOrChosenForm, FailureType.Error);

            // The default Either is neither Left nor Right, so it stays unset until the nested
            // Match callbacks assign it; each branch below assigns it exactly once.
            Either<Failure, StyleDefinition> styleDefinition = default(Either<Failure, StyleDefinition>);
            // Order matters: the find text is checked against the check type first, then the
            // replace text, and the duplicate search runs only when both pass.
            var doesFindItemMatch = CheckRuleSheetContainsFindItem(checkId, textToFind);
            doesFindItemMatch.Match(
                Right: findItemSuccess =>
                {
                    var doValidationRulesMatch = ValidateCheckRules(checkId, textToReplace);
                    doValidationRulesMatch.Match(
                        Right: validationSuccess =>
                        {
                            // For two-form abbreviations the find and replace must be the same
                            // letters once dots are removed and case is ignored, e.g. "U.S." and
                            // "us" both become "US" and pass, while "US" and "UK" fail.
                            if (checkId == CheckTypes.AbbrevInTwoForms.Id)
                            {
                                var abbreviation = textToFind.Replace(".", string.Empty).ToUpper();
                                var couple = textToReplace.Replace(".", string.Empty).ToUpper();
                                if (abbreviation != couple)
                                    styleDefinition = new Failure(Resources.Editor.StyleSheetEditorPresenter_CouplesNeitherMatchOrContain, FailureType.Error);
                            }
                            
                            // Always Find items cannot be duplicated. 
                            if (styleDefinition.IsLeft == false)
                            {
                                // Cannot have duplicate search term
                                var existingChoices = GetStyleChoices(checkId);
                                // A duplicate needs the same search term and the same replace term
                                // on a non-ignored choice; the match is exact and case-sensitive,
                                // so "Colour" and "colour" are treated as different items.
                                var choicesHasKey = existingChoices.Any(x =>
                                    x.SearchTerms.Any(s => s == textToFind) && x.ReplaceTerms.Any(s => s == textToReplace) &&
                                    !x.Ignore);
                                if (choicesHasKey)
                                {
                                    styleDefinition =
                                        new Failure(Resources.Editor.StyleSheetEditorPresenter_StyleSheetContainsFindItem, FailureType.Error);
                                    // Returning from the lambda leaves the failure stored and
                                    // skips AddChoice.
                                    return;
                                }
                                
                                styleDefinition = AddChoice(checkId, textToFind, textToReplace, caseSensitiveFind);
                            }
                        },
                        Left: validationFailure => styleDefinition = validationFailure);
                },
                Left: findItemFailure => styleDefinition = findItemFailure);

            return styleDefinition;

        }

        /// <summary>
        /// Adds a Wildcard item to a style
        /// </summary>
        /// <param name="textToFind"></param>
        /// <param name="textToReplace"></param>
        /// <returns>If the writing was successful then return a StyleDefinition
        /// If unsuccessful then return a Failure</returns>
        public Either<Failure, StyleDefinition> AddWildcard(string textToFind, string textToReplace)
        {
            // Wildcards reuse the Always Find path with case-insensitive find; ValidateCheckRules
            // accepts any replace text for wildcards, including a blank one.
            var definition = AddAlwaysFindItem(CheckTypes.Wildcards.Id, textToFind, textToReplace, false);
            return definition;
        }

        /// <summary>
        /// Deletes a Find item from a style sheet
        /// </summary>
        /// <param name="checkId">The check ID to delete from</param>
        /// <param name="uniqueId"></param>
        /// <returns>If the deletion was successful then return a string containing the uniqueId
        /// If unsuccessful then return a Failure</returns>
        public Either<Failure, string> DeleteFindItem(CheckId checkId, string uniqueId)
        {
            try
            {
                // Rejects a blank id before building a delete command.
                if (string.IsNullOrWhiteSpace(uniqueId))
                {
                    return new Failure(Resources.Editor.StyleSheetEditorPresenter_EmptyUniqueId);
                }

                var command = _service.NewDeleteStyleChoiceCommand(_styleId, checkId, uniqueId);
                // A failure from ModifyStyle is passed back; otherwise the input id comes back as
                // success.
                return _service.ModifyStyle(command).Map(style => uniqueId);
            }
            catch (Exception e)
            {
                return new Failure(e);
            }
        }

        /// <summary>
        /// Edits an Always Find item in a style sheet
        /// </summary>
        /// <param name="checkId"></param>
        /// <param name="uniqueId"></param>
        /// <param name="textToFind"></param>
        /// <param name="textToReplace"></param>
        /// <param name="caseSensitive"></param>
        /// <param name="comments"></param>
        /// <returns>If the modification was successful then return a StyleChoice
        /// If unsuccessful then return a Failure</returns>
        public Either<Failure, StyleChoice> ModifyAlwaysFindItem(CheckId checkId, string uniqueId, string textToFind,
            string textToReplace, bool caseSensitive, string comments = "")
        {
            Either<Failure, StyleChoice> styleFailureOrChoice = default(Either<Failure, StyleChoice>);
            var doesFindItemMatch = CheckRuleSheetContainsFindItem(checkId, textToFind);
            doesFindItemMatch.Match(
                Right: findItemSuccess =>
                {
                    var doValidationRulesMatch = ValidateCheckRules(checkId, textToReplace);
                    doValidationRulesMatch.Match(
                        Right: success =>
                        {
                            // Find is run on a fresh read of the style sheet, so an id removed
                            // since the editor loaded gives the not-found failure rather than an
                            // exception.
                            GetStyleChoices(checkId).Find(x => x.UniqueId == uniqueId).Match(
                                choice =>
                                {
                                    styleFailureOrChoice = UpdateChoice(checkId, choice, textToFind, textToReplace,
                                        caseSensitive, comments, "", uniqueId);
                                },
                                () =>
                                {
                                    styleFailureOrChoice = new Failure(Resources.Editor.StyleSheetEditorPresenter_ModifyChoiceFailed + uniqueId);
                                });
                        },
                        Left: validationFailure => styleFailureOrChoice = validationFailure);
                },
                Left: findItemFailure => styleFailureOrChoice = findItemFailure);

            return styleFailureOrChoice;
        }

        /// <summary>
        /// Modifies an existing Wildcard
        /// </summary>
        /// <param name="uniqueId"></param>
        /// <param name="textToFind"></param>
        /// <param name="textToReplace"></param>
        /// <param name="comments"></param>
        /// <param name="notes"></param>
        /// <returns>If the writing was successful then return a StyleChoice
        /// If unsuccessful then return a Failure</returns>
        public Either<Failure, StyleChoice> ModifyWildcard(string uniqueId, string textToFind, string textToReplace,
            string comments = "", string notes = "")
        {
            Either<Failure, StyleChoice> styleFailureOrChoice = default(Either<Failure, StyleChoice>);
            var checkId = CheckTypes.Wildcards.Id;
            var doValidationRulesMatch = ValidateCheckRules(checkId, textToReplace);
            doValidationRulesMatch.Match(
                Right: success =>
                {
                    GetStyleChoices(checkId).Find(x => x.UniqueId == uniqueId).Match(
                        choice =>
                        {
                            // Wildcards keep their stored case sensitivity, because the caller
                            // cannot change it.
                            styleFailureOrChoice = UpdateChoice(checkId, choice, textToFind, textToReplace,
                                choice.CaseSensitiveFind, comments, notes, uniqueId);
                        },
                        () =>
                        {
                            styleFailureOrChoice = new Failure(Resources.Editor.StyleSheetEditorPresenter_ModifyChoiceFailed + uniqueId);
                        });
                },
                Left: validationFailure => styleFailureOrChoice = validationFailure);

            return styleFailureOrChoice;
        }

        /// <summary>
        /// Updates a choice with the provided information
        /// </summary>
        /// <param name="checkId"></param>
        /// <param name="choice"></param>
        /// <param name="textToFind"></param>
        /// <param name="textToReplace"></param>
        /// <param name="caseSensitive"></param>
        /// <param name="comments"></param>
        /// <param name="notes"></param>
        /// <param name="uniqueId"></param>
        /// <returns>If the writing was successful then return a StyleChoice
        /// If unsuccessful then return a Failure</returns>
        private Either<Failure, StyleChoice> UpdateChoice(CheckId checkId, StyleChoice choice, string textToFind, string textToReplace, bool caseSensitive, string comments, string notes, string uniqueId)
        {
            Either<Failure, StyleChoice> styleFailureOrChoice = default(Either<Failure, StyleChoice>);
            
            // The entered find text becomes the replace list and the entered replace text becomes
            // the search list, so the two values are stored swapped relative to the parameter
            // names.
            var searchTerms = List(textToReplace);
            var replaceTerms = List(textToFind);
            
            var command = _service.NewUpdateStyleChoiceCommand(_styleId, checkId, choice, searchTerms, replaceTerms, caseSensitive, comments, notes);

            _service.ModifyStyle(command)
                .Match(style =>
                {
                    // The returned choice is looked up by uniqueId in the style returned by
                    // ModifyStyle, not in the style read before the update; if the check has no
                    // rules the result is a Right holding null.
                    styleFailureOrChoice = style.Rules.Find(checkId).Match(
                        x => x.Choices.First(m => m.UniqueId == uniqueId),
                        () => null);
                }, failure => styleFailureOrChoice = failure);

            return styleFailureOrChoice;
        }

        /// <summary>
        /// Edits a Never Find item in a style sheet
        /// </summary>
        /// <param name="checkId"></param>
        /// <param name="uniqueId"></param>
        /// <param name="textToFind"></param>
        /// <param name="ignoreWord"></param>
        /// <returns>If writing was successful then return a StyleChoice
        /// If writing was unsuccessful then return a Failure</returns>
        public Either<Failure, StyleChoice> ModifyNeverFindItem(CheckId checkId, string uniqueId, string textToFind,
            string ignoreWord)
        {
            if (string.IsNullOrWhiteSpace(ignoreWord))
                return new Failure(Resources.Editor.StyleSheetEditorPresenter_IgnoreWordCannotBeBlank, FailureType.Error);

            // FirstOrDefault gives null for an unknown uniqueId, which is returned as a failure.
            var existingChoices = GetStyleChoices(checkId).FirstOrDefault(x => x.UniqueId == uniqueId);
            if (existingChoices == null)
                return new Failure(Resources.Editor.StyleSheetEditorPresenter_ModifyChoiceFailed + uniqueId);

            // As in UpdateChoice, the ignore word is placed in one list and the find text in the
            // other, and the two lists are then passed to the update command in the opposite
            // parameter positions.
            var searchTerms = List(ignoreWord);
            var replaceTerms = List(textToFind);
            
            var command = _service.NewUpdateStyleChoiceCommand(_styleId, checkId, existingChoices, replaceTerms, searchTerms, existingChoices.CaseSensitiveFind, string.Empty, string.Empty);
            // The same update command is sent to ModifyStyle twice; only the result of the second
            // call is used.
            _service.ModifyStyle(command);

            Either<Failure, StyleChoice> styleFailureOrChoice = default(Either<Failure, StyleChoice>);
            _service.ModifyStyle(command)
                .Match(style =>
                {
                    styleFailureOrChoice = style.Rules.Find(checkId).Match(
                        x => x.Choices.First(m => m.UniqueId == uniqueId),
                        () => null);
                }, failure => styleFailureOrChoice = failure);

            return styleFailureOrChoice;
        }

        /// <summary>
        /// Creates a new item in the branch for a check
        /// </summary>
        /// <param name="checkId"></param>
        /// <param name="textToFind"></param>
        /// <param name="textToReplace"></param>
        /// <param name="caseSensitiveFind"></param>
        /// <param name="ignore"></param>
        /// <returns>If writing was successful then return a StyleDefinition
        /// If writing was unsuccessful then return a Failure</returns>
        private Either<Failure, StyleDefinition> AddChoice(CheckId checkId, string textToFind, string textToReplace, bool caseSensitiveFind, bool ignore = false)
        {
            try
            {
                // New choices are created with blank comments and notes; all failures, thrown or
                // returned, come back as a Failure.
                var command = _service.NewCreateStyleChoiceCommand(_styleId, checkId, textToFind, textToReplace, comments:string.Empty, caseSensitiveFind, false, ignore, notes:string.Empty);

                return _service.ModifyStyle(command);
            }
            catch (Exception e)
            {
                return new Failure(e);
            }
        }

        /// <summary>
        /// Edits a setting in the style sheet,
        /// e.g. changing Units / Spelling from US to UK
        /// </summary>
        /// <param name="checkId"></param>
        /// <param name="uniqueId"></param>
        /// <param name="optionType"></param>
        /// <param name="preferenceType"></param>
        /// <param name="comment"></param>
        /// <param name="notes"></param>
        /// <returns>If writing was successful then return a StyleOption
        /// If writing was unsuccessful then return a Failure</returns>
        public Either<Failure, StyleOption> ModifySetting(CheckId checkId, string uniqueId,
            CheckOptionTypeKey optionType, CheckPreferenceTypeKey preferenceType, string comment, string notes)
        {
            // Only options already present for this check can be updated; an unknown id gives a
            // failure and sends no command.
            var optionAlreadyExists = GetStyleOptions(checkId).Any(x => x.UniqueId == uniqueId);

            if (optionAlreadyExists)
            {

                var command = _service.NewUpdateStyleOptionCommand(_styleId, checkId, optionType, preferenceType, comment, notes, uniqueId);

                Either<Failure, StyleOption> styleFailureOrOption = default(Either<Failure, StyleOption>);  
                _service.ModifyStyle(command)
                    .Match((x) =>
                        {
                            // A Right holding null is returned if the updated style has no rules
                            // for this check; First throws if the option is missing.
                            styleFailureOrOption = x.Rules.Find(checkId).Match(i => i.Options.First(k => k.UniqueId == uniqueId),
                                () => null);
                        },
                        (f) => { styleFailureOrOption = f; });
                
                return styleFailureOrOption;
            }
            return new Failure($"The option {uniqueId} could not be found.");
        }

        /// <summary>
        /// Add the Prefix option is a new one is provided
        /// </summary>
        /// <param name="checkId"></param>
        /// <param name="textToFind"></param>
        /// <param name="preferenceTypeKey"></param>
        /// <returns></returns>
        public Either<Failure, StyleDefinition> AddPrefixOption(CheckId checkId, string textToFind,
            CheckPreferenceTypeKey preferenceTypeKey)
        {
            if (string.IsNullOrWhiteSpace(textToFind))
                return new Failure(Resources.Editor.StyleSheetEditorPresenter_ControlValueCannotBeLess1Character, FailureType.Error);

            // The prefix is normalised before the duplicate test, so the stored key and the
            // comparison in CreateCustomOption use the same form.
            textToFind = PrefixHelper.ConvertStringToPrefixKey(textToFind);
            
            return CreateCustomOption(checkId, textToFind, preferenceTypeKey);
        }

        /// <summary>
        /// Add italic if a new key is provided
        /// </summary>
        /// <param name="checkId"></param>
        /// <param name="textToFind"></param>
        /// <param name="preferenceTypeKey"></param>
        /// <returns></returns>
        public Either<Failure, StyleDefinition> AddItalicOption(CheckId checkId, string textToFind,
            CheckPreferenceTypeKey preferenceTypeKey)
        {
            return string.IsNullOrWhiteSpace(textToFind)
                ? new Failure(Resources.Editor.StyleSheetEditorPresenter_ControlValueCannotBeLess1Character, FailureType.Error)
                : CreateCustomOption(checkId, textToFind, preferenceTypeKey);
        }

        /// <summary>
        /// Add Subscript or Superscript option if a new one is provided
        /// </summary>
        /// <param name="checkId"></param>
        /// <param name="textToFind"></param>
        /// <param name="preferenceTypeKey"></param>
        /// <returns></returns>
        public Either<Failure, StyleDefinition> AddSubSuperscriptOption(CheckId checkId, string textToFind,
            CheckPreferenceTypeKey preferenceTypeKey)
        {
            return string.IsNullOrWhiteSpace(textToFind)
                ? new Failure(Resources.Editor.StyleSheetEditorPresenter_ControlValueCannotBeLess1Character, FailureType.Error)
                : CreateCustomOption(checkId, textToFind, preferenceTypeKey);
        }

        private Either<Failure, StyleDefinition> CreateCustomOption(CheckId checkId, string textToFind,
            CheckPreferenceTypeKey preferenceTypeKey)
        {            
            var existingChoices = GetCustomOptions(checkId);
            // Duplicates are found with PrefixHelper.IsPrefixValuesSame rather than plain
            // equality, and this also applies to italic and sub/superscript keys. The failure
            // message names the prefix whatever the option type.
            var choicesHasKey = existingChoices.Any(x => PrefixHelper.IsPrefixValuesSame(x.Key, textToFind));
            if (choicesHasKey)
                return new Failure($"{Resources.Editor.StyleSheetEditorPresenter_StyleSheetAlreadyContainsConsistentPrefix} {textToFind}", FailureType.Error);

            var command = _service.NewCreateStyleCustomOptionCommand(_styleId, checkId, textToFind, preferenceTypeKey, string.Empty, string.Empty);
            return _service.ModifyStyle(command);
        }
        
        public Either<Failure, StyleCustomOption> ModifyPrefix(CheckId checkId, string uniqueId, CheckPreferenceTypeKey preference, string comments, string notes)
        {
            return EditCustomOption(checkId, uniqueId, preference, comments, notes);
        }
        
        public Either<Failure, StyleCustomOption> ModifyItalic(CheckId checkId, string uniqueId, CheckPreferenceTypeKey preference, string comments, string notes)
        {
            return EditCustomOption(checkId, uniqueId, preference, comments, notes);
        }
        
        public Either<Failure, StyleCustomOption> ModifySubSuperscriptOption(CheckId checkId, string uniqueId, CheckPreferenceTypeKey preference, string comments, string notes)
        {
            return EditCustomOption(checkId, uniqueId, preference, comments, notes);
        }

        private Either<Failure, StyleCustomOption> EditCustomOption(CheckId checkId, string uniqueId, CheckPreferenceTypeKey preference, 
            string comments, string notes)
        {
            // A missing uniqueId yields null, and reading its Key on the next line would throw.
            var styleCustomOption = GetCustomOptions(checkId)
                .Find(x => x.UniqueId == uniqueId).Match(x => x, () => null);

            var command = _service.NewUpdateStyleCustomOptionCommand(_styleId, checkId, styleCustomOption.Key, preference, comments, notes, uniqueId);

            Either<Failure, StyleCustomOption> styleFailureOrCustomOption = default(Either<Failure, StyleCustomOption>);
            _service.ModifyStyle(command)
                .Match(
                    (x) =>
                    {
                        styleFailureOrCustomOption = x.Rules.Find(checkId).Match(
                            r => r.CustomOptions.First(m => m.UniqueId == uniqueId),
                            () => null);
                    },
                    (f) => { styleFailureOrCustomOption = f; });
            
            return styleFailureOrCustomOption;
        }

        /// <summary>
        /// Saves a fine tuning value for a check after validating it.
        /// </summary>
        /// <param name="uniqueId"></param>
        /// <param name="key"></param>
        /// <param name="checkId"></param>
        /// <param name="preference"></param>
        /// <returns></returns>
        public Either<Failure, StyleFineTuning> SaveFineTuning(
            CheckId checkId,
            string uniqueId,
            string key,
            string preference,
            string comments, string notes)
        {
            // The key lookup ignores case, but the update is sent with the key and uniqueId
            // exactly as the caller passed them.
            var aspectExists = GetStyleFineTunings(checkId)
                .Any(x => x.Key.ToLower() == key.ToLower());
            if (aspectExists)
            {
                var validationMessage = ValidateFineTuning(checkId, key, preference);
                // A null result from ValidateFineTuning means the value passed.
                if (validationMessage == null)
                {
                    var command = _service.NewUpdateStyleFineTuningCommand(_styleId, checkId, key, preference, comments, notes, uniqueId);
                    Either<Failure, StyleFineTuning> fineTuningOrFailure = default(Either<Failure, StyleFineTuning>);
                    _service.ModifyStyle(command).Match((success) =>
                    {
                        fineTuningOrFailure = success.Rules.Find(checkId).Match(r => r.FineTuning.First(x => x.UniqueId == uniqueId),
                            () => null);
                    }, 
                    (failure) => { fineTuningOrFailure = failure; });

                    return fineTuningOrFailure;
                }
                return validationMessage;
            }
            return new Failure($"The fine tuning {key} could not be found.");
        }
        
        private Failure ValidateFineTuning(CheckId checkId, string key, string setting)
        {
            var check = CheckTypes.GetById(checkId);
            Failure failure = null;
            try
            {
                // Keys are matched against resource strings exactly, so a key with different case
                // passes without checks, even though SaveFineTuning finds it ignoring case.
                if (check == CheckTypes.StylePoints)
                {
                    if (key == Resources.Editor.StyleSheetEditorPresenter_MaxSimilarWords)
                    {
                        // Convert.ToInt32 throws on text that is not a number, and the outer catch
                        // turns that into a Failure built from the exception. The valid range is 2
                        // to 20 inclusive.
                        var value = Convert.ToInt32(setting);
                        if (value < 2 || value > 20)
                        {
                            failure = new Failure(Resources.Editor.StyleSheetEditorPresenter_MaxSimilarWordsCannotBeOutRange, FailureType.Error);
                        }
                    }
                    else if (key == Resources.Editor.StyleSheetEditorPresenter_SentenceLengthRange)
                    {
                        // The range is split at the first hyphen, e.g. "12-35" gives "12" and
                        // "35". A leading hyphen leaves an empty first part, which fails to
                        // convert.
                        var n = setting.IndexOf("-");
                        if (n == -1)
                        {
                            failure = new Failure(Resources.Editor.StyleSheetEditorPresenter_SentenceLengthRangeMustBeTwoNumbersSeparatedHyphenExample,FailureType.Error);                            
                        }
                        else
                        {
                            try
                            {
                                var val1 = setting.Substring(0, n).Trim();
                                var val2 = setting.Substring(n + 1, setting.Length - n - 1).Trim();
                                // Each side is limited to four characters after trimming; the
                                // conversions below still run, and if one throws the catch
                                // replaces the failure with the same message.
                                if (val1.Length > 4 || val2.Length > 4)
                                {
                                    failure = new Failure(Resources.Editor.StyleSheetEditorPresenter_SentenceLengthRangeMustBeTwoNumbersSeparatedHyphenExample,FailureType.Error);
                                }
                                Convert.ToInt32(val1);
                                Convert.ToInt32(val2);
                            }
                            catch
                            {
                                failure = new Failure(Resources.Editor.StyleSheetEditorPresenter_SentenceLengthRangeMustBeTwoNumbersSeparatedHyphenExample,FailureType.Error);
                            }
                        }
                    }
                    else if (key == Resources.Editor.StyleSheetEditorPresenter_SentenceMaxNumbersPermitted)
                    {
                        var value = Convert.ToInt32(setting);
                        // Only the values 4 and 5 are accepted.
                        if (value < 4 || value > 5)
                        {
                            failure = new Failure(Resources.Editor.StyleSheetEditorPresenter_MaxSenMaxNumberCannotRange45,FailureType.Error);
                        }
                    }
                }
                else if (check == CheckTypes.OxfordComma)
                {
                    if (key == Resources.Editor.StyleSheetEditorPresenter_OxfordCommaAfterValue)
                    {
                        var value = Convert.ToInt32(setting);
                        // The accepted range is 1 to 30 inclusive.
                        if (value < 1 || value > 30)
                        {
                            failure =  new Failure(Resources.Editor.StyleSheetEditorPresenter_OxfordCommaAfterCannotHaveValue,FailureType.Error);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                failure = new Failure(e);
            }

            return failure;
        }
        

        /// <summary>
        /// Fetch a collection of style items
        /// </summary>
        /// <param name="checkId"></param>
        /// <returns></returns>
        public IEnumerable<StyleItem> FetchStyleItems(CheckId checkId = null)
        {
            // A missing style becomes null, and reading Rules then throws.
            var styleDefinition = _service.GetStyle(_styleId).Match(s => s,
                () => null);

            // If no check provided then return all style items
            return checkId == null ? StyleConverter.ToStyleItems(styleDefinition.Rules)
                : StyleConverter.ToStyleItems(styleDefinition.Rules, checkId);
        }

        public StyleChecksum GetStyleChecksum()
        {
            var styleDefinition = _service.GetStyle(_styleId);
            return styleDefinition.Match(x => x.Checksum, () => null);
        }

        /// <summary>
        /// Verify that the sefinition properly matches
        /// </summary>
        /// <param name="checkId"></param>
        /// <param name="definition"></param>
        /// <returns>If the definition properly matches then return a Unit
        /// If it contains an error then return a Failure</returns>
        private Either<Failure, Unit> ValidateCheckRules(CheckId checkId, string definition)
        {
            // Warning-word and editorial-comment checks must have no replace text, wildcards
            // accept any, and every other check needs replace text.
            if (checkId == CheckTypes.WarningWords.Id || checkId == CheckTypes.EditorialComments.Id)
            {
                if (!string.IsNullOrWhiteSpace(definition))
                    return new Failure(Resources.Editor.StyleSheetEditorPresenter_CheckRulesAreMisMatched, FailureType.Error);
            }
            else if (checkId == CheckTypes.Wildcards.Id)
            {
                return Unit.Default;
            }
            else
            {
                if (string.IsNullOrWhiteSpace(definition))
                    return new Failure(Resources.Editor.StyleSheetEditorPresenter_CheckRulesAreMisMatched, FailureType.Error);
            }
            return Unit.Default;

        }

        /// <summary>
        /// Verifies that a Find item is given only for checks that expect one
        /// </summary>
        /// <param name="checkId"></param>
        /// <param name="textToFind"></param>
        /// <returns>If the Find item suits the check then return a Unit
        /// If it does not then return a Failure</returns>
        private Either<Failure, Unit> CheckRuleSheetContainsFindItem(CheckId checkId, string textToFind)
        {
            // Capitalisation-of-phrases and confused-words checks must have no find text; all
            // other checks need it.
            if (checkId == CheckTypes.CapOfPhrases.Id || checkId == CheckTypes.ConfusedWords.Id)
            {
                if (!string.IsNullOrWhiteSpace(textToFind))
                    return new Failure(Resources.Editor.StyleSheetEditorPresenter_CheckRulesAreMisMatched2, FailureType.Error);
            }
            else
            {
                if (string.IsNullOrWhiteSpace(textToFind))
                    return new Failure(Resources.Editor.StyleSheetEditorPresenter_SearchTermCannotBeBlank, FailureType.Error);
            }
            return Unit.Default;
        }
        
        private Lst<StyleCustomOption> GetCustomOptions(CheckId checkId)
        {
            var style = StyleSheet();

            // A check with no rules gives an empty list, so the callers see "nothing exists"
            // rather than an error.
            var options = style.Rules.Find(checkId).Match(rules => rules.CustomOptions, () => Lst<StyleCustomOption>.Empty);
            return options;
        }

        private Lst<StyleChoice> GetStyleChoices(CheckId checkId)
        {
            var style = StyleSheet();
            
            var options = style.Rules.Find(checkId).Match(rules => rules.Choices, () => Lst<StyleChoice>.Empty);
            return options;
        }

        private Lst<StyleOption> GetStyleOptions(CheckId checkId)
        {
            var style = StyleSheet();

            var options = style.Rules.Find(checkId).Match(x => x.Options, ()=> Lst<StyleOption>.Empty); 
            return options;
        }

        private Lst<StyleFineTuning> GetStyleFineTunings(CheckId checkId)
        {
            var style = StyleSheet();

            var options = style.Rules.Find(checkId).Match(rules => rules.FineTuning, () => Lst<StyleFineTuning>.Empty);
            return options;
        }

        /// <summary>
        /// Each call reads the style again from the service, so every lookup sees the current saved
        /// state; a missing style gives null, and the Get helpers then throw on Rules.
        /// </summary>
        private StyleDefinition StyleSheet()
        {
            var styleDefinition = _service.GetStyle(_styleId);
            return styleDefinition.Match(s => s, () => null);
        }
    }
}
