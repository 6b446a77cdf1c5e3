// Key-based string table of trace labels left by the obfuscator; its texts are not part of the
// source. No string is decoded: each member returns a placeholder made from its key.
public static class LogStrings
{
    /// <summary>
    /// Each member returns a fixed literal made of the prefix "LogStrings:" and the member's own
    /// name, so a trace line shows which key was read. Renaming a member without changing its
    /// literal puts the two out of step.
    /// </summary>
    public static string AcronymValidator_AddressOthers_3 => "LogStrings:AcronymValidator_AddressOthers_3";

    public static string AcronymValidator_AddressedInAugust_Onwards_Future => "LogStrings:AcronymValidator_AddressedInAugust_Onwards_Future";

    public static string AcronymValidator_AddressedInAugust_To_Future => "LogStrings:AcronymValidator_AddressedInAugust_To_Future";

    public static string AcronymValidator_AddressedInRomanNumeral_Others_2 => "LogStrings:AcronymValidator_AddressedInRomanNumeral_Others_2";

    public static string AcronymValidator_AddressedInRomanNumeral_Roman_Numeral_Text_4 => "LogStrings:AcronymValidator_AddressedInRomanNumeral_Roman_Numeral_Text_4";

    public static string AcronymValidator_CheckIfPartOfAReference_May_Not_Location => "LogStrings:AcronymValidator_CheckIfPartOfAReference_May_Not_Location";

    public static string AcronymValidator_CheckIfPartOfAReference_October_Text_1 => "LogStrings:AcronymValidator_CheckIfPartOfAReference_October_Text_1";

    public static string AcronymValidator_CheckIfPartOfAReference_Roman_Numeral_Text_3 => "LogStrings:AcronymValidator_CheckIfPartOfAReference_Roman_Numeral_Text_3";

    /// <summary>
    /// Keys ending in __0__ still return text with no {0} slot, so string.Format called with an
    /// argument returns the text unchanged and ignores that argument.
    /// </summary>
    public static string AcronymValidator_CheckIfPartOfAReference_this__0__ => "LogStrings:AcronymValidator_CheckIfPartOfAReference_this__0__";

    public static string AcronymValidator_CheckIfRomanNumeral_this__0__ => "LogStrings:AcronymValidator_CheckIfRomanNumeral_this__0__";

    public static string AcronymValidator_IsValidAcronym_this__0__ => "LogStrings:AcronymValidator_IsValidAcronym_this__0__";

    public static string AcronymVariantGenerator_GenerateAcronymVariations_this__0__ => "LogStrings:AcronymVariantGenerator_GenerateAcronymVariations_this__0__";

    public static string AcronymVariantGenerator_MatchAcros_Brackets => "LogStrings:AcronymVariantGenerator_MatchAcros_Brackets";

    /// <summary>
    /// The _2 suffix sets this key apart from the one above, and the two literals differ only by
    /// that suffix.
    /// </summary>
    public static string AcronymVariantGenerator_MatchAcros_Brackets_2 => "LogStrings:AcronymVariantGenerator_MatchAcros_Brackets_2";

    public static string ArrayAdjusterForFoundAcronyms_ReorderAndCompactResults_this__0__ => "LogStrings:ArrayAdjusterForFoundAcronyms_ReorderAndCompactResults_this__0__";

    /// <summary>
    /// Its key has no class or method part, unlike the members around it, but it keeps the same
    /// prefix-plus-name form.
    /// </summary>
    public static string Full_Stop => "LogStrings:Full_Stop";

    public static string GetSentencesToInvestigate_this__0__ => "LogStrings:GetSentencesToInvestigate_this__0__";

    /// <summary>
    /// The literal is the whole name after the prefix, however long, so a log search must use the
    /// full key.
    /// </summary>
    public static string SentenceToInvestigateHelper_FindMatchingPerfectItAcronymsFromUppercaseDefinition_at_symbol => "LogStrings:SentenceToInvestigateHelper_FindMatchingPerfectItAcronymsFromUppercaseDefinition_at_symbol";

    public static string SentenceToInvestigateHelper_IsValidAbbrevSentence_this__0__ => "LogStrings:SentenceToInvestigateHelper_IsValidAbbrevSentence_this__0__";

    /// <summary>
    /// Both the name and the literal end with an underscore, and the literal must keep it to stay
    /// equal to the member name.
    /// </summary>
    public static string Tracer_Label_Exception_ => "LogStrings:Tracer_Label_Exception_";
}
