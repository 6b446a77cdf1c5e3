/*
 * Builds, stores and replays patches that turn one set of style definitions into another.
 * PatchStyles diffs a base list against a current list and turns each insert, delete or replace
 * edit into style commands, tagging the result with a checksum of the base list. WritePatch and
 * ReadPatch move a patch to and from a file named after that checksum, with one encoded command
 * per line. ApplyPatchesInDirectory chains patch files: it picks the file named after the checksum
 * of the service's current built-in styles, applies it, recomputes the checksum and repeats, so
 * each applied patch selects the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using LanguageExt;
using LanguageExt.ClassInstances;
using Newtonsoft.Json;
using static TorvoTor.PerfectIt.Core.Checks.Configuration.CheckOptionTypes;
using static TorvoTor.PerfectIt.Core.Checks.Configuration.CheckPreferenceTypes;
using static TorvoTor.PerfectIt.DataTypes.Styles.Commands.StyleCommandCon;
using static LanguageExt.Prelude;


namespace TorvoTor.PerfectIt.Core.Styles
{
    /// <summary>
    /// Holds no state apart from the logger and the fixed encoding key. Failures are reported as
    /// Left values, and the file and service methods also turn caught exceptions into a Failure.
    /// </summary>
    public static class StylePatcher
    {
        private static readonly LoggerAdapter LOGGER = LogManagerAdapter.GetLogger(typeof(StylePatcher));

        /// <summary>
        /// XOR key shared by EncodeStyleCommand and DecodeStyleCommand. A file written with one key
        /// can only be read back with the same key.
        /// </summary>
        private static readonly string key = "0Y0XhOkSlH1uuvZhhVKUycr0WxdHeQ4rfhiCj3EwZuN91BVqv1wx4hc1KLDFako3NRtsay2UoB9PJvfarp5ofeJw";

        /// <summary>
        /// Create a serializable patch for the given collections of base and current styles
        /// </summary>
        public static Either<Failure, StylePatch> PatchStyles(Lst<StyleDefinition> baseStyles, Lst<StyleDefinition> currentStyles)
        {
            using (LOGGER.TraceCM(() => new { baseStyles, currentStyles }))
            {
                // Passes Guid.NewGuid as the id source. The overload below takes the generator as
                // a parameter, so a caller can supply its own sequence.
                return PatchStyles(Guid.NewGuid, baseStyles, currentStyles);
            }
        }

        /// <summary>
        /// Create a serializable patch for the given collections of base and current styles
        /// </summary>
        public static Either<Failure, StylePatch> PatchStyles(Func<Guid> createGuid, Lst<StyleDefinition> baseStyles, Lst<StyleDefinition> currentStyles)
        {
            using (LOGGER.TraceCM(() => new { createGuid, baseStyles, currentStyles }))
            {
                // The checksum comes from the base list, not the current one.
                // ApplyPatchForBuiltInStyles applies a patch only to styles whose checksum equals
                // this value.
                return GenerateChanges(createGuid, baseStyles, currentStyles)
                    .Bind(commands => Right<Failure, StylePatch>(new StylePatch(new StylePatchChecksum(baseStyles.ToList().CalculateChecksum()), commands)));
            }
        }

        private static Either<Failure, Lst<StyleCommand>> GenerateChanges(
             Func<Guid> createGuid,
             Lst<StyleDefinition> base_TransformedOld,
            Lst<StyleDefinition> latest)
        {
            // Diffs the two lists using the default ordering of StyleDefinition and folds the
            // edits into one command list in edit order. Each edit's commands are appended after
            // the previous ones. The fold stops at the first edit whose command generation returns
            // Left, and that Left becomes the result.
            return Patch.diff<OrdDefault<StyleDefinition>, StyleDefinition>(base_TransformedOld, latest).Edits
                        .FoldUntil(Right<Failure, Lst<StyleCommand>>(Lst<StyleCommand>.Empty),
                            (commands, edit) => commands.Bind(existing => generateStyleCommands(createGuid, latest, edit).Map(added => existing.AddRange(added))),
                            ret => ret.IsLeft);
        }

        private static Either<Failure, Lst<StyleCommand>> generateStyleCommands(
            Func<Guid> createGuid,
            Lst<StyleDefinition> latest,
            Edit<OrdDefault<StyleDefinition>, StyleDefinition> edit)
        {
            // The inserted element comes from the current list, so it is handled as a style to
            // create or to derive from an older built-in edition.
            if (edit is Edit<OrdDefault<StyleDefinition>, StyleDefinition>.Insert insert)
            {
                return generateCommands(latest, insert.Element);
            }
            else if (edit is Edit<OrdDefault<StyleDefinition>, StyleDefinition>.Delete delete)
            {
                // A deleted style is not removed. A non-built-in one is hidden and renamed, and a
                // built-in one yields no commands.
                return generateCommandsForBuiltInStyle(createGuid, delete.Element);
            }
            if (edit is Edit<OrdDefault<StyleDefinition>, StyleDefinition>.Replace replace)
            {
                // For a replace, Element is the base-side style and ReplaceElement is the
                // current-side one.
                return generateStyleCommands(createGuid, replace.Element, replace.ReplaceElement);
            }
            // Any other edit kind yields no commands.
            return Lst<StyleCommand>.Empty;
        }

        private static Either<Failure, Lst<StyleCommand>> generateStyleCommands(Func<Guid> createGuid, StyleDefinition old, StyleDefinition latest)
        {
            // A non-built-in old style is hidden and renamed, and then the new definition is
            // created in full. The create command is appended after the hide and rename commands.
            if (!old.IsBuiltInStyle) { return generateCommandsForBuiltInStyle(createGuid, old).Map(commands => commands.Add(CreateStyleCommand(latest))); }
            // When the old style is built-in, the change set comes from StyleMerger comparing old
            // against latest.
            return StyleMerger.CalculateChanges(old, latest);
        }

        private static Either<Failure, Lst<StyleCommand>> generateCommands(Lst<StyleDefinition> latestStyles, StyleDefinition old)
        {
            // A non-built-in inserted style is simply created.
            if (!old.IsBuiltInStyle) { return List(CreateStyleCommand(old)); }
            else { return generateCommandsForBuiltInStyle(latestStyles, old); }
        }

        private static Either<Failure, Lst<StyleCommand>> generateCommandsForBuiltInStyle(Lst<StyleDefinition> latestStyles, StyleDefinition old)
        {
            // Looks in the current list for built-in styles with the same Id.Name. Among those, it
            // chooses the one with the greatest edition that is still lower than old's edition.
            // Example: old has edition 5 and the candidates come in as editions 7, 2 and 4.
            // Edition 7 is skipped, 2 is taken, then 4 replaces it, so 4 is chosen.
            return latestStyles
                    .Filter(style => // Find matching style
                    {
                        return style.IsBuiltInStyle && style.Id.Name == old.Id.Name;
                    })
                    .Fold(Option<StyleDefinition>.None, (_, latest) => _.Match<Option<StyleDefinition>>(identity =>
                    // take the style with the greatest edition below the edition of the given style
                    {
                        // The current pick is replaced only if the candidate is below old's
                        // edition and above the pick's edition. With equal editions, the earlier
                        // pick is kept.
                        return latest.Id.Edition < old.Id.Edition && identity.Id.Edition < latest.Id.Edition ?
                            latest : identity;
                    }, () => latest.Id.Edition < old.Id.Edition ? Some(latest) : _))
                    .Match<Either<Failure, Lst<StyleCommand>>>(latest => // generate a changeset for the style
                    {
                        // Note the argument order. The earlier edition is the starting point and
                        // old (the inserted style) is the target, so the changes lead from that
                        // earlier edition to the inserted one.
                        return StyleMerger.CalculateChanges(latest, old);
                    }, () => // if there's no match, generate a create style command
                    {
                        // No earlier built-in edition exists, so the whole style is created.
                        return List(CreateStyleCommand(old));
                    });
        }

        private static Either<Failure, Lst<StyleCommand>> generateCommandsForBuiltInStyle(Func<Guid> createGuid, StyleDefinition old)
        {
            // Built-in styles are never hidden or renamed here; they produce no commands.
            if (old.IsBuiltInStyle) { return Lst<StyleCommand>.Empty; }
            // Hidden-style preference value, used as the setting value in both branches below.
            var hiddenValue = OnOffStylePreferences.FromValue("HIDDEN_STYLE_PREFERENCE_VALUE").Value.Value;
            // Returns two commands in this order. The first is the hidden-style global setting: it
            // is updated if the style already has one, or otherwise created with a fresh unique id
            // from GetNextUID. The second is an UpdateStyleCommand that renames the style to a new
            // id made of a generated Guid, an underscore and the old id, passing None for every
            // other field.
            return List(
                old.GlobalSettings.GetHiddenStyleSetting().Match(
                    setting => new UpdateStyleGlobalSettingCommand(
                        old.Id,
                        setting.With(value: StyleGlobalSettingValue.New(hiddenValue))) as StyleCommand,
                    () => new CreateStyleGlobalSettingCommand(
                        old.Id,
                        new StyleGlobalSetting(
                            GlobalSettingsStyleOptions[GlobalSettingsKeys.HiddenStyle.Value].Key, // Key
                            StyleGlobalSettingValue.New(hiddenValue),                                // Value
                            StyleComment.Empty,                     // Comment
                            StyleNotes.Empty,                       // Notes
                            default,                                // DefaultOption
                            StyleUniqueId.New(old.GetNextUID()))))  // Unique Id
                , new UpdateStyleCommand(
                    old.Id,
                    StyleId.New($"{createGuid()}_{old.Id}"),
                    None,                                           // Description
                    None,                                           // Checksum
                    None,                                           // NewStyleId
                    None,                                           // IsEnabled
                    None,                                           // BrandingImage
                    None,                                           // PoweredByImage
                    None)                                           // FormatType
            );
        }

        /// <summary>
        /// Write the given <paramref name="patch"/> as a file in the <paramref name="directory"/>
        /// </summary>
        /// <param name="patch">The patch to write</param>
        /// <param name="directory">Directory in which to write the patch</param>
        public static Either<Failure, StylePatch> WritePatch(StylePatch patch, string directory)
        {
            using (LOGGER.TraceCM(() => new { patch, directory }))
            {
                try
                {
                    // A missing directory is reported as a Failure rather than created.
                    if (!Directory.Exists(directory))
                    {
                        return new Failure($"Supplied directory to apply patch to does not exist {directory}");
                    }
                    // The file name embeds FromChecksum. ReadPatch recovers the checksum from this
                    // name, and ApplyPatchesInDirectory finds patches by it, so this pattern must
                    // stay in step with both.
                    var path = Path.Combine(directory, $"{patch.FromChecksum}_patch.pft");
                    var commands = patch.Data;
                    // Each command becomes one line. Base64 output contains no line breaks, so
                    // ReadPatch can split the file back into commands line by line.
                    var encodedCommands = commands.Map(EncodeStyleCommand);
                    File.WriteAllLines(path, encodedCommands);
                    return patch;
                }
                catch (Exception ex)
                {
                    // Exceptions raised while writing become a Failure. The patch is returned only
                    // when the write succeeds.
                    return new Failure(ex);
                }
            }
        }

        /// <summary>
        /// Read a patch from the file supplied
        /// </summary>
        /// <param name="filepath">Path of the patch</param>
        public static Either<Failure, StylePatch> ReadPatch(string filepath)
        {
            using (LOGGER.TraceCM(() => new { filepath }))
            {
                try
                {
                    // Removes every "_patch" occurrence from the bare file name, so
                    // "abc_patch.pft" gives the checksum "abc". The extension is not checked.
                    var checksum = Path.GetFileNameWithoutExtension(filepath).Replace("_patch", string.Empty);
                    // File.ReadLines is lazy. Building the Lst here reads and decodes every line
                    // inside the try, so a malformed line or an unreadable file is caught below.
                    var data = new Lst<StyleCommand>(File.ReadLines(filepath).Map(DecodeStyleCommand));

                    return new StylePatch(StylePatchChecksum.New(checksum), data);
                }
                catch (Exception Exception)
                {
                    // Only the exception message is kept, whereas WritePatch wraps the whole
                    // exception.
                    return new Failure(Exception.Message);
                }
            }
        }

        private static string EncodeStyleCommand(StyleCommand command)
        {
            // Serializes with Json.NET default settings.
            var commandAsString = JsonConvert.SerializeObject(command);

            // XORs the JSON text with the key through the Xor extension, then Base64-encodes the
            // resulting bytes. DecodeStyleCommand undoes these steps in reverse order.
            return Convert.ToBase64String(commandAsString.Xor(key));
        }

        private static StyleCommand DecodeStyleCommand(string commandAsString)
        {
            // Reverses EncodeStyleCommand: Base64-decodes the line, XORs it with the same key,
            // then deserializes the text as a StyleCommand.
            var command = Convert.FromBase64String(commandAsString).Xor(key);

            return JsonConvert.DeserializeObject<StyleCommand>(command.AsString());
        }

        /// <summary>
        /// Gets the StylePatchChecksum for the built in styles
        /// </summary>
        public static StylePatchChecksum GetBuiltInStylesPatchChecksum(this IStyleService service)
        {
            using (LOGGER.TraceCM(() => new { service }))
            {
                // Collects the ids from GetBuiltInStyles(true), expands each id to its styles via
                // GetStylesById, and checksums the flattened list. This has to agree with how
                // PatchStyles checksums its base list, or no patch will match.
                return new StylePatchChecksum
                (
                    service.GetBuiltInStyles(true)
                           .Bind(id => service.GetStylesById(id).AsEnumerable()).ToList().CalculateChecksum()
                );
            }
        }

        /// <summary>
        /// Apply the style patch supplied to built in styles
        /// </summary>
        public static Either<Failure, Unit> ApplyPatchForBuiltInStyles(IStyleService service, StylePatch patch)
        {
            using (LOGGER.TraceCM(() => new { service, patch }))
            {
                try
                {
                    // A patch applies only to built-in styles whose checksum equals the one it was
                    // generated from.
                    var checksum = GetBuiltInStylesPatchChecksum(service);
                    if (patch.FromChecksum != checksum)
                    {
                        return new Failure("Checksum for patch does not match checksum for built in styles.");
                    }

                    // Executes the commands one by one in file order. It stops at the first Left
                    // returned by ExecuteCommand and returns it. Commands executed before that
                    // point are not undone here.
                    return patch.Data.FoldUntil(Right<Failure, Unit>(Unit.Default), (_, command) =>
                      {
                          return _.Bind(unit => service.ExecuteCommand(command, OverrideStyles.Undefined));
                      }, _ => _.IsLeft);
                }
                catch (Exception exception)
                {
                    return new Failure(exception);
                }
            }
        }

        /// <summary>
        /// Applies all patches in the supplied directory
        /// </summary>
        /// <param name="styleService">Style Service to apply the patches upon</param>
        /// <param name="patchFolder">Directory in which to look for patches</param>
        public static Either<Failure, IStyleService> ApplyPatchesInDirectory(IStyleService styleService, string patchFolder)
        {
            using (LOGGER.TraceCM(() => new { styleService, patchFolder }))
            {
                // A missing patch folder means there is nothing to apply, which counts as success.
                if (!Directory.Exists(patchFolder))
                {
                    return Right<IStyleService>(styleService);
                }

                // Keeps only file names, so the membership test compares directly against
                // getExpectedPatchName's output.
                var patchFiles = Directory.EnumerateFiles(patchFolder, "*patch*").Select(Path.GetFileName).ToList();
                // The expected file name comes from the service's current built-in style checksum.
                // Each applied patch changes the styles, so the next expected name changes too.
                var filename = getExpectedPatchName(styleService);

                // The loop ends when no file is named after the current checksum. Example: the
                // folder holds A_patch.pft and B_patch.pft, and applying A yields checksum B. Both
                // are then applied, A first and B second, whatever their order on disk.
                while (patchFiles.Contains(filename))
                {
                    var result = ReadPatch(Path.Combine(patchFolder, filename))
                        .Bind(patch =>
                        {
                            return ApplyPatchForBuiltInStyles(styleService, patch);
                        })
                        .Match
                        (
                            _ => Right<Failure, IStyleService>(styleService),
                            Left<Failure, IStyleService>
                        );

                    // Start applying from the beginning since patches are cumulative
                    if (result.IsLeft)
                    {
                        return result;
                    }
                    // Removing the applied file keeps the loop from applying it again if the patch
                    // left the checksum unchanged.
                    patchFiles.Remove(filename);
                    filename = getExpectedPatchName(styleService);
                }

                return Right<IStyleService>(styleService);
            }
        }

        private static string getExpectedPatchName(IStyleService styleService)
        {
            // Must match the file naming used in WritePatch.
            return $"{GetBuiltInStylesPatchChecksum(styleService)}_patch.pft";
        }
    }
}
