/*
 * Gives each listed type an extension method so its static GetChecksumHash can be called directly
 * on a value, and holds reflection helpers that compute a checksum for any union case. Every
 * extension forwards its argument unchanged to the matching type's own static method, so all
 * hashing logic lives in those types and in ChecksumHashHelper. The case checksum starts from the
 * runtime case's type name and continues with each public instance field. Each field value is
 * paired with a hash function looked up through ChecksumHashHelper.HashCalculator for that field's
 * declared type.
 */
using System;
using System.Linq;
using System.Reflection;
using TorvoTor.PerfectIt.DataTypes.Application;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using TorvoTor.PerfectIt.DataTypes.DraftModel.Headers;
using TorvoTor.PerfectIt.DataTypes.FeaturePacks;
using TorvoTor.PerfectIt.DataTypes.Reports;
using TorvoTor.PerfectIt.DataTypes.Sections;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Tasks;

namespace TorvoTor.PerfectIt.DataTypes.Helpers
{
  /// <summary>
  /// The part the ChecksumHash attribute stands for: each marked type's static GetChecksumHash
  /// callable on a value, and the checksum of a union case.
  /// </summary>
  public static partial class DiscriminatedUnionExtensions
  {
    /// <summary>
    /// Each line in this block follows the same pattern: a this-parameter of one type forwarding to
    /// that type's static GetChecksumHash. A new type therefore needs a new line here before
    /// callers can use the extension syntax on it, and a null receiver reaches the static method as
    /// null.
    /// </summary>
    public static int GetChecksumHash(this AbstractKey value) => AbstractKey.GetChecksumHash(value);
    public static int GetChecksumHash(this App value) => App.GetChecksumHash(value);
    public static int GetChecksumHash(this AppId value) => AppId.GetChecksumHash(value);
    public static int GetChecksumHash(this AppName value) => AppName.GetChecksumHash(value);
    public static int GetChecksumHash(this BookmarkKey value) => BookmarkKey.GetChecksumHash(value);
    public static int GetChecksumHash(this BrandingImage value) => BrandingImage.GetChecksumHash(value);
    public static int GetChecksumHash(this CheckCategory value) => CheckCategory.GetChecksumHash(value);
    public static int GetChecksumHash(this CheckDescription value) => CheckDescription.GetChecksumHash(value);
    public static int GetChecksumHash(this CheckDisplayName value) => CheckDisplayName.GetChecksumHash(value);
    public static int GetChecksumHash(this CheckId value) => CheckId.GetChecksumHash(value);
    public static int GetChecksumHash(this CheckName value) => CheckName.GetChecksumHash(value);
    public static int GetChecksumHash(this CheckOptionType value) => CheckOptionType.GetChecksumHash(value);
    public static int GetChecksumHash(this CheckOptionTypeKey value) => CheckOptionTypeKey.GetChecksumHash(value);
    public static int GetChecksumHash(this CheckPreferenceType value) => CheckPreferenceType.GetChecksumHash(value);
    public static int GetChecksumHash(this CheckPreferenceTypeKey value) => CheckPreferenceTypeKey.GetChecksumHash(value);
    public static int GetChecksumHash(this CheckRunType value) => CheckRunType.GetChecksumHash(value);
    public static int GetChecksumHash(this CheckType value) => CheckType.GetChecksumHash(value);
    public static int GetChecksumHash(this ContainsHyperlinks value) => ContainsHyperlinks.GetChecksumHash(value);
    public static int GetChecksumHash(this CustomCheckDescription value) => CustomCheckDescription.GetChecksumHash(value);
    public static int GetChecksumHash(this DetailedExplanation value) => DetailedExplanation.GetChecksumHash(value);
    public static int GetChecksumHash(this ExceptTerm value) => ExceptTerm.GetChecksumHash(value);
    public static int GetChecksumHash(this ExceptTerms value) => ExceptTerms.GetChecksumHash(value);
    public static int GetChecksumHash(this FeatureLocks value) => FeatureLocks.GetChecksumHash(value);
    public static int GetChecksumHash(this FeaturePack value) => FeaturePack.GetChecksumHash(value);
    public static int GetChecksumHash(this FeaturePackDescription value) => FeaturePackDescription.GetChecksumHash(value);
    public static int GetChecksumHash(this FeaturePackId value) => FeaturePackId.GetChecksumHash(value);
    public static int GetChecksumHash(this FeaturePackName value) => FeaturePackName.GetChecksumHash(value);
    public static int GetChecksumHash(this Features value) => Features.GetChecksumHash(value);
    public static int GetChecksumHash(this FieldKey value) => FieldKey.GetChecksumHash(value);
    public static int GetChecksumHash(this FigureTitleKey value) => FigureTitleKey.GetChecksumHash(value);
    public static int GetChecksumHash(this HeaderKey value) => HeaderKey.GetChecksumHash(value);
    public static int GetChecksumHash(this IndentLevel value) => IndentLevel.GetChecksumHash(value);
    public static int GetChecksumHash(this LegacyExpectedType value) => LegacyExpectedType.GetChecksumHash(value);
    public static int GetChecksumHash(this ParagraphKey value) => ParagraphKey.GetChecksumHash(value);
    public static int GetChecksumHash(this PerfectItHeaderLevel value) => PerfectItHeaderLevel.GetChecksumHash(value);
    public static int GetChecksumHash(this PoweredByImage value) => PoweredByImage.GetChecksumHash(value);
    public static int GetChecksumHash(this PunctuationCode value) => PunctuationCode.GetChecksumHash(value);
    public static int GetChecksumHash(this QuoteKey value) => QuoteKey.GetChecksumHash(value);
    public static int GetChecksumHash(this ReferenceKey value) => ReferenceKey.GetChecksumHash(value);
    public static int GetChecksumHash(this ReplaceTerm value) => ReplaceTerm.GetChecksumHash(value);
    public static int GetChecksumHash(this ReportDescription value) => ReportDescription.GetChecksumHash(value);
    public static int GetChecksumHash(this ReportDisplayName value) => ReportDisplayName.GetChecksumHash(value);
    public static int GetChecksumHash(this ReportId value) => ReportId.GetChecksumHash(value);
    public static int GetChecksumHash(this ReportName value) => ReportName.GetChecksumHash(value);
    public static int GetChecksumHash(this ReportType value) => ReportType.GetChecksumHash(value);
    public static int GetChecksumHash(this SearchTerm value) => SearchTerm.GetChecksumHash(value);
    public static int GetChecksumHash(this SectionKey value) => SectionKey.GetChecksumHash(value);
    public static int GetChecksumHash(this SectionsData value) => SectionsData.GetChecksumHash(value);
    public static int GetChecksumHash(this StyleAnnotations value) => StyleAnnotations.GetChecksumHash(value);
    public static int GetChecksumHash(this StyleCache value) => StyleCache.GetChecksumHash(value);
    public static int GetChecksumHash(this StyleChecksum value) => StyleChecksum.GetChecksumHash(value);
    public static int GetChecksumHash(this StyleChoice value) => StyleChoice.GetChecksumHash(value);
    public static int GetChecksumHash(this StyleChoiceGroup value) => StyleChoiceGroup.GetChecksumHash(value);
    public static int GetChecksumHash(this StyleChoiceGroupDescription value) => StyleChoiceGroupDescription.GetChecksumHash(value);
    public static int GetChecksumHash(this StyleChoiceGroupName value) => StyleChoiceGroupName.GetChecksumHash(value);
    public static int GetChecksumHash(this StyleCustomCheck value) => StyleCustomCheck.GetChecksumHash(value);
    public static int GetChecksumHash(this StyleCustomOption value) => StyleCustomOption.GetChecksumHash(value);
    public static int GetChecksumHash(this StyleCustomOptionKey value) => StyleCustomOptionKey.GetChecksumHash(value);
    public static int GetChecksumHash(this StyleDefinition value) => StyleDefinition.GetChecksumHash(value);
    public static int GetChecksumHash(this StyleDescription value) => StyleDescription.GetChecksumHash(value);
    public static int GetChecksumHash(this StyleFineTuning value) => StyleFineTuning.GetChecksumHash(value);
    public static int GetChecksumHash(this StyleFineTuningKey value) => StyleFineTuningKey.GetChecksumHash(value);
    public static int GetChecksumHash(this StyleFineTuningValue value) => StyleFineTuningValue.GetChecksumHash(value);
    public static int GetChecksumHash(this StyleGlobalSetting value) => StyleGlobalSetting.GetChecksumHash(value);
    public static int GetChecksumHash(this StyleGlobalSettingValue value) => StyleGlobalSettingValue.GetChecksumHash(value);
    public static int GetChecksumHash(this StyleId value) => StyleId.GetChecksumHash(value);
    public static int GetChecksumHash(this StyleInstructions value) => StyleInstructions.GetChecksumHash(value);
    public static int GetChecksumHash(this StyleOption value) => StyleOption.GetChecksumHash(value);
    public static int GetChecksumHash(this StylePatch value) => StylePatch.GetChecksumHash(value);
    public static int GetChecksumHash(this StylePatchChecksum value) => StylePatchChecksum.GetChecksumHash(value);
    public static int GetChecksumHash(this StyleRules value) => StyleRules.GetChecksumHash(value);
    public static int GetChecksumHash(this StyleUniqueId value) => StyleUniqueId.GetChecksumHash(value);
    public static int GetChecksumHash(this TableKey value) => TableKey.GetChecksumHash(value);
    public static int GetChecksumHash(this TaskDescription value) => TaskDescription.GetChecksumHash(value);
    public static int GetChecksumHash(this TaskDisplayName value) => TaskDisplayName.GetChecksumHash(value);
    public static int GetChecksumHash(this TaskId value) => TaskId.GetChecksumHash(value);
    public static int GetChecksumHash(this TaskName value) => TaskName.GetChecksumHash(value);
    public static int GetChecksumHash(this TaskType value) => TaskType.GetChecksumHash(value);
    public static int GetChecksumHash(this TextBounds value) => TextBounds.GetChecksumHash(value);
    public static int GetChecksumHash(this TextChunkText value) => TextChunkText.GetChecksumHash(value);
    public static int GetChecksumHash(this TextPosition value) => TextPosition.GetChecksumHash(value);
    public static int GetChecksumHash(this WordHeaderLevel value) => WordHeaderLevel.GetChecksumHash(value);

    /// <summary>
    /// Hashes the case's type name, then each public field of the case in declaration order.
    /// </summary>
    private static int CalculateUnionChecksumHash(object union)
    {
      // GetType returns the concrete case class rather than the declared union type, so the name
      // hashed below identifies the case, and the fields found are those of that case.
      var type = union.GetType();
      // Only public instance fields are read, so properties and non-public fields never affect the
      // checksum. Each field contributes a pair of the hash function for its declared type and its
      // current value. A field declared as object therefore uses the object calculator, even when
      // it holds a string.
      var fields = type.GetFields(BindingFlags.Instance | BindingFlags.Public)
        .Select(a => (FieldHash(a.FieldType), a.GetValue(union)));
      // The case name is placed first as a string entry, so two cases whose fields hash alike
      // still give different checksums because their names differ. A case with no public fields
      // hashes by its name alone. The pairs are materialized into an array here, which is also the
      // point where the field reads happen.
      return ChecksumHashHelper.Calculate(new[] { (ChecksumHashHelper.HashCalculator<string>.Hash, (object)type.Name) }
        .Concat(fields)
        .ToArray());
    }

    /// <summary>
    /// Closes the generic HashCalculator over the given field type and reads its static Hash field
    /// with GetValue(null). For example, an int field gives HashCalculator&lt;int&gt;.Hash. The int
    /// in nameof only supplies the field's name string, and the cast requires that field to hold a
    /// Func&lt;object, int, int&gt;.
    /// </summary>
    private static Func<object, int, int> FieldHash(Type type) =>
      (Func<object, int, int>)typeof(ChecksumHashHelper.HashCalculator<>).MakeGenericType(type)
        .GetField(nameof(ChecksumHashHelper.HashCalculator<int>.Hash)).GetValue(null);
  }
}
