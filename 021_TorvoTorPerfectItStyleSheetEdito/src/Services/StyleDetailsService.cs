/*
 * Edits a stored style's id, description and branding, removes its branding icon, and builds the
 * details view model that shows the result. Each path reads the style from _styleService and
 * passes it through _preparer, which yields a CustomStyleReturnState. An ExistingCustomStyle state
 * is modelled as it is and nothing is written. Other states get an UpdateStyleCommand from
 * Commandify, which ProcessCommand writes, and BuildViewModel models the written style. All steps
 * are chained through Either, so the first Failure ends the chain and is returned.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using TorvoTor.PerfectIt.StyleSheetEditor.ViewModels;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.Styles.Helpers.Branding;
using TorvoTor.PerfectIt.Styles.Subtractor;
using LanguageExt;
using static TorvoTor.PerfectIt.DataTypes.Styles.BrandingImage;
using static TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.CustomStyleReturnStateExtensions;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Services
{
    public partial class StyleDetailsService
    {
        /// <summary>
        /// Used both to read styles and parents and to write them through ProcessCommand.
        /// </summary>
        private readonly IStyleReaderWriterService _styleService;
        /// <summary>
        /// Turns a loaded style into the state that decides whether the style may be changed and
        /// which style to change.
        /// </summary>
        private readonly Func<StyleDefinition, Either<Failure, CustomStyleReturnState>> _preparer;

        public StyleDetailsService(IStyleReaderWriterService styleService, Func<StyleDefinition, Either<Failure, CustomStyleReturnState>>? preparer = null)
        {
            _styleService = styleService;
            // With no preparer given, the default one from the presenter utilities is used.
            _preparer = preparer ?? StyleSheetEditorPresenterUtilities.DefaultStylePreparer;
        }

        public Either<Failure, (CustomStyleReturnState updatedState, StyleDetailsViewModel)> RemoveBrandingIcon(StyleDetailsViewModel model, StyleId styleId)
        {
            // Loads the style with its optional parent, prepares the style, and carries a tuple of
            // (state, prepared style, parent) into the next step.
            return _styleService.GetChildAndParentStyles(styleId)
                .Bind(l => _preparer(l.Item1)
                    .Map(s => (s, s.GetStyle(), l.Item2)))
                .Bind<(CustomStyleReturnState, StyleDetailsViewModel)>(l =>
                {
                    // An existing custom style is not changed, so the caller's logo, remove-icon
                    // flag and upgrade text are kept as they were.
                    if (l.Item1 is ExistingCustomStyle)
                    {
                        return (l.Item1, StyleDetailsViewModel.New(l.Item2, model.Logo, model.ShowRemoveIcon, model.StyleUpgradeText));
                    }

                    return RemoveBranding(l.Item1, l.Item2, l.Item3)
                        .Bind<(CustomStyleReturnState, StyleDetailsViewModel)>(m =>
                        {
                            // The logo is read again from the style as written, because removing
                            // branding may have replaced the image.
                            var logo = GetProprietaryImage(m.Item2);
                            // The remove icon stays hidden after a non-empty parent branding has
                            // been copied in (flag true). It is also hidden when no proprietary
                            // image is left.
                            var showRemoveIcon = !m.Item4 && !logo.IsNone;
                            return (m.Item1, StyleDetailsViewModel.New(m.Item2, logo, showRemoveIcon, model.StyleUpgradeText));
                        });
                });
        }

        /// <summary>
        /// A style that already has no branding is returned unchanged with the flag false, and
        /// nothing is written.
        /// </summary>
        private Either<Failure, (CustomStyleReturnState, StyleDefinition, Option<StyleDefinition>, bool)> RemoveBranding(CustomStyleReturnState state, StyleDefinition style, Option<StyleDefinition> parentStyle)
        {
            if (!HasNoBrandingImage(style))
            {
                return UpdateStyleCommandBuilder(style, parentStyle)
                    .Map(r => (state, r.Item1, r.Item2, r.Item3));
            }

            return (state, style, parentStyle, false);
        }

        /// <summary>
        /// Both the Empty image and a null reference count as having no branding.
        /// </summary>
        private static bool HasNoBrandingImage(StyleDefinition style)
            => style.BrandingImage == BrandingImage.Empty || style.BrandingImage == null;

        private Either<Failure, (StyleDefinition, Option<StyleDefinition>, bool)> UpdateStyleCommandBuilder(StyleDefinition style, Option<StyleDefinition> parentStyle)
        {
            // A missing parent becomes a Left, and BiBind sends that Left to the without-branding
            // branch. A style with no parent therefore gets Empty branding instead of a failure.
            // With a parent, the style takes the parent's branding.
            return parentStyle.ToEither<Failure>(StylesFailure.StyleDoesNotExist)
                    .BiBind<(UpdateStyleCommand, bool)>(m => GetUpdateCommandForStyleWithBranding(style, m),
                                                 _ => GetUpdateCommandForStyleWithoutBranding(style))
                    .Bind(m => _styleService.ProcessCommand(m.Item1)
                        .Map(updatedStyle => (updatedStyle, parentStyle, m.Item2)));
        }

        /// <summary>
        /// Copies the parent's branding image and its proprietary flag into the style. The flag
        /// returned is true only when the copied image is not Empty.
        /// </summary>
        private LanguageExt.Either<Failure, (UpdateStyleCommand, bool)> GetUpdateCommandForStyleWithBranding(StyleDefinition style, StyleDefinition parentStyle)
        {
            return Commandify(style, null, null,
                (Option<BrandingImage>)parentStyle.BrandingImage, null,
                (Option<bool>)parentStyle.IsProprietaryBranding)
                    .Map(m => (m, m.BrandingImage != (Option<BrandingImage>)BrandingImage.Empty));
        }

        /// <summary>
        /// With no parent, the branding is set to Empty, and the flag is always false.
        /// </summary>
        private LanguageExt.Either<Failure, (UpdateStyleCommand, bool)> GetUpdateCommandForStyleWithoutBranding(StyleDefinition style)
        {
            return Commandify(
                style, null, null,
                (Option<BrandingImage>)BrandingImage.Empty, null, null)
                    .Map(m => (m, false));
        }

        public Either<Failure, (CustomStyleReturnState updatedState, StyleDetailsViewModel)> Update(StyleId styleId,
                                                                                                    StyleId? newStyleId = null,
                                                                                                    StyleDescription? description = null,
                                                                                                    BrandingImage? branding = null)
        {
            // The upgrade status is found first, so the model can carry its upgrade text. Only
            // then is the style loaded and updated.
            return BuiltInStyleUpgraderService.CanUpgradeStyle(_styleService, styleId)
                .Bind(status => _styleService.GetStyleAsEither(styleId)
                .Bind(style => Update(style, newStyleId, description, branding, status)));
        }

        public Either<Failure, (CustomStyleReturnState updatedState, StyleDetailsViewModel)> Update(StyleDefinition style,
                                                                                                    StyleId? newStyleId = null,
                                                                                                    StyleDescription? description = null,
                                                                                                    BrandingImage? branding = null,
                                                                                                    BuiltInStyleUpgraderStatus? status = null)
        {
            // The command is built from the prepared style held by the state, not from the style
            // passed in.
            return _preparer(style)
                .Bind(state => UpdateAndModelStyle(state,
                                                        style,
                                                        newStyleId,
                                                        description,
                                                        branding,
                                                        status));
        }

        /// <summary>
        /// The prepared style gets the new id, description and branding in one update command, and
        /// a fresh model is built from the written style. An existing custom style is modelled as
        /// it is and nothing is written.
        /// </summary>
        private Either<Failure, (CustomStyleReturnState updatedState, StyleDetailsViewModel)> UpdateAndModelStyle(
            CustomStyleReturnState state,
            StyleDefinition style,
            StyleId? newStyleId,
            StyleDescription? description,
            BrandingImage? branding,
            BuiltInStyleUpgraderStatus? status)
        {
            var current = state.GetStyle();
            if (state is ExistingCustomStyle)
            {
                // No parent is passed here, so the remove-icon flag of this model is false.
                return BuildViewModel(current, None, status).Map(m => (state, m.Item2));
            }

            // A new branding image resets the proprietary flag to false. An unchanged or null
            // image keeps the current pair.
            var (brandingImage, isProprietaryBranding) = Validate(current, branding);
            // The new id is None when it is null or equal to the current id. Otherwise it is
            // trimmed and then checked by ValidStyleIdHelper. For example, a requested name "
            // Draft " is turned into "Draft" before the check.
            return Validate(Validate(current, newStyleId))
                .Bind(id => Commandify(current, id, Validate(current, description), brandingImage, null, Some(isProprietaryBranding)))
                .Bind(command => _styleService.ProcessCommand(command))
                .Bind(updated => PrepareCustomStyle(state, updated)
                    .Bind(prepared => BuildViewModel(updated, _styleService.GetParentStyleAsEither(updated).ToOption(), status)
                        .Map(m => (prepared, m.Item2))));
        }

        /// <summary>
        /// Wraps the written style in a state of the same kind as the input. Any other subtype
        /// gives a Left.
        /// </summary>
        private Either<Failure, CustomStyleReturnState> PrepareCustomStyle(CustomStyleReturnState state, StyleDefinition style)
        {
            return state switch
            {
                NewCustomStyle _ => CustomStyleReturnStateCon.NewCustomStyle(style),
                ExistingCustomStyle _ => CustomStyleReturnStateCon.ExistingCustomStyle(style),
                NoStyleChange _ => CustomStyleReturnStateCon.NoStyleChange(style),
                _ => Left<Failure, CustomStyleReturnState>(Failure.New($"Index not supported {state}")),
            };
        }

        /// <summary>
        /// None passes through as Right(None), so no id change is checked. Some is unwrapped and
        /// checked.
        /// </summary>
        private Either<Failure, Option<StyleId>> Validate(Option<StyleId> styleId)
            => styleId.IsNone ? styleId : styleId.ToEither(Failure.New("Empty Option value")).Bind(id => Validate(id));

        private Either<Failure, Option<StyleId>> Validate(StyleId styleId)
        {
            return ValidStyleIdHelper.CheckValidStyleId(_styleService, styleId)
                .Map(x => Some(x));
        }

        /// <summary>
        /// A null id or an id equal to the current one means keep the id. Otherwise the name is
        /// trimmed and the edition is kept.
        /// </summary>
        private static Option<StyleId> Validate(StyleDefinition style, StyleId? styleId)
           => styleId == null || styleId == style.Id ?
                    Option<StyleId>.None :
                    StyleId.New(styleId.Name.Trim(), styleId.Edition);

        /// <summary>
        /// A null or unchanged description falls back to the style's current description.
        /// </summary>
        private static Option<StyleDescription> Validate(StyleDefinition style, StyleDescription? description)
            => description == null || description == style.Description ? style.Description : description;

        private static (Option<BrandingImage>, bool) Validate(StyleDefinition style, BrandingImage? branding)
            => branding == null || branding == style.BrandingImage ? (style.BrandingImage, style.IsProprietaryBranding) : ((Option<BrandingImage>)branding, false);

        /// <summary>
        /// A null argument falls back to the style's current value. The exception is the new id,
        /// where null becomes None, meaning the id is kept. The parent, parent id and built-in flag
        /// are always copied from the style.
        /// </summary>
        private Either<Failure, UpdateStyleCommand> Commandify(
            StyleDefinition style,
            Option<StyleId>? newStyleId,
            Option<StyleDescription>? description,
            Option<BrandingImage>? branding,
            Option<PoweredByImage>? poweredBy,
            Option<bool>? isProprietaryBranding)
                => new UpdateStyleCommand(style.Id,
                                          newStyleId ?? None,
                                          description ?? style.Description,
                                          style.ParentStyle,
                                          style.ParentStyleId,
                                          style.IsBuiltInStyle,
                                          branding ?? style.BrandingImage,
                                          poweredBy ?? style.PoweredByImage,
                                          isProprietaryBranding ?? style.IsProprietaryBranding);

        /// <summary>
        /// Always returns a NewCustomStyle state wrapping the model's style, whatever state the
        /// caller held. A style with no branding image gets no logo and no remove icon. Otherwise
        /// the icon shows only when a parent is given, that parent is not built in, and its
        /// branding differs from the style's image.
        /// </summary>
        public static Either<Failure, (CustomStyleReturnState updatedState, StyleDetailsViewModel)> BuildViewModel(StyleDefinition style, Option<StyleDefinition>? parentStyle = null, BuiltInStyleUpgraderStatus? status = null)
        {
            // A status that needs no update gives an empty upgrade text.
            var upgradeText = GetUpgradeText(status).IfNone(string.Empty);
            var branding = Helpers.StyleBrandingHelper.GetBrandingImage(style);

            var model = branding.Match(
                image => StyleDetailsViewModel.New(style,
                                                   GetProprietaryImage(style),
                                                   (parentStyle ?? None).Match(p => !p.IsBuiltInStyle && p.BrandingImage != image, () => false),
                                                   upgradeText),
                () => StyleDetailsViewModel.New(style, None, false, upgradeText));

            return (CustomStyleReturnStateCon.NewCustomStyle(model.Style), model);
        }

        private static Option<string> GetUpgradeText(BuiltInStyleUpgraderStatus? status)
        {
            var upgradeText = string.Empty;

            // Only an UpdateRequired status produces text, and the text names the built-in style
            // it relies on and that style's edition.
            if (status is UpdateRequired required)
            {
                upgradeText = $"This style uses the existing {required.BuiltInStyle.Name} {required.BuiltInStyle.Edition} style";
            }
            return upgradeText;
        }

        /// <summary>
        /// When the style has no proprietary image, the bitmap of the Empty image is used instead.
        /// </summary>
        private static Option<Bitmap> GetProprietaryImage(StyleDefinition style)
            => TorvoTor.PerfectIt.Styles.Helpers.Branding.StyleBrandingHelper.GetProprietaryBrandingImage(style).IfNone(BrandingImage.Empty).GetBitmap();

        /// <summary>
        /// Rebases a style onto the latest version of its parent. The current parent must exist,
        /// and then the latest parent is loaded. StyleSubtractor.Subtract gets the combiner, a
        /// checksum lookup of built-in styles, the style, the current parent and the latest parent.
        /// A failure at any step is returned as the Left.
        /// </summary>
        [SuppressMessage("Major Bug", "S3626:Jump statements should not be redundant")]
        public static Either<Failure, StyleDefinition> UpgradeParentStyle(IStyleReaderService styleService, Func<StyleDefinition, StyleDefinition, StyleId, Either<Failure, StyleDefinition>> combiner, StyleDefinition style)
        {
            return styleService.GetParentStyleAsEither(style)
                .SelectMany(_ => styleService.GetLatestVersionOfParentStyleAsEither(style), (m, s) => (m, s))
                .SelectMany(m => StyleSubtractor.Subtract(combiner,
                                                          (s) => StyleChecksumHelpers.BuiltInStyles.Find(s),
                                                          style,
                                                          m.Item1,
                                                          m.Item2), (m, s) => s);
        }
    }
}
