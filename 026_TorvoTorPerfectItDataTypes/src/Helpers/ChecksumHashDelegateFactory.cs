/*
 * Turns a runtime Type into a Func<object, int> that computes a checksum hash for boxed values of
 * that type. Create walks a fixed chain of type tests in source order. On the first match it
 * returns a lambda that casts its object argument to the matched type and calls that type's
 * GetChecksumHash. The type test runs once, when the delegate is built, so a caller holding the
 * delegate pays only a cast and a call per value. A Type with no branch is rejected at Create time
 * with an InvalidOperationException rather than when a value is hashed.
 */
using TorvoTor.PerfectIt.DataTypes.Application;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using TorvoTor.PerfectIt.DataTypes.DraftModel.Headers;
using TorvoTor.PerfectIt.DataTypes.DraftModel.Tables;
using TorvoTor.PerfectIt.DataTypes.Exceptions;
using TorvoTor.PerfectIt.DataTypes.FeaturePacks;
using TorvoTor.PerfectIt.DataTypes.Reports;
using TorvoTor.PerfectIt.DataTypes.Sections;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using TorvoTor.PerfectIt.DataTypes.Tasks;
using System;

namespace TorvoTor.PerfectIt.DataTypes.Helpers
{
    /// <summary>
    /// Static and stateless: each call to Create builds a new lambda and nothing is cached between
    /// calls, so a returned delegate can be stored and reused for any number of values of its type.
    /// </summary>
    public static class ChecksumHashDelegateFactory 
    {
        /// <summary>
        /// Dispatch is by the Type argument, not by the object later passed to the delegate. The
        /// delegate relies on the caller to pass values that can be cast to the Type given here;
        /// any other value makes the cast inside the lambda throw InvalidCastException when the
        /// delegate is invoked, not when it is created.
        /// </summary>
        public static Func<object, int> Create(Type type)
        {
            // Most branches compare with ==, which matches only that exact Type. A subclass of a
            // listed class therefore falls through to later tests and, if none of them accepts it,
            // reaches the exception at the end.
            if (type == typeof(StyleDefinition))
            {
                // Each lambda captures nothing and only casts and forwards, so the hash comes
                // entirely from the type's own GetChecksumHash. Example:
                // Create(typeof(StyleDefinition)) returns d, and d(definition) gives the same int
                // as definition.GetChecksumHash().
                return a => ((StyleDefinition)a).GetChecksumHash();
            }
            else if (type == typeof(StyleId))
            {
                // For a Type near the end of the chain, such as AppName, Create evaluates every
                // earlier test before it matches. Calling Create once per Type and reusing the
                // delegate avoids repeating that walk for each value.
                return a => ((StyleId)a).GetChecksumHash();
            }
            else if (type == typeof(StyleChecksum))
            {
                return a => ((StyleChecksum)a).GetChecksumHash();
            }
            else if (type == typeof(StyleDescription))
            {
                return a => ((StyleDescription)a).GetChecksumHash();
            }
            else if (type == typeof(CheckId))
            {
                return a => ((CheckId)a).GetChecksumHash();
            }
            else if (type == typeof(StyleRules))
            {
                return a => ((StyleRules)a).GetChecksumHash();
            }
            else if (type == typeof(StyleChoiceGroup))
            {
                return a => ((StyleChoiceGroup)a).GetChecksumHash();
            }
            else if (type == typeof(StyleChoiceGroupDescription))
            {
                return a => ((StyleChoiceGroupDescription)a).GetChecksumHash();
            }
            else if (type == typeof(StyleChoiceGroupName))
            {
                return a => ((StyleChoiceGroupName)a).GetChecksumHash();
            }
            else if (type == typeof(StyleChoice))
            {
                return a => ((StyleChoice)a).GetChecksumHash();
            }
            else if (type == typeof(StyleUniqueId))
            {
                return a => ((StyleUniqueId)a).GetChecksumHash();
            }
            else if (type == typeof(SearchTerm))
            {
                return a => ((SearchTerm)a).GetChecksumHash();
            }
            else if (type == typeof(ReplaceTerm))
            {
                return a => ((ReplaceTerm)a).GetChecksumHash();
            }
            else if (type == typeof(ExceptTerm))
            {
                return a => ((ExceptTerm)a).GetChecksumHash();
            }
            else if (type == typeof(ExceptTerms))
            {
                return a => ((ExceptTerms)a).GetChecksumHash();
            }
            else if (type == typeof(StyleInstructions))
            {
                return a => ((StyleInstructions)a).GetChecksumHash();
            }
            else if (type == typeof(StyleAnnotations))
            {
                return a => ((StyleAnnotations)a).GetChecksumHash();
            }
            else if (type == typeof(DetailedExplanation))
            {
                return a => ((DetailedExplanation)a).GetChecksumHash();
            }
            else if (type == typeof(StyleOption))
            {
                return a => ((StyleOption)a).GetChecksumHash();
            }
            else if (type == typeof(CheckOptionTypeKey))
            {
                return a => ((CheckOptionTypeKey)a).GetChecksumHash();
            }
            else if (type == typeof(CheckPreferenceTypeKey))
            {
                return a => ((CheckPreferenceTypeKey)a).GetChecksumHash();
            }
            else if (type == typeof(StyleCustomOption))
            {
                return a => ((StyleCustomOption)a).GetChecksumHash();
            }
            else if (type == typeof(StyleCustomOptionKey))
            {
                return a => ((StyleCustomOptionKey)a).GetChecksumHash();
            }
            else if (type == typeof(StyleFineTuning))
            {
                return a => ((StyleFineTuning)a).GetChecksumHash();
            }
            else if (type == typeof(StyleFineTuningKey))
            {
                return a => ((StyleFineTuningKey)a).GetChecksumHash();
            }
            else if (type == typeof(StyleFineTuningValue))
            {
                return a => ((StyleFineTuningValue)a).GetChecksumHash();
            }
            else if (type == typeof(StyleGlobalSetting))
            {
                return a => ((StyleGlobalSetting)a).GetChecksumHash();
            }
            else if (type == typeof(StyleGlobalSettingValue))
            {
                return a => ((StyleGlobalSettingValue)a).GetChecksumHash();
            }
            else if (type == typeof(StyleCustomCheck))
            {
                return a => ((StyleCustomCheck)a).GetChecksumHash();
            }
            else if (type == typeof(CheckName))
            {
                return a => ((CheckName)a).GetChecksumHash();
            }
            else if (type == typeof(CustomCheckDescription))
            {
                return a => ((CustomCheckDescription)a).GetChecksumHash();
            }
            else if (type == typeof(BrandingImage))
            {
                // Supporting a new type needs an equality test and a lambda that casts to it,
                // placed before the final else. Putting it ahead of the IsOfType tests further
                // down keeps it from depending on which Types those tests accept.
                return a => ((BrandingImage)a).GetChecksumHash();
            }
            else if (type == typeof(PoweredByImage))
            {
                return a => ((PoweredByImage)a).GetChecksumHash();
            }
            else if (type == typeof(StyleCache))
            {
                return a => ((StyleCache)a).GetChecksumHash();
            }
            else if (type == typeof(StylePatch))
            {
                return a => ((StylePatch)a).GetChecksumHash();
            }
            else if (type == typeof(StylePatchChecksum))
            {
                return a => ((StylePatchChecksum)a).GetChecksumHash();
            }
            else if (type == typeof(CheckDisplayName))
            {
                return a => ((CheckDisplayName)a).GetChecksumHash();
            }
            else if (type == typeof(CheckCategory))
            {
                return a => ((CheckCategory)a).GetChecksumHash();
            }
            else if (type == typeof(CheckDescription))
            {
                return a => ((CheckDescription)a).GetChecksumHash();
            }
            else if (type == typeof(CheckOptionType))
            {
                return a => ((CheckOptionType)a).GetChecksumHash();
            }
            else if (type == typeof(CheckPreferenceType))
            {
                return a => ((CheckPreferenceType)a).GetChecksumHash();
            }
            else if (type == typeof(CheckRunType))
            {
                return a => ((CheckRunType)a).GetChecksumHash();
            }
            else if (type == typeof(CheckType))
            {
                return a => ((CheckType)a).GetChecksumHash();
            }
            else if (type == typeof(LegacyExpectedType))
            {
                return a => ((LegacyExpectedType)a).GetChecksumHash();
            }
            else if (type == typeof(TextChunkText))
            {
                return a => ((TextChunkText)a).GetChecksumHash();
            }
            else if (type == typeof(ContainsHyperlinks))
            {
                return a => ((ContainsHyperlinks)a).GetChecksumHash();
            }
            else if (type == typeof(PerfectItHeaderLevel))
            {
                return a => ((PerfectItHeaderLevel)a).GetChecksumHash();
            }
            else if (type == typeof(WordHeaderLevel))
            {
                return a => ((WordHeaderLevel)a).GetChecksumHash();
            }
            else if (type == typeof(ReportDescription))
            {
                return a => ((ReportDescription)a).GetChecksumHash();
            }
            else if (type == typeof(PunctuationCode))
            {
                return a => ((PunctuationCode)a).GetChecksumHash();
            }
            else if (type == typeof(IndentLevel))
            {
                return a => ((IndentLevel)a).GetChecksumHash();
            }
            else if (type == typeof(ReportDisplayName))
            {
                return a => ((ReportDisplayName)a).GetChecksumHash();
            }
            else if (type == typeof(ReportId))
            {
                return a => ((ReportId)a).GetChecksumHash();
            }
            else if (type == typeof(ReportName))
            {
                return a => ((ReportName)a).GetChecksumHash();
            }
            else if (type == typeof(ReportType))
            {
                return a => ((ReportType)a).GetChecksumHash();
            }
            else if (type == typeof(BookmarkKey))
            {
                return a => ((BookmarkKey)a).GetChecksumHash();
            }
            else if (type == typeof(FieldKey))
            {
                return a => ((FieldKey)a).GetChecksumHash();
            }
            else if (type == typeof(HeaderKey))
            {
                return a => ((HeaderKey)a).GetChecksumHash();
            }
            else if (type == typeof(AbstractKey))
            {
                return a => ((AbstractKey)a).GetChecksumHash();
            }
            else if (type == typeof(TableKey))
            {
                return a => ((TableKey)a).GetChecksumHash();
            }
            else if (type == typeof(FigureTitleKey))
            {
                return a => ((FigureTitleKey)a).GetChecksumHash();
            }
            else if (type == typeof(ParagraphKey))
            {
                return a => ((ParagraphKey)a).GetChecksumHash();
            }
            else if (type == typeof(QuoteKey))
            {
                return a => ((QuoteKey)a).GetChecksumHash();
            }
            else if (type == typeof(ReferenceKey))
            {
                return a => ((ReferenceKey)a).GetChecksumHash();
            }
            else if (type == typeof(SectionKey))
            {
                return a => ((SectionKey)a).GetChecksumHash();
            }
            else if (type == typeof(AbstractKey))
            {
                return a => ((AbstractKey)a).GetChecksumHash();
            }
            else if (type == typeof(TextPosition))
            {
                return a => ((TextPosition)a).GetChecksumHash();
            }
            else if (type == typeof(SectionsData))
            {
                return a => ((SectionsData)a).GetChecksumHash();
            }
            else if (type == typeof(TextBounds))
            {
                return a => ((TextBounds)a).GetChecksumHash();
            }
            else if (type.IsOfType<TextBlockType>())
            {
                // From here some branches use the IsOfType extension instead of ==, so the Types
                // they accept follow that helper's rule rather than exact equality. Because the
                // first matching branch wins, an exact test below such a branch, like TextStyle,
                // is reached only when every IsOfType test above it fails.
                return a => ((TextBlockType)a).GetChecksumHash();
            }
            else if (type.IsOfType<TableCellType>())
            {
                // The cast targets TableCellType itself, not the concrete Type passed to Create,
                // so one lambda serves every Type this branch accepts.
                return a => ((TableCellType)a).GetChecksumHash();
            }
            else if (type == typeof(TextStyle))
            {
                return a => ((TextStyle)a).GetChecksumHash();
            }
            else if (type.IsOfType<HeaderType>())
            {
                // HeaderType is tested before HeaderLevel, so a Type that passes both IsOfType
                // tests gets the HeaderType delegate. Swapping these two branches would change
                // which GetChecksumHash runs for such a Type.
                return a => ((HeaderType)a).GetChecksumHash();
            }
            else if (type.IsOfType<HeaderLevel>())
            {
                return a => ((HeaderLevel)a).GetChecksumHash();
            }
            else if (type.IsOfType<StyleCommand>())
            {
                // StyleCommand is tested before StyleEvent for the same first-match reason. A Type
                // accepted by both gets the StyleCommand lambda.
                return a => ((StyleCommand)a).GetChecksumHash();
            }
            else if (type.IsOfType<StyleEvent>())
            {
                return a => ((StyleEvent)a).GetChecksumHash();
            }
            else if (type == typeof(TaskType))
            {
                return a => ((TaskType)a).GetChecksumHash();
            }
            else if (type == typeof(TaskDescription))
            {
                return a => ((TaskDescription)a).GetChecksumHash();
            }
            else if (type == typeof(TaskDisplayName))
            {
                return a => ((TaskDisplayName)a).GetChecksumHash();
            }
            else if (type == typeof(TaskId))
            {
                return a => ((TaskId)a).GetChecksumHash();
            }
            else if (type == typeof(TaskName))
            {
                return a => ((TaskName)a).GetChecksumHash();
            }
            else if (type == typeof(FeaturePackId))
            {
                return a => ((FeaturePackId)a).GetChecksumHash();
            }
            else if (type == typeof(FeaturePackName))
            {
                return a => ((FeaturePackName)a).GetChecksumHash();
            }
            else if (type == typeof(FeaturePackDescription))
            {
                return a => ((FeaturePackDescription)a).GetChecksumHash();
            }
            else if (type == typeof(FeatureLocks))
            {
                return a => ((FeatureLocks)a).GetChecksumHash();
            }
            else if (type == typeof(FeaturePack))
            {
                return a => ((FeaturePack)a).GetChecksumHash();
            }
            else if (type == typeof(Features))
            {
                return a => ((Features)a).GetChecksumHash();
            }
            else if (type == typeof(App))
            {
                return a => ((App)a).GetChecksumHash();
            }
            else if (type == typeof(AppId))
            {
                return a => ((AppId)a).GetChecksumHash();
            }
            else if (type == typeof(AppName))
            {
                // AppName is the last test. A Type that gets past it matched none of the branches
                // above and falls into the exception below.
                return a => ((AppName)a).GetChecksumHash();
            }
            else
            {
                // Failing here surfaces an unsupported Type as soon as a delegate is requested,
                // before any value is hashed. The message carries only type.Name, so two
                // unsupported types with the same simple name in different namespaces produce the
                // same text.
                throw new InvalidOperationException("Unable to create checksum support for checks of type: " + type.Name + ". Every new DataType must have an embedded CheckHash method created for it. The name of this method must be embedded in the DataType support file.");
            }
        }

        /// <summary>
        /// Generic extension on object that converts through System.Convert.ChangeType and then
        /// casts the result to T. Example: 5.Convert&lt;long&gt;() gives 5L, because ChangeType
        /// turns the boxed int into a boxed long before the cast.
        /// </summary>
        private static T Convert<T>(this object a)
        {
            // ChangeType is needed because a direct (T)a unbox succeeds only for the exact boxed
            // type: (long)(object)5 throws InvalidCastException, while ChangeType first produces a
            // boxed long. A value that is neither IConvertible nor already a T makes ChangeType
            // throw InvalidCastException. A null a yields null for a reference T and throws for a
            // value-type T.
            return (T)System.Convert.ChangeType(a, typeof(T));
        }
    }
}
