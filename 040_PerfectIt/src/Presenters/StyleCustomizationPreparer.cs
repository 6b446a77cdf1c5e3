using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Styles;
using TorvoTor.PerfectIt.Core.Styles.DataTypes;
using TorvoTor.PerfectIt.Core.Styles.DataTypes.Commands;
using TorvoTor.PerfectIt.Core.Styles.DataTypes.Events;
using TorvoTor.PerfectIt.Core.Styles.DataTypes.Extensions;
using LanguageExt;
using PerfectIt.Helpers;

namespace PerfectIt.Presenters
{
    public class StyleCustomizationPreparer : IStyleCustomizationPreparer
    {
        private readonly IStyleService _styleService;

        public StyleCustomizationPreparer(IStyleService styleService)
        {
            _styleService = styleService;
        }

        /// <summary>
        /// Ensures that we are editing a customisable version of a bank style (or any other).
        /// </summary>
        /// <param name="styleId">Style id.</param>
        /// <returns>New style ID if built-in style was edited, or the style ID if not built-in.</returns>
        public Either<Failure, StyleDefinition> Prepare(StyleId styleId)
        {
            Either<Failure, StyleDefinition> result = default;

            StyleId newStyleId = styleId;

            _styleService.GetStyle(newStyleId)
                         .Match(
                         styleDefinition =>
                         {
                             // Delegates to the definition overload, which either returns the
                             // style or returns or creates its editable copy.
                             result = Prepare(styleDefinition);
                         },
                         () =>
                         {
                             // The missing id's name is appended to the message so the failure
                             // identifies which style was requested.
                             result = new Failure(PerfectItFailure.StyleDoesNotExist.Message + ":" + newStyleId.Name, FailureType.UnexpectedBehavior);
                         });

            return result;
        }

        /// <summary>
        /// Ensures that we are editing a customisable version of a bank style.
        /// </summary>
        /// <param name="styleDefinition">Style to prepare.</param>
        /// <returns>New style definition if built-in style was edited, or the same style definition if not built-in.</returns>
        public Either<Failure, StyleDefinition> Prepare(StyleDefinition styleDefinition)
        {
            StyleDefinition newStyle = styleDefinition;

            // Only built-in styles are redirected; any other style is returned unchanged and
            // edited in place.
            if (!newStyle.IsBuiltInStyle)
            {
                return newStyle;  // Safe place to write.
            }

            // Built in style. Find or create a matching place to write.
            StyleId newStyleResult = Customise(newStyle.Id);
            Either<Failure, StyleDefinition> result = default;
            // An existing copy is reused, so repeated edits of the same built-in style target one
            // customised style rather than creating a new one each time.
            _styleService.GetStyle(newStyleResult)
                         .Match(
                             styleDefinition =>
                             {
                                 result = styleDefinition;
                             },
                             () =>
                         {
                             // The copy is created with the built-in style as its parent.
                             var createStyleCommand = _styleService.NewCreateStyleCommand(newStyleResult, newStyle.Id);
                             
                             result = _styleService.CreateStyle(createStyleCommand);
                         });

            return result;
        }

        private StyleId Customise(StyleId id)
        {
            // Blank ids and the personal style name map to the default style name; names
            // containing the bank edition separator get their edition incremented; all others get
            // the prefix and keep their edition.
            return string.IsNullOrWhiteSpace(id) || id == StyleListHelper.MyStyleName
                       ? new StyleId(PerfectIt.Properties.Resources.DefaultStyleName)
                       : id.Name.Contains(PerfectIt.Properties.Resources.StatStyleBankEditionSeperator)
                           ? id.IncrementEdition()
                           : new StyleId(PerfectIt.Properties.Resources.PerfectItStyleSeperator + id.Name, id.Edition);
        }
    }
}
