/*
 * Exposes one folder of style files to StyleEventRepository as created-style events. The
 * constructor passes the base a deferred reader, so the folder is listed only when the base
 * invokes it. Each matching file is deserialized with the supplied serializers and validated, and
 * a file that fails either step is dropped. Of the other static delegates, most return a Failure,
 * and setAllStyles hands back its input.
 */
using TorvoTor.DataTypes;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using TorvoTor.PerfectIt.Styles.Repositories;
using LanguageExt;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Serialization.Xml
{
	public class StyleXmlFileRepository : StyleEventRepository
	{
		private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(StyleXmlFileRepository));

		private static readonly Func<IEnumerable<IStyleSerializer>, string, Either<Failure, Seq<StyleEvent>>> getAllStyleEvents = (serializers, folderPath) =>
		{
			try
			{
				// GetFiles yields full paths, which are cut to bare names here and rebuilt by
				// CreateFullPath. The fold starts empty, so an empty folder gives Right of an
				// empty Seq.
				return Directory.GetFiles(folderPath, e.aj(-1421443994)).Select(Path.GetFileName).Fold(LanguageExt.Seq<StyleEvent>.Empty, (events, fileName) =>
				{
					var result = par((IEnumerable<IStyleSerializer> styleSerializers, string path) => SerializationHelper.DeserializeStyle(styleSerializers, path), serializers)(StyleXmlFileRepository.CreateFullPath(folderPath, fileName));
					result = result.Bind(SerializationHelper.ValidateStyleDefinition);
					// A failed file leaves the accumulator unchanged, so one bad file does not
					// stop the rest from loading.
					return result.Match(style => events.Add(StyleEventCon.CreatedStyleEvent(style)), failure => events);

				});
			}
			catch (Exception ex)
			{
				// Covers a throw from listing the folder, such as a missing directory, or from
				// anything inside the fold; only the message is kept.
				return Failure.New(ex.Message);
			}
		};
		private static readonly Func<Seq<StyleEvent>, Either<Failure, Seq<StyleEvent>>> addStyleEvent = events =>
		{
			return Failure.New(e.aj(-1421443990));
		};
		private static readonly Func<Either<Failure, Map<StyleId, StyleDefinition>>> getAllStyles = () =>
		{
			return Failure.New(e.aj(-1421444043));
		};
		private static readonly Func<bool, Either<Failure, Map<StyleId, StyleLocks>>> getAllStyleLocks = (flag) =>
		{
			return Failure.New(e.aj(-1421444043));
		};
		private static readonly Func<Map<StyleId, StyleDefinition>, Either<Failure, Map<StyleId, StyleDefinition>>> setAllStyles = (styles) =>
		{
			return styles;
		};
		private static readonly Func<Either<Failure, Unit>> clearAllStyles = () =>
			{
				return Failure.New(e.aj(-1421443111));
			};

		/// <summary>
		/// Reads the style files of one folder with the given serializers.
		/// </summary>
		public StyleXmlFileRepository(IEnumerable<IStyleSerializer> serializers, string folderPath)
			: base(() => getAllStyleEvents(serializers, folderPath), getAllStyles, getAllStyleLocks, addStyleEvent, setAllStyles, clearAllStyles)
		{
		}

		private static string CreateFullPath(string folderPath, string fileName)
		{
			// Adds the suffix text only when the name does not already contain it somewhere, then
			// joins folder and name with a fixed separator string.
			fileName = fileName.Contains(e.aj(-1421443162)) ? fileName : (fileName + e.aj(-1421443162));
			return folderPath + e.aj(-1421443155) + fileName;
		}
	}
}
