/*
 * Checks a new fine-tuning value against per-check rules, then stores it in the style and returns
 * the stored entry. Update runs three steps in order: Validate, the service's UpdateFineTuning,
 * then Find. A Failure from any step skips the rest and is returned as is. Validate only restricts
 * four key/check pairs, and any other pair is accepted unchanged.
 */
using System;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Presenters
{
	/// <summary>
	/// Validates and updates fine-tuning values for the style sheet editor.
	/// </summary>
	public class FineTuningStyleSheetEditorPresenter
	{
		private readonly IStyleReaderWriterService _styleService;

		/// <summary>
		/// Names the style that is written, and is also carried inside the update command.
		/// </summary>
		private readonly StyleId _styleId;

		public FineTuningStyleSheetEditorPresenter(
			IStyleReaderWriterService styleService,
			StyleId styleId)
		{
			_styleService = styleService;
			_styleId = styleId;
		}

		public Either<Failure, StyleFineTuning>
			Update(
				CheckId checkId,
				StyleUniqueId uniqueId,
				StyleFineTuningKey key,
				StyleFineTuningValue preference,
				StyleInstructions comments,
				StyleAnnotations notes)
		{
			// The entry is always saved with the flag false and an empty detailed explanation. The
			// saved entry is then read back from the StyleRules the service returns, instead of
			// echoing the input.
			return Validate(checkId, key, preference)
				.Bind(_ => _styleService.UpdateFineTuning(
						_styleId,
						new UpdateStyleFineTuningCommand(
							_styleId,
							checkId,
							new StyleFineTuning(
								key,
								preference,
								comments,
								notes,
								false,
								DetailedExplanation.Empty,
								uniqueId))))
				.Bind(m => Find(m, key))
				.Bind(s => Right<Failure, StyleFineTuning>(s));
		}

		private Either<Failure, StyleFineTuning> Find(StyleRules m, StyleFineTuningKey s)
		{
			// A null result means no entry in the updated rules has this key.
			if (m.FineTuning.SingleOrDefault(d => d.Key == s) != null)
			{
				return Right<Failure, StyleFineTuning>(m.FineTuning.SingleOrDefault(d => d.Key == s));
			}

			return new Failure($"Could not change value associated with style {s}");
		}

		private Either<Failure, Unit> Validate(
			CheckId m,
			StyleFineTuningKey s,
			StyleFineTuningValue a)
		{
			// An unknown check id becomes CheckType.Empty, which matches no rule below, so the
			// value passes.
			var checkType = CheckTypes.GetById(m).IfNone(() => CheckType.Empty);

			try
			{
				if (checkType == CheckTypes.StylePoints &&
				    s.Value == FineTuningKeyTypes.EnsueWithinTheNextHowManySentences.Value)
				{
					// Non-numeric or out-of-Int32 text throws here and is handled by the outer
					// catch. Bounds are inclusive, so 2 and 20 pass and 21 fails.
					var noSentences = Convert.ToInt32(a.Value);
					if (noSentences >= 2 && noSentences <= 20)
					{
						return Unit.Default;
					}

					return new Failure("Must be between 2 and 20", FailureType.User);
				}

				if (checkType == CheckTypes.StylePoints &&
				    s.Value == FineTuningKeyTypes.IfSentenceLaterThanNWordsConsiderUsingRatherThanAnd.Value)
				{
					// The value must be two numbers split at the first '.'.
					var index = a.Value.IndexOf(".");
					if (index == -1)
					{
						return new Failure("Must contain a word limit and word limit", FailureType.User);
					}

					try
					{
						// For example, "3.10" gives "3" and "10". Both are at most four characters
						// and parse, so it passes. "12345.3" fails the length test.
						var firstValue = a.Value.Substring(0, index).Trim();
						var secondValue = a.Value.Substring(index + 1, a.Value.Length - index - 1).Trim();

						if (firstValue.Length > 4 || secondValue.Length > 4)
						{
							return new Failure("Must contain a word limit and word limit", FailureType.User);
						}

						// Results are discarded: these calls only check that both parts parse, and
						// the inner catch turns any error into a user failure.
						Convert.ToInt32(firstValue);
						Convert.ToInt32(secondValue);
						return Unit.Default;
					}
					catch
					{
						return new Failure("Must contain a word limit and word limit", FailureType.User);
					}
				}

				if (checkType == CheckTypes.StylePoints && s.Value ==
				    FineTuningKeyTypes.IfSentenceHasNWordsConsiderEnsueWithinTheNextSentence.Value)
				{
					// Only 4 or 5 are accepted.
					var noSentences = Convert.ToInt32(a.Value);
					if (noSentences >= 4 && noSentences <= 5)
					{
						return Unit.Default;
					}

					return new Failure("Must be between 4 and 5", FailureType.User);
				}

				if (checkType == CheckTypes.OxfordComma && s.Value == FineTuningKeyTypes.LimitNounListWords.Value)
				{
					// The list limit must be 1 to 30 inclusive.
					var length = Convert.ToInt32(a.Value);
					if (length >= 1 && length <= 30)
					{
						return Unit.Default;
					}

					return new Failure("Must be between 1 and 30", FailureType.User);
				}
			}
			catch (Exception e)
			{
				// Conversion errors are wrapped as the exception itself, not as a FailureType.User
				// failure.
				return new Failure(e);
			}

			return Unit.Default;
		}
	}
}
