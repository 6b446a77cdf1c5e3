using System.Collections.Generic;
using LanguageExt;
using TorvoTor.DataTypes;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;

namespace TorvoTor.PerfectIt.Styles
{
   /// <summary>
   /// Defines the functionality required to import and export style definitions.
   /// </summary>
   public interface IStyleImportExportService
   {
      /// <summary>
      /// Imports the style at the given path. The style will have a new style ID.
      /// </summary>
      /// <param name="filename">The serialized style definition.</param>
      /// <returns>The (possibly updated) style.</returns>
      Either<Failure, StyleDefinition> ImportStyle(string filename);

      /// <summary>
      /// Exports the given style to a file.
      /// </summary>
      /// <param name="style">The style.</param>
      /// <param name="filename">The filepath to export the style to.</param>
      /// <param name="extension">The filename extension.</param>
      /// <returns>The result.</returns>
      Either<Failure, Unit> ExportStyle(StyleDefinition style, string filename, string extension = ".pft");
   }

   /// <summary>A class used to read styles from the cache.</summary>
   public interface IStyleReaderService
   {
      /// <summary>
      /// Gets a sequence of available styles.
      /// </summary>
      /// <param name="styleLock">The style lock.</param>
      /// <param name="showHiddenStyles">A flag indicating whether to show hidden styles.</param>
      /// <param name="filterOldStyles">A flag indicating whether to filter out old (deleted) styles.</param>
      /// <returns>The result.</returns>
      Lst<StyleId> GetAvailableStyles(StyleLocks styleLock = default(StyleLocks), bool showHiddenStyles = false, bool filterOldStyles = true);

      /// <summary>
      /// Gets a sequence of unavailable styles.
      /// </summary>
      /// <param name="styleLock">The style lock.</param>
      /// <param name="showHiddenStyles">A flag indicating whether to show hidden styles.</param>
      /// <param name="filterOldStyles">A flag indicating whether to filter out old (deleted) styles.</param>
      /// <returns>The result.</returns>
      Lst<StyleId> GetUnavailableStyles(StyleLocks styleLock = default(StyleLocks), bool showHiddenStyles = false, bool filterOldStyles = true);

      /// <summary>
      /// Gets the built-in styles.
      /// </summary>
      /// <param name="showHiddenStyles">A flag indicating whether to show hidden styles.</param>
      /// <returns>The result.</returns>
      Lst<StyleId> GetBuiltInStyles(bool showHiddenStyles = false);

      /// <summary>
      /// Gets the style.
      /// </summary>
      /// <param name="styleId">The style identifier.</param>
      /// <returns>The result.</returns>
      Option<StyleDefinition> GetStyle(StyleId styleId);

      /// <summary>
      /// Gets a style with the given checksum.
      /// </summary>
      /// <param name="checksum">The checksum.</param>
      /// <returns>The result.</returns>
      Option<StyleDefinition> GetStyle(StyleChecksum checksum);

      /// <summary>
      /// Gets the style and the lock on the style.
      /// </summary>
      /// <param name="styleId">The style identifier.</param>
      /// <returns>The style and lock, if present.</returns>
      Option<(StyleDefinition style, StyleLocks @lock)> GetStyleAndLock(StyleId styleId);

      /// <summary>
      /// Gets the parent style for the given style.
      /// </summary>
      /// <param name="parentStyleChecksum">The parent style checksum.</param>
      /// <param name="parentStyleId">The parent style identifier.</param>
      /// <returns>The style, if present.</returns>
      Option<StyleDefinition> GetParentStyle(StyleChecksum parentStyleChecksum, Option<StyleId> parentStyleId);
   }

   /// <summary>
   ///   Stores settings for a set of styles.
   /// </summary>
   public interface IStyleReaderWriterService
      : IStyleReaderService
   {
      /// <summary>Processes a command, returning the style.</summary>
      /// <param name="cmd">The command to process.</param>
      Either<Failure, StyleDefinition> ProcessCommand(StyleCommand cmd);

      /// <summary>Processes a sequence of commands.</summary>
      /// <param name="cmds">The commands.</param>
      /// <returns>The result of processing the commands.</returns>
      Either<Failure, Unit> ProcessCommands(IEnumerable<StyleCommand> cmds);

      /// <summary>
      /// Rebuilds the style cache.
      /// </summary>
      Either<Failure, Lst<StyleId>> RebuildCache();

      /// <summary>
      /// Adds a style.
      /// </summary>
      /// <param name="style">The style.</param>
      /// <param name="styleLocks">The style locks.</param>
      /// <returns>The result.</returns>
      Either<Failure, IStyleReaderWriterService> AddStyle(
         StyleDefinition style,
         StyleLocks styleLocks = default(StyleLocks));
   }

   /// <summary>
   /// Represents the persistence of style information.
   /// </summary>
   public interface IStyleRepository
   {
      /// <summary>
      /// Gets a summary of all styles present in the repository.
      /// </summary>
      /// <param name="showHidden">A flag indicating whether to show hidden styles.</param>
      /// <returns>The result.</returns>
      Either<Failure, Map<StyleId, StyleLocks>> GetStyleSummary(bool showHidden);

      /// <summary>
      /// Gets the styles in the current cache.
      /// </summary>
      /// <param name="defaultCache">The default cache.</param>
      /// <returns>The result.</returns>
      Either<Failure, StyleCache> GetStyles(StyleCache defaultCache);

      /// <summary>
      /// Saves the style to storage.
      /// </summary>
      /// <param name="evt">The event to process.</param>
      /// <param name="cache">The in-memory cache.</param>
      /// <returns>The result.</returns>
      Either<Failure, StyleCache> SaveStyles(StyleEvent evt, StyleCache cache);

      /// <summary>
      /// Saves the style to storage.
      /// </summary>
      /// <param name="evts">The events to process.</param>
      /// <param name="cache">The in-memory cache.</param>
      /// <returns>
      /// The result.
      /// </returns>
      Either<Failure, StyleCache> SaveStyles(Seq<StyleEvent> evts, StyleCache cache);

      /// <summary>
      /// Rebuilds the style reader/writer from the persistent data store.
      /// </summary>
      /// <param name="defaultCache">The default in-memory style.</param>
      Either<Failure, StyleCache> RebuildCache(StyleCache defaultCache);
   }

   /// <summary>
   /// Defines the functionality required to serialize and deserialize a serialized style.
   /// </summary>
   public interface IStyleSerializer
   {
      /// <summary>
      /// Reads the style from the given file path.
      /// </summary>
      /// <param name="filepath">The filepath.</param>
      /// <returns>The result.</returns>
      Either<Failure, StyleDefinition> ReadStyle(string filepath);

      /// <summary>
      /// Writes the style to the given file path.
      /// </summary>
      /// <param name="style">The style.</param>
      /// <param name="filepath">The filepath.</param>
      /// <returns>The result of writing the style.</returns>
      Either<Failure, Unit> WriteStyle(StyleDefinition style, string filepath);
   }
}
