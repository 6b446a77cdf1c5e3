using System;

using LanguageExt;

using static LanguageExt.Prelude;

using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.Licensing.DataTypes;

namespace TorvoTor.PerfectIt.Styles.DataTypes.Extensions
{
  public static class StyleGlobalSettingExtensions
  {
    /// <summary>
    /// Check for the existence of a specific StyleGlobalSetting by the Key, typically from the PartnersConfiguration
    /// </summary>
    /// <param name="globalSettings">List of StyleGlobalSettings</param>
    /// <param name="settingId">The CheckOptionTypeKey</param>
    /// <returns>Returns a boolean if the List contains a Key matching the CheckOptionTypeKey, else returns false</returns>
    public static bool HasGlobalSetting(this Lst<StyleGlobalSetting> globalSettings, CheckOptionTypeKey settingId)
      => globalSettings
          .Find(x => x.Key == settingId)
          .Match(
            x => !x.IsNullEmptyOrNone(),
            () => false);

    /// <summary>
    /// Converts the value of `StyleGlobalSetting` pertaining to the provided setting from a string to a boolean. If not found, returns the default value.
    /// </summary>
    /// <param name="globalSettings">An array of styles and settings</param>
    /// <param name="settingId">The key of the setting to parse.</param>
    /// <param name="defaultValue">An override, defaulted to false, in case the setting is not found.</param>
    /// <returns>The default value if not found, or the parsed value of the setting if found.</returns>
    public static bool ConvertSettingToBoolean(this Lst<StyleGlobalSetting> globalSettings, CheckOptionTypeKey settingId, bool defaultValue = false)
      => globalSettings
          .Find(x => x.Key == settingId)
          .Match(x => x.ToBoolean(), () => defaultValue);

    /// <summary>
    /// Returns the setting value if found or else returns the supplied default.
    /// </summary>
    /// <param name="globalSettings">An array of styles and settings</param>
    /// <param name="settingId">The key of the setting to parse.</param>
    /// <param name="defaultValue">An override, defaulted to empty, in case the setting is not found.</param>
    /// <returns>The default value if not found, or the parsed value of the setting if found.</returns>
    public static string ConvertSettingToString(this Lst<StyleGlobalSetting> globalSettings, CheckOptionTypeKey settingId, string defaultValue = "")
    {
      // The key is copied into a local so the lambda captures it rather than the parameter.
      var key = settingId;
      var result = globalSettings
          .Find(x => x.Key == key)
          .Match(x => x.IsNullEmptyOrNone() ? string.Empty : x.Value.Value, () => string.Empty);

      // A stored value equal to the empty string, or one that is missing, null or "None", yields
      // the default; passing null as the default gives null.
      return result == string.Empty ? defaultValue : result;
    }

    /// <summary>
    /// Convert the provided StyleGlobalSetting string to a boolean
    /// </summary>
    /// <param name="setting">The StyleGlobalSetting to convert to boolean</param>
    /// <returns>Bool</returns>
    public static bool ToBoolean(this StyleGlobalSetting setting)
    {
      // Only the exact string "1" counts as true; "true", "yes" or " 1" all read as false.
      return setting.Value.Value == "1";
    }
    /// <summary>
    /// Treats the literal text "None" like an empty value, so such a setting counts as absent.
    /// </summary>
    public static bool IsNullEmptyOrNone(this StyleGlobalSetting setting)
        => setting == null || string.IsNullOrEmpty(setting.Value.Value) || setting.Value.Value == "None";

    public static bool GetIgnoreReferences(this Lst<StyleGlobalSetting> globalSettings) => globalSettings.ConvertSettingToBoolean(GlobalSettingsKeys.IgnoreReferences);
    public static bool GetIgnoreItalics(this Lst<StyleGlobalSetting> globalSettings) => globalSettings.ConvertSettingToBoolean(GlobalSettingsKeys.IgnoreItalics);
    /// <summary>
    /// Inverted: footnotes are ignored only when CheckFootnotes is stored as "1"; a missing setting
    /// means they are ignored.
    /// </summary>
    public static bool GetIgnoreFootnotes(this Lst<StyleGlobalSetting> globalSettings) => !globalSettings.ConvertSettingToBoolean(GlobalSettingsKeys.CheckFootnotes);
    /// <summary>
    /// Defaults to checking these sections, so a missing setting means they are not ignored; only a
    /// stored value other than "1" ignores them.
    /// </summary>
    public static bool GetIgnoreSectionsWithDoNotCheckSpelling(this Lst<StyleGlobalSetting> globalSettings) => !globalSettings.ConvertSettingToBoolean(GlobalSettingsKeys.CheckSectionsWithNoProofing, true);
    public static bool GetIgnoreStraightDouble(this Lst<StyleGlobalSetting> globalSettings) => globalSettings.ConvertSettingToBoolean(GlobalSettingsKeys.StraightDoubleQuotes);
    public static bool GetIgnoreStraightSingle(this Lst<StyleGlobalSetting> globalSettings) => globalSettings.ConvertSettingToBoolean(GlobalSettingsKeys.StraightSingleQuotes);
    public static bool GetIgnoreGuillemet(this Lst<StyleGlobalSetting> globalSettings) => globalSettings.ConvertSettingToBoolean(GlobalSettingsKeys.Guillemet);
    public static bool GetIgnoreSmartDouble(this Lst<StyleGlobalSetting> globalSettings) => globalSettings.ConvertSettingToBoolean(GlobalSettingsKeys.SmartDoubleQuotes);
    public static bool GetIgnoreSmartSingle(this Lst<StyleGlobalSetting> globalSettings) => globalSettings.ConvertSettingToBoolean(GlobalSettingsKeys.SmartSingleQuotes);
    /// <summary>
    /// True only when none of the five quote kinds is marked as ignored.
    /// </summary>
    public static bool GetIgnoreQuotesOff(this Lst<StyleGlobalSetting> globalSettings)
      => !globalSettings.GetIgnoreStraightDouble() &&
         !globalSettings.GetIgnoreStraightSingle() &&
         !globalSettings.GetIgnoreGuillemet() &&
         !globalSettings.GetIgnoreSmartDouble() &&
         !globalSettings.GetIgnoreSmartSingle();
    public static bool GetIgnoreTables(this Lst<StyleGlobalSetting> globalSettings) => globalSettings.ConvertSettingToBoolean(GlobalSettingsKeys.IgnoreTables);
    public static bool GetIgnoreTableBoxFigureTitles(this Lst<StyleGlobalSetting> globalSettings) => globalSettings.ConvertSettingToBoolean(GlobalSettingsKeys.IgnoreTableBoxFigureTitles);
    public static bool GetIgnoreAbstracts(this Lst<StyleGlobalSetting> globalSettings) => globalSettings.ConvertSettingToBoolean(GlobalSettingsKeys.IgnoreAbstracts);
    /// <summary>
    /// Passes null as the default, so callers get null rather than an empty string when no section
    /// is excluded.
    /// </summary>
    public static string GetStyleToIgnore(this Lst<StyleGlobalSetting> globalSettings) => globalSettings.ConvertSettingToString(GlobalSettingsKeys.SectionToExclude, null);
    /// <summary>
    /// Read-only when the setting holds the read-only preference of ReadOnlyStylePreferences (entry 1, as its writers
    /// store it); the editing preference (entry 0) or a missing setting means not read-only.
    /// </summary>
    public static bool GetReadOnly(this Lst<StyleGlobalSetting> globalSettings) => globalSettings.ConvertSettingToString(GlobalSettingsKeys.AllowStyleEditing) == CheckPreferenceTypes.ReadOnlyStylePreferences[1].Value.Value;
    /// <summary>
    /// Hidden when the setting holds the "on" preference of OnOffStylePreferences (entry 1, as ManageStylesService.DeleteStyle
    /// stores it); "off" or a missing setting means shown.
    /// </summary>
    public static bool GetHiddenStyle(this Lst<StyleGlobalSetting> globalSettings) => globalSettings.ConvertSettingToString(GlobalSettingsKeys.HiddenStyle) == CheckPreferenceTypes.OnOffStylePreferences[1].Value.Value;
    /// <summary>
    /// Looks up by the key registered for HiddenStyle in GlobalSettingsStyleOptions rather than by
    /// HiddenStyle itself.
    /// </summary>
    public static Option<StyleGlobalSetting> GetHiddenStyleSetting(this Lst<StyleGlobalSetting> globalSettings) =>
      globalSettings.Find(x => x.Key == CheckOptionTypes.GlobalSettingsStyleOptions[GlobalSettingsKeys.HiddenStyle.Value].Key)
        .Match<Option<StyleGlobalSetting>>(x => x, () => default);
    /// <summary>
    /// With no partner lock setting, the style counts as unlocked.
    /// </summary>
    public static bool IsUnlockedByPerfectIt(this Lst<StyleGlobalSetting> globalSettings, StyleLocks styleLock) =>
      (from partnerStyleLock in globalSettings.GetPartnerStyleSettingValueAsStyleLock()
      select partnerStyleLock.IsUnlockedByPerfectIt(styleLock)).IfNone(true);

    public static Option<string> GetPartnerStyleSettingValue(this Lst<StyleGlobalSetting> globalSettings)
    {
      var partnerStyleSetting = globalSettings.GetPartnerStyleSetting();
      // Yields the numeric value of the lock as text, so a legacy lock name comes back as its
      // number.
      return partnerStyleSetting.Bind(GetStyleLockAsString);
    }

    public static Option<StyleLocks> GetPartnerStyleSettingValueAsStyleLock(this Lst<StyleGlobalSetting> globalSettings)
    {
      var partnerStyleSetting = globalSettings.GetPartnerStyleSetting();
      // Any stored value, including empty or "None", is mapped through the legacy name conversion;
      // no emptiness check is made here.
      return partnerStyleSetting.Map(GetStyleLockFromString);
    }

    /// <summary>
    /// Finds the partner setting by the key registered for PartnerStyle in
    /// GlobalSettingsStyleOptions.
    /// </summary>
    public static Option<StyleGlobalSetting> GetPartnerStyleSetting(this Lst<StyleGlobalSetting> globalSettings) =>
      globalSettings.Find(x => x.Key == CheckOptionTypes.GlobalSettingsStyleOptions[GlobalSettingsKeys.PartnerStyle.Value].Key);
    public static Option<string> GetStyleLockAsString(this StyleGlobalSetting gs) => ((int)gs.GetStyleLockFromString()).ToString();
    public static StyleLocks GetStyleLockFromString(this StyleGlobalSetting setting) => TorvoTor.Licensing.DataTypes.StyleLocksExtensions.UpdateFromLegacyStyleLockName(setting.Value.Value);
    public static int GetStyleLockFromStringAsInt(this StyleGlobalSetting setting) => (int)setting.Value.Value.UpdateFromLegacyStyleLockName();
  }
}
