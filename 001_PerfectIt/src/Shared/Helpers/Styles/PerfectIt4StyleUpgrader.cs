/*
 * Moves style definitions from a PerfectIt4 database into the current style service. The database
 * is read lazily through a delegate, and StyleUpgrader receives a list of per-style transforms:
 * backup, parent legacy checksum update, and old consistency check conversion. The upgraded styles
 * are then validated against the built-in styles before being added or updated. Each step returns
 * an Either, so the first Failure stops the chain.
 */
using System;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Serialization.Xml.PerfectIt4.Transforms;
using TorvoTor.PerfectIt.Styles.Transforms;
using LanguageExt;
using static LanguageExt.Prelude;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.Styles.Database.PerfectIt4.Helpers;
using TorvoTor.DataTypes;
using System.IO;
using TorvoTor.PerfectIt.DataTypes.Styles;

namespace PerfectIt.Shared.Helpers.Styles
{
    public static class PerfectIt4StyleUpgrader
    {
        public static Either<Failure, Lst<StyleDefinition>> Upgrade(IStyleReaderWriterService styleService, string dbPath, string backupPath = "")
        {
            // The lambda captures backupPath so that BackupStyle fits the single-argument
            // transform shape used by the other entries.
            return StyleUpgrader.Upgrade(() => DatabaseReader.Read(dbPath),
                    List<Func<StyleDefinition, Either<Failure, StyleDefinition>>>(
                    style => BackupStyle(style, backupPath),
                    UpdateParentLegacyChecksumTransform.Transform,
                    UpdateOldCheckConsistencyToNewTransform.Transform
                    ))
                .Bind(s => OldStyleImportHelpers.ValidateAndCreateCommands(styleService, StyleChecksumHelpers.BuiltInStyles, new Lst<StyleDefinition>(s)))
                .Bind(styleService.AddOrUpdateStyles);
        }

        static Either<Failure, StyleDefinition> BackupStyle(StyleDefinition style, string backupPath)
        {
            // An empty backupPath skips creating the folder. The path is still passed on
            // unchanged.
            if (!string.IsNullOrEmpty(backupPath) && !Directory.Exists(backupPath))
            {
                Directory.CreateDirectory(backupPath);
            }
            return PerfectIt4BackupStyleTransform.BackupStyle(style, backupPath);
        }
    }
}
