/*
 * Extension helpers over IStyleService that look a style up and either read one setting from it or
 * wrap the lookup as an Either. Each setting getter calls GetStyle for the given id and, when no
 * style is found, returns a fixed default instead of failing, so a missing style reads the same as
 * one holding that default. The Either methods turn the missing case into a Failure whose message
 * joins the StyleDoesNotExist text with the id or checksum, so callers can chain further steps
 * with Bind. The class keeps no state, and each call makes its own lookup.
 */
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Styles.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using static LanguageExt.Prelude;
using static TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes;
using StyleChecksum = TorvoTor.PerfectIt.DataTypes.Styles.StyleChecksum;
using StyleDefinition = TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition;
using StyleId = TorvoTor.PerfectIt.DataTypes.Styles.StyleId;
using StyleRules = TorvoTor.PerfectIt.DataTypes.Styles.StyleRules;

namespace TorvoTor.PerfectIt.Core.Styles.Helpers
{
  public static class StyleServiceExtensions
  {
    /// <summary>
    /// A missing style yields 0, so it cannot be told apart from a style whose NextUid is 0.
    /// </summary>
    public static int GetNextUID(this IStyleService service, StyleId currentStyle)
    {
      return service.GetStyle(currentStyle).Map(s => s.NextUid).IfNone(0);
    }

    public static bool IsCurrentStyleReadOnly(this IStyleService service, StyleId currentStyle)
    {
      return service.GetStyle(currentStyle).Map(s => s.ReadOnly).IfNone(false);
    }

    public static bool IsCurrentStyleBuiltInStyle(this IStyleService service, StyleId currentStyle)
    {
      return service.GetStyle(currentStyle).Map(s => s.InternalStyle).IfNone(false);
    }

    public static bool GetCurrentStyleIgnoreReferences(this IStyleService service, StyleId currentStyle)
    {
      return service.GetStyle(currentStyle).Map(s => s.TxHandleTableRef).IfNone(false);
    }

    /// <summary>
    /// Unlike most getters here, a missing style gives true rather than false;
    /// GetCurrentStyleIgnoreQuotesOff does the same.
    /// </summary>
    public static bool GetCurrentStyleIgnoreSectionsWithDoNotCheckSpelling(this IStyleService service, StyleId currentStyle)
    {
      return service.GetStyle(currentStyle).Map(s => s.ContflagSpell).IfNone(true);
    }

    public static bool GetCurrentStyleIgnoreFootnotes(this IStyleService service, StyleId currentStyle)
    {
      return service.GetStyle(currentStyle).Map(s => s.IgnoreFootnotes).IfNone(false);
    }

    public static bool GetCurrentStyleIgnoreItalics(this IStyleService service, StyleId currentStyle)
    {
      return service.GetStyle(currentStyle).Map(s => s.IgnoreItalics).IfNone(false);
    }

    public static bool GetCurrentStyleIgnoreStraightDouble(this IStyleService service, StyleId currentStyle)
    {
      return service.GetStyle(currentStyle).Map(s => s.IgnoreStraightDouble).IfNone(false);
    }

    public static bool GetCurrentStyleIgnoreStraightSingle(this IStyleService service, StyleId currentStyle)
    {
      return service.GetStyle(currentStyle).Map(s => s.IgnoreStraightSingle).IfNone(false);
    }

    public static bool GetCurrentStyleIgnoreGuillemet(this IStyleService service, StyleId currentStyle)
    {
      return service.GetStyle(currentStyle).Map(s => s.IgnoreGuillemet).IfNone(false);
    }

    public static bool GetCurrentStyleIgnoreSmartDouble(this IStyleService service, StyleId currentStyle)
    {
      return service.GetStyle(currentStyle).Map(s => s.IgnoreSmartDouble).IfNone(false);
    }

    public static bool GetCurrentStyleIgnoreSmartSingle(this IStyleService service, StyleId currentStyle)
    {
      return service.GetStyle(currentStyle).Map(s => s.IgnoreSmartSingle).IfNone(false);
    }

    public static bool GetCurrentStyleIgnoreQuotesOff(this IStyleService service, StyleId currentStyle)
    {
      return service.GetStyle(currentStyle).Map(s => s.IgnoreQuotesOff).IfNone(true);
    }

    /// <summary>
    /// A missing style gives string.Empty rather than null, so callers can compare the result
    /// without a null check.
    /// </summary>
    public static string GetCurrentStyleStyleToIgnore(this IStyleService service, StyleId currentStyle)
    {
      return service.GetStyle(currentStyle).Map(s => s.StyleToIgnore).IfNone(string.Empty);
    }

    public static Either<Failure, StyleDefinition> GetStyleAsEither(this IStyleService styleService, StyleId styleId)
    {
      return styleService.GetStyle(styleId).Match(
        style => Right<Failure, StyleDefinition>(style),
        () => Left<Failure, StyleDefinition>(new Failure($"{StylesFailure.StyleDoesNotExist.Message} {styleId}"))
      );
    }

    /// <summary>
    /// Works like the StyleId overload but looks the style up by checksum, and puts the checksum's
    /// string form into the failure message.
    /// </summary>
    public static Either<Failure, StyleDefinition> GetStyleAsEither(this IStyleService styleService, StyleChecksum styleChecksum)
    {
      return styleService.GetStyle(styleChecksum).Match(
        info => Right<Failure, StyleDefinition>(info),
        () => Left<Failure, StyleDefinition>(new Failure($"{StylesFailure.StyleDoesNotExist.Message} {styleChecksum}"))
      );
    }

    /// <summary>
    /// Only a missing child produces a Left. The parent is looked up by child.ParentId and kept as
    /// an Option, so a child whose parent is not found still succeeds, with None as the parent.
    /// Binding to a Right here behaves like Map.
    /// </summary>
    public static Either<Failure, (StyleDefinition child, Option<StyleDefinition> parent)> GetChildAndParentStyles(
      this IStyleService styleService, StyleId styleId)
    {
      return GetStyleAsEither(styleService, styleId).Bind(
        child => Right<Failure, (StyleDefinition, Option<StyleDefinition>)>((child, styleService.GetStyle(child.ParentId))));
    }

    public static Either<Failure, StyleRules> GetStyleRulesForCheckAsEither(this IStyleService styleService,
      StyleId styleId, CheckId checkId)
    {
      // An unknown check id is replaced by CheckType.Empty before the rule lookup. When
      // GetStyleRulesForCheck returns None, the result is a Left built from the StyleDoesNotExist
      // message and the style id.
      return styleService.GetStyleRulesForCheck(styleId, GetById(checkId).IfNone(CheckType.Empty))
        .ToEither(new Failure($"{StylesFailure.StyleDoesNotExist.Message} {styleId}"));
    }
  }
}
