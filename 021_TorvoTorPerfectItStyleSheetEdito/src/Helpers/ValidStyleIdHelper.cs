using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using LanguageExt;
using System.IO;
using System.Linq;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using static LanguageExt.Prelude;
using StyleLocksExtensions = TorvoTor.Licensing.DataTypes.StyleLocksExtensions;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Helpers
{
    public static class ValidStyleIdHelper
    {
        private static LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(ValidStyleIdHelper));

		public static Either<Failure, StyleId> CheckValidStyleId(this IStyleReaderService styleService, StyleId styleId)
		{
            return CheckStyleIsNotEmpty(styleId)
                .Bind(CheckStyleDoesNotEndWithSpace)
                .Bind(CheckValidCharacters)
                .Bind(m => CheckStyleDoesNotHaveDuplicateNameOrId(styleService, m));
        }

		private static Either<Failure, StyleId> CheckStyleIsNotEmpty(StyleId m)
		{
			if (m == StyleId.Empty || string.IsNullOrWhiteSpace(m.Name))
				return Failure.New("Style Name cannot be empty", FailureType.Warning);
			return m;
		}

		private static Either<Failure, StyleId> CheckStyleDoesNotEndWithSpace(StyleId m)
		{
			if (m.Name.Last().IsWhiteSpace() == false && m.Name.Last().IsLineBreakCharacter() == false)
				return Right<Failure, StyleId>(m);
			return StylesFailure.StyleIdCannotEndWithSpace;
		}

        private static Either<Failure, StyleId> CheckValidCharacters(StyleId m)
        {
            // IndexOfAny returns -1 only when none of the platform's invalid file-name characters
            // occur in the name.
            if (m.Name.IndexOfAny(Path.GetInvalidFileNameChars()) == -1)
                return m;
            return Failure.New($"Style name '{m}' is not valid. It must have no line-breaks, and cannot contain characters ?, *, :, <, >, \", / or \\", FailureType.Warning);
        }

        private static Either<Failure, StyleId> CheckStyleDoesNotHaveDuplicateNameOrId(IStyleReaderService m, StyleId s)
        {
            // Both sides are trimmed and lower-cased, so a new name "house style" clashes with an
            // existing "House Style". Built-in styles are checked first, so a name present in both
            // lists reports the built-in failure.
            if (m.GetBuiltInStyles().Any(n => n.Name.Trim().ToLowerInvariant() == s.Name.ToLowerInvariant().Trim()))
                return StylesFailure.StyleAlreadyExistsAsBuiltInStyle($"{s}");
            if (m.GetAvailableStyles(StyleLocksExtensions.SkeletonKey()).Any(n => n.Name.Trim().ToLowerInvariant() == s.Name.ToLowerInvariant().Trim()))
                return StylesFailure.StyleAlreadyExists($"{s}");
            return s;
        }

		/// <summary>
		/// CheckValidStyleId does not call this, so callers that also need to reject decimal points
		/// must invoke it themselves.
		/// </summary>
		public static Either<Failure, StyleId> CheckStyleHasDecimalInName(StyleId styleId)
		{
            return styleId.HasDecimalInName() 
                ? StylesFailure.StyleIdCannotContainDecimalPoint
                : Right<Failure, StyleId>(styleId);
        }
	}
}
