using System;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Transforms;
using LanguageExt;
using Prelude = LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles
{
	/// <summary>
	///     Utility class containing methods to combine together two or more <see cref="StyleDefinition">StyleDefinitions</see>.
	/// </summary>
	public static class StyleCombiner
	{
		private static readonly LoggerAdapter _logger = LogManagerAdapter.GetLogger(typeof(StyleCombiner));

		/// <summary>
		///     Combines the definition in <paramref name="rootStyle" /> with the definition in
		///     <paramref name="additionalStyle" /> using <paramref name="combiners" />.
		/// </summary>
		/// <param name="combiners">
		///     The <see cref="Combiner">Combiners</see> to apply while combining the styles.
		///     Each combiner only "affects" part of the style definition so apply them in the correct order.
		/// </param>
		/// <param name="rootStyle">The root style providing any base values or overrides.</param>
		/// <param name="additionalStyle">The additional style providing any addition values or overrides.</param>
		/// <param name="combineStyleId">The StyleId to use when combining the styles.</param>
		/// <returns>
		///     If successful a <see cref="StyleDefinition" /> containing the values of both non-empty styles.
		///     If unsuccessful a <see cref="Failure" /> will be returned detailing why combining the styles failed.
		/// </returns>
		public static Either<Failure, StyleDefinition> Combine(
			Lst<Combiner> combiners,
			StyleDefinition rootStyle,
			StyleDefinition additionalStyle,
			StyleId combineStyleId
		)
		{
			const string methodName = nameof(Combine);
			// Parameter names are paired positionally with the values that follow, so keep both
			// lists in the same order.
			_logger.TraceEnter(methodName, null, new[]
				{
					nameof(combiners),
					nameof(rootStyle),
					nameof(additionalStyle),
					nameof(combineStyleId),
				}, combiners, rootStyle, additionalStyle, combineStyleId
			);
			// Raw tick count rather than a Stopwatch instance; TraceLeave receives start and end
			// ticks to compute the duration.
			var stopwatch = System.Diagnostics.Stopwatch.GetTimestamp();
			Either<Failure, StyleDefinition> result;
			try
			{
				// Seeded with an empty style carrying combineStyleId and the additional style's
				// description; each combiner receives the previous result as combined. Bind
				// short-circuits, so after the first Left no later combiner or transform runs and
				// that Failure is returned. With no combiners, the seed itself goes through both
				// transforms.
				result = combiners
					.Fold(Prelude.Right<Failure, StyleDefinition>(
						StyleDefinition.Empty.With(
							Id: combineStyleId,
							Description: additionalStyle.Description
						)
					), (x, y) => x.Bind(z => y(root: rootStyle, additional: additionalStyle, combined: z)))
					.Bind(ZeroUniqueIdTransform.Transform)
					.Bind(DuplicateUniqueIdTransform.Transform);
			}
			catch (Exception ex)
			{
				// An exception from a combiner or transform is traced with the elapsed timestamps
				// and rethrown unchanged; it is never converted into a Failure.
				_logger.TraceLeave(methodName, null, stopwatch, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(ex) }, ex);
				throw;
			}
			// Traces the Either result whether it is Left or Right, so failed merges are logged
			// here too rather than in the catch.
			_logger.TraceLeave(methodName, null, stopwatch, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, result);
			return result;
		}

		/// <summary>
		///     Defines a method that combines two <see cref="StyleDefinition">StyleDefinitions</see>.
		/// </summary>
		/// <param name="root">The root style to combine.</param>
		/// <param name="additional">The additional style to combine.</param>
		/// <param name="combined">The style definition.</param>
		/// <returns>A combined <see cref="StyleDefinition" />.</returns>
		public delegate Either<Failure, StyleDefinition> Combiner(
			StyleDefinition root,
			StyleDefinition additional,
			StyleDefinition combined
		);
	}
}
