/*
 * Imports style definitions from files and exports them to files. Import is a chain of Either
 * steps: deserialize with the import serializers, validate, fill missing fine-tuning values, then
 * apply the configured transforms in order. The first Left stops the chain and is returned. Export
 * hands the style to the single export serializer and turns a thrown exception into a Failure.
 * Each public method traces entry and exit, and logs and rethrows anything that escapes.
 */
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Transforms;
using LanguageExt;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using TorvoTor.PerfectIt.Styles.Serialization.Xml;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles
{
	public class StyleImportExportService : IStyleImportExportService
	{
		private readonly Lst<IStyleSerializer> importSerializers;
		private readonly IStyleSerializer exportSerializer;
		private readonly Lst<StyleTransform> styleTransforms;
		/// <summary>
		/// A transform may return a changed style, or reject it with a Left, which ends the import.
		/// </summary>
		public delegate Either<Failure, StyleDefinition> StyleTransform(StyleDefinition style);

		public StyleImportExportService(IEnumerable<IStyleSerializer> importSerializers, IStyleSerializer exportSerializer, Lst<StyleTransform> styleTransforms)
		{
			log.TraceEnter(e.aj(-1421443364), null, new[]{ e.aj(-1421443309), e.aj(-1421443317), e.aj(-1421443294) }, new object[]{importSerializers, exportSerializer, styleTransforms});
			var start = Stopwatch.GetTimestamp();
			try
			{
				// The enumerable is copied into an immutable Lst, so it is enumerated only once,
				// at construction.
				this.importSerializers = new Lst<IStyleSerializer>(importSerializers);
				this.exportSerializer = exportSerializer;
				this.styleTransforms = styleTransforms;
			}
			catch (Exception ex)
			{
				log.TraceLeave(e.aj(-1421443364), null, start, Stopwatch.GetTimestamp(), new[]{ e.aj(-1421443644) }, new object[] {ex});
				throw;
			}

			log.TraceLeave(e.aj(-1421443364), null, start, Stopwatch.GetTimestamp(), null, null);
		}

		/// <summary>
		/// Being static, this is initialized before any constructor runs, so its position after the
		/// constructor does not matter.
		/// </summary>
		private static TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(StyleImportExportService));

		public Either<Failure, StyleDefinition> ImportStyle(string filename)
		{
			log.TraceEnter(e.aj(-1421443352), null, new[]{ e.aj(-1421443941) }, new object[]{filename});
			var start = Stopwatch.GetTimestamp();
			try
			{
				Either<Failure, StyleDefinition>  r = SerializationHelper.DeserializeStyle(importSerializers, filename);
				r = r.Bind(SerializationHelper.ValidateStyleDefinition);
				r = r.Bind(FineTuningMissingValueTransforms.Transform);
				Either<Failure, StyleDefinition> final = r.Bind(TransformStyle);
				log.TraceLeave(e.aj(-1421443352), null, start, Stopwatch.GetTimestamp(), new string[]{ null }, new object[]{final});
				return final;
			}
			catch (Exception ex)
			{
				log.TraceLeave(e.aj(-1421443352), null, start, Stopwatch.GetTimestamp(), new[]{ e.aj(-1421443644) }, new object[] {ex});
				throw;
			}
		}

		/// <summary>
		/// Transform styles
		/// </summary>
		private Either<Failure, StyleDefinition> TransformStyle(Lst<StyleTransform> styleTransforms, 
			StyleDefinition style)
		{
			// Starts from Right(style) and binds each transform in list order. With [a, b] the
			// result is b(a(style)). If a returns a Left, b is never called. An empty list returns
			// the style unchanged.
			return styleTransforms.Fold(Right<Failure, StyleDefinition>(style), (x, y) => x.Bind(s => y(s))); 
		}

		/// <summary>
		/// Export a style that does the filename extensions
		/// </summary>
		public Either<Failure, Unit> ExportStyle(StyleDefinition style, string filename, string extension = ".pft")
		{
			log.TraceEnter(e.aj(-1421443442), null, new[]{ e.aj(-1421443748), e.aj(-1421443941), e.aj(-1421443958) }, new object[]{style, filename, extension});
			var start = Stopwatch.GetTimestamp();
			try
			{
				// IfFail turns an exception thrown by WriteStyle into a Failure, so callers get a
				// Left instead of an exception.
				var r = Prelude.Try(() => SerializationHelper.WriteStyle(exportSerializer, filename, style, extension))
					.IfFail(x => Failure.New(x));

				log.TraceLeave(e.aj(-1421443442), null, start, Stopwatch.GetTimestamp(), new string[]{ null }, new object[]{r});
				return r;
			}
			catch (Exception ex)
			{
				log.TraceLeave(e.aj(-1421443442), null, start, Stopwatch.GetTimestamp(), new[]{ e.aj(-1421443644) }, new object[] {ex});
				throw;
			}
		}

		#region private

		/// <summary>
		/// Fixes the stored transform list so that the method matches the one-argument shape Bind
		/// expects in ImportStyle.
		/// </summary>
		private Either<Failure, StyleDefinition> TransformStyle(StyleDefinition style)
		{
			return TransformStyle(styleTransforms, style);
		}

		#endregion
	}
}
