/*
 * Provides a fixed set of keys for the options of the global checks, each made once, when the
 * class initialises, by passing a distinct integer to CheckOptionTypeKey.New. The numbers run from
 * 0 to 22 with no gaps or repeats, in the order the fields are declared. The trailing notes record
 * what kind of value each option holds.
 */
using System.Collections.Generic;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Checks.Configuration
{
	/// <summary>
	/// Class that stores the keys for all the settings in the global checks
	/// </summary>
	public static class GlobalSettingsKeys
	{
		#region Section Types

		/// <summary>
		/// These four keys, numbers 0 to 3, are each marked as holding a yes-or-no value.
		/// </summary>
		public static readonly CheckOptionTypeKey IgnoreReferences = CheckOptionTypeKey.New(0);	// bool
		public static readonly CheckOptionTypeKey IgnoreItalics = CheckOptionTypeKey.New(1);	// bool
		public static readonly CheckOptionTypeKey CheckFootnotes = CheckOptionTypeKey.New(2);	// bool
		public static readonly CheckOptionTypeKey CheckSectionsWithNoProofing = CheckOptionTypeKey.New(3);	// bool

		/// <summary>
		/// Keys 4 to 11 each name one kind of quote mark or bracket.
		/// </summary>
		public static readonly CheckOptionTypeKey StraightDoubleQuotes = CheckOptionTypeKey.New(4);	// bool
		public static readonly CheckOptionTypeKey StraightSingleQuotes = CheckOptionTypeKey.New(5);	// bool
		public static readonly CheckOptionTypeKey Guillemet = CheckOptionTypeKey.New(6);	// bool
		public static readonly CheckOptionTypeKey SmartDoubleQuotes = CheckOptionTypeKey.New(7);	// bool
		public static readonly CheckOptionTypeKey SmartSingleQuotes = CheckOptionTypeKey.New(8);	// bool
		public static readonly CheckOptionTypeKey Parentheses = CheckOptionTypeKey.New(9);	// bool
		public static readonly CheckOptionTypeKey Brackets = CheckOptionTypeKey.New(10); // bool
		public static readonly CheckOptionTypeKey CurlyBraces = CheckOptionTypeKey.New(11); // bool
		/// <summary>
		/// Unlike the keys around it, BodyText carries no note of its value kind.
		/// </summary>
		public static readonly CheckOptionTypeKey BodyText = CheckOptionTypeKey.New(12);
		public static readonly CheckOptionTypeKey TextOutsideOfBrackets = CheckOptionTypeKey.New(13); // bool

		/// <summary>
		/// Neither section key notes its value kind.
		/// </summary>
		public static readonly CheckOptionTypeKey SectionToCheck = CheckOptionTypeKey.New(14);
		public static readonly CheckOptionTypeKey SectionToExclude = CheckOptionTypeKey.New(15);

		public static readonly CheckOptionTypeKey AllowStyleEditing = CheckOptionTypeKey.New(16); // bool
		/// <summary>
		/// These two keys hold lists, and key 19 holds a string.
		/// </summary>
		public static readonly CheckOptionTypeKey HiddenStyle = CheckOptionTypeKey.New(17); // List
		public static readonly CheckOptionTypeKey PartnerStyle = CheckOptionTypeKey.New(18); // List
		public static readonly CheckOptionTypeKey DetailedExplanationCSS = CheckOptionTypeKey.New(19); // string

		/// <summary>
		/// The last three keys, 20 to 22, each hold a yes-or-no value.
		/// </summary>
		public static readonly CheckOptionTypeKey IgnoreTables = CheckOptionTypeKey.New(20); // bool
		public static readonly CheckOptionTypeKey IgnoreTableBoxFigureTitles = CheckOptionTypeKey.New(21); // bool
		public static readonly CheckOptionTypeKey IgnoreAbstracts = CheckOptionTypeKey.New(22); // bool

		#endregion
	}
}
