/*
 * Builds, stores and applies patches for style definitions. PatchStyles compares a base list of
 * styles with a current one and turns each insert, delete or replace edit into style commands,
 * stamping the patch with a checksum of the base styles. WritePatch and ReadPatch keep a patch as
 * a file named after that checksum, one encrypted, Base64-encoded JSON command per line.
 * ApplyPatchesInDirectory applies a patch only while its checksum matches the current built-in
 * styles, so patches in a folder chain one after another.
 */
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;
using System;
using System.Linq;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.Styles
{
    public static class StylePatcher
    {
        /// <summary>
        /// Key used both to encrypt commands on write and to decrypt them on read, so files only
        /// read back with the same key.
        /// </summary>
        private static readonly string patchKey;

        static StylePatcher()
        {
            patchKey = "<patch-encryption-key>";
        }

        public static Either<Failure, StylePatch> PatchStyles(Lst<StyleDefinition> baseStyles, Lst<StyleDefinition> currentStyles)
        {
            return PatchStyles(Guid.NewGuid, baseStyles, currentStyles);
        }

        /// <summary>
        /// Takes the id generator as a parameter so that renamed ids come from the caller; the
        /// overload above passes Guid.NewGuid.
        /// </summary>
        public static Either<Failure, StylePatch> PatchStyles(Func<Guid> createGuid, Lst<StyleDefinition> baseStyles, Lst<StyleDefinition> currentStyles)
        {
            return Diff(createGuid, baseStyles, currentStyles)
                        .Bind(commands => Right<Failure, StylePatch>(StylePatch.New(StylePatchChecksum.New(baseStyles), commands)));
        }

        /// <summary>
        /// Diffs the two lists with LanguageExt's Patch.diff and concatenates the commands produced
        /// for each edit in order. The fold stops once the accumulated result is Left, so the first
        /// failing edit's failure is returned and later edits are not processed.
        /// </summary>
        private static Either<Failure, Lst<StyleCommand>> Diff(Func<Guid> createGuid, Lst<StyleDefinition> baseStyles,Lst<StyleDefinition> currentStyles)
        {
            return
                Patch.diff<OrdDefault<StyleDefinition>, StyleDefinition>(baseStyles, currentStyles)
                    .Edits
                    .FoldUntil(
                        Right<Failure,Lst<StyleCommand>>(Lst<StyleCommand>.Empty),
                        (result, edit) => result.Bind(commands => ProcessRestOfDifference(createGuid, currentStyles, edit).Bind(results => Right<Failure, Lst<StyleCommand>>(commands.AddRange(results)))),
                        result => result.IsLeft
                    );
        }

        /// <summary>
        /// Dispatches on the edit's runtime type; any edit that is not an Insert, Delete or Replace
        /// yields an empty command list.
        /// </summary>
        private static Either<Failure,Lst<StyleCommand>> ProcessRestOfDifference(Func<Guid> createGuid,Lst<StyleDefinition> styles, Edit<OrdDefault<StyleDefinition>, StyleDefinition> edit)
        {
            var insert = edit as Edit<OrdDefault<StyleDefinition>, StyleDefinition>.Insert;
            var delete = edit as Edit<OrdDefault<StyleDefinition>, StyleDefinition>.Delete;
            var replace = edit as Edit<OrdDefault<StyleDefinition>, StyleDefinition>.Replace;

            return
                (insert != null)?
                    ProcessInsert(styles, insert.Element):
                    ((delete != null)?
                        ProcessDelete(createGuid, delete.Element):
                        ((replace != null)?
                            ProcessReplace(createGuid, replace.Element, replace.ReplaceElement):
                            List<StyleCommand>()
                            )
                        );
        }

        /// <summary>
        /// A non built-in style is replaced by hiding and renaming the old one and then creating
        /// the new one. A built-in style is kept and only its differences are computed by
        /// StyleMerger.
        /// </summary>
        private static Either<Failure,Lst<StyleCommand>> ProcessReplace(Func<Guid>createGuid, StyleDefinition baseStyle, StyleDefinition style)
        {
            return
                (!baseStyle.IsBuiltInStyle)?
                    ProcessDelete(createGuid, baseStyle)
                        .Map(commands => commands.Add(StyleCommandCon.CreateStyleCommand(style))):
                    StyleMerger.CalculateChanges(baseStyle, style);
        }

        /// <summary>
        /// A new non built-in style gets a plain create command. A built-in one is matched against
        /// an earlier edition of the same name in the current styles.
        /// </summary>
        private static Either<Failure,Lst<StyleCommand>> ProcessInsert(Lst<StyleDefinition> styles, StyleDefinition style)
        {
            return
                (!style.IsBuiltInStyle)?
                    List<StyleCommand>(StyleCommandCon.CreateStyleCommand(style)):
                    BuildInStyleForHiddenStyle(styles, style);
        }

        /// <summary>
        /// Built-in styles are never removed and yield no commands. Any other style is not deleted
        /// outright: its hidden-style global setting is set to the value parsed from "off", and the
        /// style is then renamed.
        /// </summary>
        private static Either<Failure,Lst<StyleCommand>> ProcessDelete(Func<Guid>createGuid, StyleDefinition style)
        {
            if(style.IsBuiltInStyle) return Lst<StyleCommand>.Empty;

            var hiddenValue = CheckPreferenceTypes.OnOffStylePreferences.FromValue("off").Value.Value;

            // Updates the existing hidden-style setting when the style has one. Otherwise it
            // creates the setting from the hidden-style option key, the same value and a fresh
            // unique id.
            var hiddenSettingCommand = style.GlobalSettings
                                    .GetHiddenStyleSetting()
                                    .Match(
                                        setting =>  StyleCommandCon.UpdateStyleGlobalSettingCommand(style.Id, setting.With(null, StyleGlobalSettingValue.New(hiddenValue), null, null, null, null)),
                                        () => StyleCommandCon.CreateStyleGlobalSettingCommand(
                                                    style.Id, 
                                                    StyleGlobalSetting.Empty.With(CheckOptionTypes.GlobalSettingsStyleOptions[GlobalSettingsKeys.HiddenStyle.Value].Key, null, null, null, null, null)
                                                        .With(null, StyleGlobalSettingValue.New(hiddenValue), null, null, null, null)
                                                        .With(null, null, null, null, null, StyleUniqueId.New()))
                                        );

            // Renames the style by prefixing a new GUID, so id "X" becomes "{guid}-X". The setting
            // command above still uses the old id, which is why it comes first in the returned
            // list.
            var deleteStyle = StyleCommandCon.UpdateStyleCommand(style.Id, StyleId.New($"{createGuid()}-{style.Id}"), None, None, None, None, None, None, None);

            return List(hiddenSettingCommand, deleteStyle);
        }

        /// <summary>
        /// Among built-in styles with the same name, the fold keeps the one with the highest
        /// edition that is still below the inserted style's edition. For an inserted edition 3 and
        /// candidates 1, 2, 4 in that order it goes None, then 1, then 2, and 4 is skipped. If one
        /// is found, only the changes from it are emitted; if none is found, the style is created
        /// outright.
        /// </summary>
        private static Either<Failure,Lst<StyleCommand>> BuildInStyleForHiddenStyle(Lst<StyleDefinition> styles,StyleDefinition style)
        {
            return styles
                .Filter(baseStyle => baseStyle.IsBuiltInStyle && baseStyle.Id.Name == style.Id.Name)
                .Fold(
                    Option<StyleDefinition>.None,
                    (option, baseStyle) =>
                        option.Match<Option<StyleDefinition>>(
                            modBase =>
                                (baseStyle.Id.Edition < style.Id.Edition && modBase.Id.Edition < baseStyle.Id.Edition)?
                                    baseStyle:
                                    modBase,
                            () =>
                                (baseStyle.Id.Edition < style.Id.Edition)?
                                    baseStyle:
                                    option
                        )
                )
                .Match<Either<Failure, Lst<StyleCommand>>>(
                    baseStyle => StyleMerger.CalculateChanges(baseStyle, style),
                    () => List<StyleCommand>(StyleCommandCon.CreateStyleCommand(style))
                );
        }

        /// <summary>
        /// Writes the patch to "{FromChecksum}.patch" in an existing directory, one encoded command
        /// per line. A missing directory or any I/O or encoding exception is returned as a Failure.
        /// </summary>
        public static Either<Failure, StylePatch> WritePatch(StylePatch patch, string directory)
        {
            if (!System.IO.Directory.Exists(directory))
            {
                return Failure.New($"no directory:{directory}");
            }

            try
            {
                var filepath = System.IO.Path.Combine(directory, $"{patch.FromChecksum}.patch");

                var lines = patch.Data.Map(ConvertStyleCommandToBase64);

                System.IO.File.WriteAllLines(filepath, lines);

                return patch;
            }
            catch (Exception ex)
            {
                return Failure.New(ex);
            }
        }

        /// <summary>
        /// Reverses WritePatch. The checksum comes from the file name and each line is decoded back
        /// into a command. Any exception becomes a Failure carrying its message.
        /// </summary>
        public static Either<Failure,StylePatch> ReadPatch(string filepath)
        {
            try
            {
                var checksum = System.IO.Path.GetFileNameWithoutExtension(filepath).Replace(".patch", String.Empty);
                var lines = System.IO.File.ReadLines(filepath);
                var commands = new Lst<StyleCommand>(lines.Map(ConvertBase64ToStyleCommand));

                return new StylePatch(StylePatchChecksum.New(checksum), commands);
            }
            catch (Exception ex)
            {
                return Failure.New(ex.Message);
            }
        }

        /// <summary>
        /// Serializes the command to JSON, encrypts it with patchKey and Base64-encodes the bytes
        /// so that it fits on one text line.
        /// </summary>
        static string ConvertStyleCommandToBase64(StyleCommand command)
        {
            return
                Convert.ToBase64String(
                    CipherDelegates<string>.Encryptor(
                        patchKey,
                        JsonConvert.SerializeObject(command)
                    )
                );
        }

        static StyleCommand ConvertBase64ToStyleCommand(string command)
        {
            return
                JsonConvert.DeserializeObject<StyleCommand>(
                    CipherDelegates<string>.Decryptor(
                        patchKey,
                        Convert.FromBase64String(command)
                    )
                );
        }

        /// <summary>
        /// Loads every built-in style (the list call is made with true) and checksums them. This
        /// value is what patch file names and FromChecksum are compared against.
        /// </summary>
        public static StylePatchChecksum GetBuiltInStylesPatchChecksum(this IStyleReaderService service)
        {
            var builtInStyles = service.GetBuiltInStyles(true).Bind(id => service.GetStyle(id));

            var checksum = new StylePatchChecksum(builtInStyles);

            return checksum;
        }

        /// <summary>
        /// Refuses to run a patch unless the current built-in styles still match the checksum
        /// recorded when the patch was made. On a match the commands go to the style service in
        /// their stored order.
        /// </summary>
        public static Either<Failure,Unit> ApplyPatchForBuiltInStyles(IStyleReaderWriterService styleService, StylePatch patch)
        {
            try
            {
                var checksum = styleService.GetBuiltInStylesPatchChecksum();

                if (patch.FromChecksum != checksum)
                {
                    return Failure.New("Styles have changed since this patch was created. Update the styles and the patch again");
                }

                return styleService.ProcessCommands(patch.Data);
            }
            catch (Exception ex)
            {
                return Failure.New(ex);
            }
        }

        /// <summary>
        /// A missing patch folder is not an error: the service is returned unchanged.
        /// </summary>
        public static Either<Failure,IStyleReaderWriterService> ApplyPatchesInDirectory(IStyleReaderWriterService styleService, string patchFolder)
        {
            if (!System.IO.Directory.Exists(patchFolder))
            {
                return Right(styleService);
            }

            var patchesInFolder = System.IO.Directory.EnumerateFiles(patchFolder, "*.patch").Select(System.IO.Path.GetFileName).ToList();
            var nextPatch = CreatePatchFilename(styleService);

            // Each applied patch changes the built-in styles and so their checksum, so the next
            // file name is recomputed after every step; patches therefore chain from one checksum
            // to the next, and the loop ends when no file matches the current checksum. An applied
            // patch leaves the list, so one that keeps the checksum unchanged is not read again.
            while(patchesInFolder.Contains(nextPatch))
            {
                // Turns the Unit result of a successful apply back into the service, so that
                // failures and success share one result type.
                var result = 
                        ReadPatch(System.IO.Path.Combine(patchFolder,nextPatch))
                            .Bind(patch => StylePatcher.ApplyPatchForBuiltInStyles(styleService, patch))
                            .Match<Either<Failure, IStyleReaderWriterService>>(unit => Right<Failure, IStyleReaderWriterService>(styleService),failure => failure);

                // The first patch that fails to read or apply ends the loop, and its failure is
                // returned without trying any later patches.
                if(result.IsLeft)
                {
                    return result;
                }

                patchesInFolder.Remove(nextPatch);
                nextPatch = CreatePatchFilename(styleService);
            }

            return Right(styleService);
        }

        /// <summary>
        /// Uses the same "{checksum}.patch" naming as WritePatch, so the file matching the current
        /// built-in styles is the next one to apply.
        /// </summary>
        static string CreatePatchFilename(IStyleReaderService styleService)
        {
            return $"{styleService.GetBuiltInStylesPatchChecksum()}.patch";
        }
    }
}
