/*
 * Reads the custom styles from a PerfectIt 5 SQLite style database and hands them, with a backup
 * transform, to StyleUpgrader.Upgrade. It then turns the result into style commands and saves them
 * through the given style service. Each step returns an Either, so Bind stops at the first Failure
 * and returns it.
 */
using TorvoTor.DataTypes;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.Styles.Database.PerfectIt5;
using TorvoTor.PerfectIt.Styles.Serialization.Xml.PerfectIt4.Transforms;
using LanguageExt;
using static LanguageExt.Prelude;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PerfectIt.Shared.Helpers.Styles {
    public static class PerfectIt5StyleUpgrader {
        public static Either<Failure, Lst<StyleDefinition>> Upgrade( IStyleReaderWriterService styleService, string dbPath, string backupPath = "") {
            // The local function captures backupPath, so the transform fits the single-argument
            // signature that UpgradeImpl expects.
            Either<Failure, StyleDefinition> BackupCommand(StyleDefinition s) => BackupStyle(s, backupPath);
            var legacyStyleService = new StyleService(new StyleEventSqlLiteRepository(dbPath), StyleCache.Empty);

            return UpgradeImpl(styleService, legacyStyleService, BackupCommand);
        }

        /// <summary>
        /// The legacy reader and backup transform are parameters, so callers can supply their own
        /// instead of the SQLite-backed ones built by Upgrade.
        /// </summary>
        public static Either<Failure, Lst<StyleDefinition>> UpgradeImpl(IStyleReaderWriterService styleService, IStyleReaderService legacyStyleService, Func<StyleDefinition, Either<Failure, StyleDefinition>> backupTransform) {
            return StyleUpgrader.Upgrade(
                    () => GetCustomStyles(legacyStyleService),
                    List(backupTransform)
                ).Bind(GenerateStyleCommands)
                .Bind(styleService.AddOrUpdateStyles);
        }

        private static Either<Failure, IEnumerable<StyleDefinition>> GetCustomStyles(IStyleReaderService service) {
            var ids = service.GetAvailableStyles(StyleLocksExtensions.SkeletonKey(), false, true);
            // Somes drops ids whose lookup returns None, and built-in styles are filtered out, so
            // only custom styles continue.
            var styles = ids.Map(service.GetStyle).Somes()
                .Filter(style => !style.IsBuiltInStyle)
                .ToList();

            return styles;
        }

        private static Either<Failure, Lst<StyleCommand>> GenerateStyleCommands(IEnumerable<StyleDefinition> styles) =>
            styles.Map(StyleCommandCon.CreateStyleCommand).Freeze();

        private static Either<Failure, StyleDefinition> BackupStyle(StyleDefinition style, string backupPath) {
            // An empty backupPath skips directory creation and is passed on unchanged.
            if (!string.IsNullOrEmpty(backupPath) && !Directory.Exists(backupPath)) {
                Directory.CreateDirectory(backupPath);
            }
            return PerfectIt5BackupStyleTransform.BackupStyle(style, backupPath);
        }
    }
}
