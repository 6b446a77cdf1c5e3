using System;
using System.Diagnostics;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Styles.Comparers;
using TorvoTor.PerfectIt.Styles.Helpers;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Combiners
{
	public static class StyleOptionsCombiner
	{
		static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(StyleOptionsCombiner));
		/// <summary>
		/// Combine the style rule from the root style into the additional, overriding options where necessary
		/// </summary>
		/// <returns>Additional combined with root</returns>
		public static Either<Failure, StyleDefinition> Combine(StyleDefinition rootStyle, StyleDefinition additionalStyle, StyleDefinition combinedStyle)
		{
			String[] paramNames = new String[3];
			Object[] paramValues = new Object[3];
			paramNames[0] = "rootStyle";
			paramValues[0] = rootStyle;
			paramNames[1] = "additionalStyle";
			paramValues[1] = additionalStyle;
			paramNames[2] = "combinedStyle";
			paramValues[2] = combinedStyle;
			log.TraceEnter("Combine", (Tuple<String, String>[]) null, paramNames, paramValues);
			// The timestamp is taken before any work, so TraceLeave can report elapsed ticks on
			// both the success path and the exception path.
			Int64 memberTimestamp = Stopwatch.GetTimestamp();
			Either<Failure, StyleDefinition> rtn;
			try
			{
				// Styles are compared by Id only, so two distinct definitions with the same Id are
				// rejected as the same style and no merge happens.
				if (rootStyle.Id == additionalStyle.Id)
				{
					rtn =	Prelude.Left<Failure, StyleDefinition>(Failure.New(
					                                             "Root style and additional style are the same."));
				}
				else
				{
					rtn = (Either<Failure, StyleDefinition>) CheckTypes.All.Fold<StyleDefinition>(combinedStyle, 
					                                                                               (StyleDefinition x, CheckType y) =>
										                                                            x.CheckStyleCombine(
											                                                           rootStyle, additionalStyle, y));
				}
			} 
			catch (Exception exception) 
			{ 
				var ex = exception; 

				String[] exceptionNames = new String[1]; 
				Object[] exceptionValues = new Object[1]; 
				exceptionNames[0] = "Log.ex"; 
				exceptionValues[0] = ex; 
				// Exceptions are traced with the elapsed time and rethrown unchanged, so callers
				// get the exception rather than a Left.
				log.TraceLeave("Combine",  (Tuple<String, String>[])null, memberTimestamp, 
				Stopwatch.GetTimestamp(), exceptionNames, exceptionValues);

				 throw; 
			} 

			String[] returnNames = new String[1]; 
			Object[] returnValues = new Object[1]; 

			returnNames[0] = null; 
			returnValues[0] = rtn; 

			log.TraceLeave("Combine", (Tuple<String, String>[]) null, memberTimestamp, Stopwatch.GetTimestamp(), returnNames,
				returnValues); 

			return rtn;
		}

		static StyleDefinition CheckStyleCombine(this StyleDefinition x, StyleDefinition rootStyle, 
			StyleDefinition additionalStyle, CheckType checkType)
		{
		    // Only the Options of each rule found for this check type are compared and merged;
		    // nothing else from the rules is carried into x here.
		    var rootStyleCheck = PreferenceListExtensions.FindStyleRules(rootStyle, checkType.Id).Options;
		    var additionalStyleCheck = PreferenceListExtensions.FindStyleRules(additionalStyle, checkType.Id).Options;
		    // When both option lists compare equal there is nothing to reconcile, so the
		    // additional list is added as it is and the merge is skipped.
		    if (rootStyleCheck == additionalStyleCheck)
		    {
		        return StyleDefinitionRuleHelpers.Add(x, checkType.Id, additionalStyleCheck);
		    }

		    var options = ListMergeExtensions.vf(
		        rootStyleCheck,
		        additionalStyleCheck,
		        checkType,
		        RecheckOption
		    );

		    return StyleDefinitionRuleHelpers.Add(x, checkType.Id, options);
		}

		/// <summary>
		/// Walks the root options in order, starting from an empty list. For each root option,
		/// AddChosenStyleOption decides what enters the result, given the additional options, the
		/// exclusion keys, a key matcher and a conversion from a key and value to a preference
		/// type.
		/// </summary>
		static Lst<StyleOption> RecheckOption(
			CheckType x,
			Lst<StyleOption> rootStyleCheck,
			Lst<StyleOption> additionalStyleCheck)
		{
			return rootStyleCheck.Fold(Lst<StyleOption>.Empty,
			                           (Lst<StyleOption> acc, StyleOption s) =>
			                           {
				                           // The exclusion list is rebuilt for every root option;
				                           // it holds three literal keys plus one string read
				                           // through ResourceStringDecoder.
				                           Lst<string> exclusions =
					                           List("Default", "InsertFootnote",
					                                "DeleteFootnote", ResourceStringDecoder.GetString(-570909312));

				                           // The matcher compares option keys only, so an
				                           // additional option with the same key as s counts as
				                           // its counterpart whatever its value.
				                           return PreferenceListExtensions.AddChosenStyleOption(acc, x, s, additionalStyleCheck,
				                                                                                exclusions,
				                                                                                k => StyleRuleComparer.MatchStyleOptionKeys(k, s),
				                                                                                (z, y) =>
					                                                                                CheckPreferenceTypeExtensions.FromKey(
						                                                                                PreferenceListExtensions.GetPreferencesForCheckOption(z, y.Key),
						                                                                                y.Value));
			                           });
		}
	}
}
