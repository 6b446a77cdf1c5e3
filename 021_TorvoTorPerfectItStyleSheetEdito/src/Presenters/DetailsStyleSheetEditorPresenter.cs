/*
 * Edits one style's details (name, description, branding icon and powered-by icon) and returns the
 * refreshed details model for the editor, or a Failure. Each edit follows the same chain: load the
 * style through the style service, build an UpdateStyleCommand that copies every field not being
 * changed from the loaded style, have the service process it, then rebuild the model from the
 * processed style. Any Left short-circuits the chain through Either, so no command is sent once a
 * lookup or validation fails. Removing branding also reads the parent style, whose branding the
 * child falls back to.
 */
using LanguageExt;
using System;
using System.Drawing;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Core.Styles.DataTypes;
using TorvoTor.PerfectIt.Core.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.Models;
using static LanguageExt.Prelude;
using StyleDefinition = TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition;
using StyleDescription = TorvoTor.PerfectIt.DataTypes.Styles.StyleDescription;
using StyleId = TorvoTor.PerfectIt.DataTypes.Styles.StyleId;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Presenters
{
    public class DetailsStyleSheetEditorPresenter
    {
        /// <summary>
        /// The only dependency: every read and every write of style data in this presenter goes
        /// through it.
        /// </summary>
        private readonly IStyleReaderWriterService styleService;

        public DetailsStyleSheetEditorPresenter(IStyleReaderWriterService styleService)
        {
            this.styleService = styleService;
        }

        /// <summary>
        /// Sets the style's branding image. The returned model's ShowRemoveIcon is copied from the
        /// incoming model rather than recomputed from the parent, as FetchModel does.
        /// </summary>
        public Either<Failure, StyleDetailsModel> UpdateIcon(StyleDetailsModel model, StyleId currentStyleId, BrandingImage brandingImage)
        {
            Func<StyleDefinition, Either<Failure, StyleDefinition>> updateAndReturnStyle = s =>
                this.GetUpdateStyleCommand(s, brandingImage: brandingImage)
                    .Bind(updateStyleCommand => styleService.ProcessCommand(updateStyleCommand));

            return this.styleService
                .GetStyleAsEither(currentStyleId)
                .Bind(updateAndReturnStyle)
                .Map(s => StyleDetailsModel.New(s.Id, s.Description, this.GetBitmapFromBrandingImage(s), model.ShowRemoveIcon));
        }

        /// <summary>
        /// Same chain as the branding overload, but it replaces the powered-by image; the model's
        /// bitmap is still taken from the processed style's branding image.
        /// </summary>
        public Either<Failure, StyleDetailsModel> UpdateIcon(StyleDetailsModel model, StyleId currentStyleId, PoweredByImage poweredByImage)
        {
            Func<StyleDefinition, Either<Failure, StyleDefinition>> updateAndReturnStyle = s => 
                this.GetUpdateStyleCommand(s, poweredByImage: poweredByImage)
                    .Bind(updateStyleCommand => styleService.ProcessCommand(updateStyleCommand));

            return this.styleService
                .GetStyleAsEither(currentStyleId)
                .Bind(updateAndReturnStyle)
                .Map(s => StyleDetailsModel.New(s.Id, s.Description, this.GetBitmapFromBrandingImage(s), model.ShowRemoveIcon));
        }

        /// <summary>
        /// Replaces the style's own branding with its parent's, or clears it when there is no
        /// parent; a style with no branding set is returned unchanged and no command is sent. Only
        /// the first tuple item is used here.
        /// </summary>
        public Either<Failure, StyleDetailsModel> RemoveBranding(StyleDetailsModel model, StyleId styleId)
        {
            return this.UpdateAndReturnParentStyle(styleId)
                .Bind(tuple => Right<Failure, StyleDetailsModel>(
                    StyleDetailsModel.New(tuple.Item1.Id, tuple.Item1.Description, this.GetBitmapFromBrandingImage(tuple.Item1), model.ShowRemoveIcon)));
        }

        private Either<Failure, (StyleDefinition, Option<StyleDefinition>, bool)> UpdateAndReturnParentStyle(StyleId styleId)
        {
            return this.styleService.GetChildAndParentStyles(styleId)
                .Bind(this.UpdateBrandingIfSet);
        }

        private Either<Failure, (StyleDefinition, Option<StyleDefinition>, bool)> UpdateBrandingIfSet((StyleDefinition, Option<StyleDefinition>) tuple)
        {
            // Both Empty and null count as having no own branding, so there is nothing to remove.
            if (tuple.Item1.BrandingImage != BrandingImage.Empty && tuple.Item1.BrandingImage != null)
            {
                return this.UpdateAndReturnParentStyle((tuple.Item1, tuple.Item2));
            }

            return Right<Failure, (StyleDefinition, Option<StyleDefinition>, bool)>((tuple.Item1, tuple.Item2, false));
        }

        private Either<Failure, (StyleDefinition, Option<StyleDefinition>, bool)> UpdateAndReturnParentStyle((StyleDefinition, Option<StyleDefinition>) tuple)
        {
            // A missing parent becomes a Left, and BiBind maps each side to a command. With a
            // parent, the child takes the parent's branding and proprietary flag, and the flag
            // becomes true. Without one, the StyleDoesNotExist failure is dropped, the branding is
            // cleared and the flag is false. The result carries the processed style, the original
            // parent option and that flag.
            return tuple.Item2
                .ToEither(StylesFailure.StyleDoesNotExist)
                .BiBind(
                    parent => this.GetUpdateStyleCommand(tuple.Item1,
                            brandingImage: parent.BrandingImage,
                            isProprietaryBranding: parent.IsProprietaryBranding)
                        .Map(c => (c, true)),
                    _ => this.GetUpdateStyleCommand(tuple.Item1, brandingImage: BrandingImage.Empty)
                        .Map(c => (c, false)))
                .Bind(t => styleService.ProcessCommand(t.Item1).Map(r => (r, tuple.Item2, t.Item2)));
        }

        public Either<Failure, StyleDetailsModel> UpdateName(StyleDetailsModel model, StyleId currentStyleId, StyleId newStyleId)
        {
            // Trimming first means a name that differs only by surrounding spaces, such as " Draft
            // " against a current "Draft" in the same edition, counts as unchanged and skips both
            // validation and the command.
            newStyleId = StyleId.New(newStyleId.Name.Trim(), newStyleId.Edition);
            if (currentStyleId == newStyleId)
            {
                return this.styleService
                    .GetStyleAsEither(currentStyleId)
                    .Map(s => StyleDetailsModel.New(s.Id, s.Description, this.GetBitmapFromBrandingImage(s),
                        model.ShowRemoveIcon));
            }

            return this.styleService
                .GetStyleAsEither(currentStyleId)
                .Bind(s =>
                    ValidStyleIdHelper.CheckValidStyleId(this.styleService, newStyleId).Map(_ => s))
                .Bind(s =>
                    GetUpdateStyleCommand(s, newStyleId: newStyleId))
                .Bind(updateStyleCommand => styleService.ProcessCommand(updateStyleCommand))
                .Map(s => StyleDetailsModel.New(s.Id, model.Description, model.Logo, model.ShowRemoveIcon));
        }

        public Either<Failure, StyleDetailsModel> UpdateDescription(StyleDetailsModel model, StyleId currentStyleId, StyleDescription description)
        {
            Func<StyleDefinition, Either<Failure, StyleDefinition>> updateAndReturnStyle = s =>
            {
                // An unchanged description returns the loaded style as it is, so no command is
                // processed.
                if (s.Description == description)
                {
                    return Right<Failure, StyleDefinition>(s);
                }

                return this.GetUpdateStyleCommand(s, description: description)
                    .Bind(updateStyleCommand => styleService.ProcessCommand(updateStyleCommand));
            };

            return this.styleService
                .GetStyleAsEither(currentStyleId)
                .Bind(updateAndReturnStyle)
                .Map(s => StyleDetailsModel.New(model.Name, s.Description, model.Logo, model.ShowRemoveIcon));
        }

        private Either<Failure, UpdateStyleCommand> GetUpdateStyleCommand(
            StyleDefinition style,
            Option<StyleId>? newStyleId = null,
            Option<StyleDescription>? description = null,
            Option<BrandingImage>? brandingImage = null,
            Option<PoweredByImage>? poweredByImage = null,
            Option<bool>? isProprietaryBranding = null)
        {
            // A null argument means "not supplied" and falls back to the style's current value,
            // while a supplied Option, even None, is used as given. newStyleId falls back to None
            // rather than to the current id. The constructed command converts implicitly to Right,
            // so this method never yields a Failure.
            return new UpdateStyleCommand(
                style.Id,
                newStyleId ?? None,
                description ?? style.Description,
                style.ParentStyle,
                style.ParentStyleId,
                style.IsBuiltInStyle,
                brandingImage ?? style.BrandingImage,
                poweredByImage ?? style.PoweredByImage,
                isProprietaryBranding ?? style.IsProprietaryBranding);
        }

        /// <summary>
        /// The id is rebuilt from Name and Edition. The parent style decides whether the remove icon
        /// is offered: only for branding that did not come from the parent. A style without
        /// resolvable branding gets no bitmap and no remove icon.
        /// </summary>
        public Either<Failure, StyleDetailsModel> FetchModel(StyleDefinition style, Option<StyleDefinition> parentStyle)
        {
            // With no parent, any resolved branding offers the remove icon. With a parent, it is
            // offered only when the parent's image is not equal to the resolved one, so a child
            // that carries exactly its parent's image gets false.
            return StyleBrandingHelper
                .GetBrandingImage(style)
                .Match(
                    brandingImage => StyleDetailsModel.New(
                        StyleId.New(style.Id.Name, style.Id.Edition),
                        style.Description,
                        brandingImage.GetBitmapFromBrandingImage(),
                        parentStyle.Match(parent => parent.BrandingImage != brandingImage, () => true)),
                    () => StyleDetailsModel.New(
                        StyleId.New(style.Id.Name, style.Id.Edition),
                        style.Description,
                        Option<Bitmap>.None,
                        false));
        }

        private Option<Bitmap> GetBitmapFromBrandingImage(StyleDefinition s)
        {
            // Unresolved branding falls back to BrandingImage.Empty before conversion instead of
            // giving None directly, unlike the no-branding branch of FetchModel.
            return StyleBrandingHelper.GetBrandingImage(s)
                .IfNone(BrandingImage.Empty)
                .GetBitmapFromBrandingImage();
        }
    }
}
