/*
 * Moves check state between the app model and the TestData record that checks read and write. The
 * model keeps one CheckDataModel per check id, created on first read, plus one
 * CommonCheckDataModel shared by all checks. ToTestData merges the two. UpdateFromTestData with
 * ToCommonCheckDataModel splits a TestData back apart. Passed-check flags are a map in the model
 * and a bool array indexed by check id in TestData. ResetDocumentData drops document and per-check
 * state and leaves common data at defaults with a single-file run type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using static LanguageExt.Prelude;


namespace PerfectIt.Models
{
	public static class AppModelExtensions
	{
		/// <summary>
		/// Reading creates the current check's entry, so this mutates CheckData. The same instance
		/// comes back on every later call until CheckData is replaced or AddOrUpdate overwrites
		/// that id.
		/// </summary>
		public static CheckDataModel GetCurrentCheckDataModel<TDocument, TRange>(
		  this AppModel<TDocument, TRange> model)
		{
			if (!model.CheckData.ContainsKey(model.CurrentCheck.Id))
			{
				model.CheckData.Add(model.CurrentCheck.Id, new CheckDataModel());
			}
			return model.CheckData[model.CurrentCheck.Id];
		}
		/// <summary>
		/// Returns the result model of the given check, created empty on first access like the
		/// current check's.
		/// </summary>
		public static CheckDataModel GetCheckDataModel<TDocument, TRange>(AppModel<TDocument, TRange> model, CheckType check)
		{
			if (!model.CheckData.ContainsKey(check.Id))
			{
				model.CheckData.Add(check.Id, new CheckDataModel());
			}
			return model.CheckData[check.Id];
		}
		/// <summary>
		/// Returns the check set of the given check, created empty on first access.
		/// </summary>
		public static CheckSet GetCheckSet<TDocument, TRange>(AppModel<TDocument, TRange> model, CheckType check)
		{
			if (!model.CheckSets.ContainsKey(check.Id))
			{
				model.CheckSets.Add(check.Id, new CheckSet());
			}
			return model.CheckSets[check.Id];
		}
		/// <summary>
		/// The check of the given display name; the empty check type when there is none.
		/// </summary>
		public static CheckType GetCheckTypeForName<TDocument, TRange>(this AppModel<TDocument, TRange> model, string name)
		  => TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.GetByDisplayName(name).IfNone(CheckType.Empty);
		/// <summary>
		/// A check runs while the pane shows the loading view, in which the ribbon is switched off.
		/// </summary>
		public static bool CheckIsRunning<TDocument, TRange>(this AppModel<TDocument, TRange> model)
		  => model.CurrentView == PerfectIt.DataTypes.CurrentViews.Loading;
		/// <summary>
		/// Marks the current view as unknown, so the next screen is worked out again from the
		/// current check.
		/// </summary>
		public static void InvalidateView<TDocument, TRange>(this AppModel<TDocument, TRange> model)
		  => model.CurrentView = PerfectIt.DataTypes.CurrentViews.Unknown;
		/// <summary>
		/// Builds a new TestData from the current check's stored results plus the shared common
		/// data. Arrays and other reference values are shared, not copied. Reassigned fields reach
		/// the model only when copied back, for example with UpdateFromTestData.
		/// </summary>
		public static TestData GetCurrentCheckData<TDocument, TRange>(this AppModel<TDocument, TRange> model)
	  => model.GetCurrentCheckDataModel().ToTestData(model.CommonCheckData);
		public static FixData GetCurrentFixData<TDocument, TRange>(this AppModel<TDocument, TRange> model)
	  => model.GetCurrentCheckDataModel().FixData;
		/// <summary>
		/// Inserts or overwrites the entry, with the same effect as assigning through the indexer.
		/// It returns the same dictionary so calls can be chained.
		/// </summary>
		public static Dictionary<CheckId, CheckDataModel> AddOrUpdate(this Dictionary<CheckId, CheckDataModel> checkData, CheckId key, CheckDataModel value)
		{
			if (checkData.ContainsKey(key))
			{
				checkData[key] = value;
			}
			else
			{
				checkData.Add(key, value);
			}
			return checkData;
		}
		public static CheckDataModel ToCheckDataModel(this TestData data) => new CheckDataModel().UpdateFromTestData(data);
		/// <summary>
		/// Copies only the per-check fields of a TestData onto the model and returns that model.
		/// The model's FixData, CheckRunType and its other result members are left as they were.
		/// </summary>
		public static CheckDataModel UpdateFromTestData(this CheckDataModel model, TestData data)
		{
			model.TestType = data.TestType;
			model.docTextForRegex = data.docTextForRegex;
			model.logOfFix = data.logOfFix;
			model.arrReverseListBoxCurrentText = data.arrReverseListBoxCurrentText;
			model.arrMainListBoxCurrentText = data.arrMainListBoxCurrentText;
			model.arrExtraCountResults = data.arrExtraCountResults;
			model.arrResultsCount = data.arrResultsCount;
			model.arrResultsString = data.arrResultsString;
			model.ErrorLog = data.ErrorLog;
			model.RegexPattern = data.RegexPattern;
			model.HitError = data.HitError;
			model.arrCommentText = data.arrCommentText;
			model.arrMainFixWords = data.arrMainFixWords;
			model.arrCountResultsForTable = data.arrCountResultsForTable;
			model.arrStringResultsForTable = data.arrStringResultsForTable;
			model.StyleResults = data.StyleResults;
			model.AppType = data.AppType;
			return model;
		}
		/// <summary>
		/// Takes only the fields shared by all checks. ItemPos and Specialisation have no TestData
		/// source here, so they keep their defaults.
		/// </summary>
		public static CommonCheckDataModel ToCommonCheckDataModel(this TestData data) => new CommonCheckDataModel
		{
			ChecksPassed = ToTestsPassed(data.arrTestsPassed),
			CycleAllChecks = data.cycleAllTests,
			PhrasesInCaps = data.strPhrasesInCaps,
			DefinedPhrases = data.strDefinedPhrases,
			AcronymDefinitions = data.arrAcronymDefinitions,
			ListOfAllAcronyms = data.ListOfAllAcronyms,
			InAspose = data.inAspose,
			HyphenMatches = data.arrHyphenMatches,
			Sentences = data.Sentences,
			PreventDuplicates = data.preventDuplicates,
			CheckRunType = data.CheckRunType
		};
		/// <summary>
		/// Per-check fields come from data and shared fields from commonData, so the result can be
		/// split again by UpdateFromTestData and ToCommonCheckDataModel.
		/// </summary>
		public static TestData ToTestData(this CheckDataModel data, CommonCheckDataModel commonData) => new TestData
		{
			TestType = data.TestType,
			docTextForRegex = data.docTextForRegex,
			logOfFix = data.logOfFix,
			arrReverseListBoxCurrentText = data.arrReverseListBoxCurrentText,
			arrMainListBoxCurrentText = data.arrMainListBoxCurrentText,
			arrExtraCountResults = data.arrExtraCountResults,
			arrResultsCount = data.arrResultsCount,
			arrResultsString = data.arrResultsString,
			ErrorLog = data.ErrorLog,
			RegexPattern = data.RegexPattern,
			HitError = data.HitError,
			arrCommentText = data.arrCommentText,
			arrMainFixWords = data.arrMainFixWords,
			arrCountResultsForTable = data.arrCountResultsForTable,
			arrStringResultsForTable = data.arrStringResultsForTable,
			StyleResults = data.StyleResults,
			AppType = data.AppType,
			// and the common data
			arrTestsPassed = ToLegacyTestsPassed(commonData.ChecksPassed),
			cycleAllTests = commonData.CycleAllChecks,
			strPhrasesInCaps = commonData.PhrasesInCaps,
			strDefinedPhrases = commonData.DefinedPhrases,
			arrAcronymDefinitions = commonData.AcronymDefinitions,
			ListOfAllAcronyms = commonData.ListOfAllAcronyms,
			inAspose = commonData.InAspose,
			arrHyphenMatches = commonData.HyphenMatches,
			Sentences = commonData.Sentences,
			preventDuplicates = commonData.PreventDuplicates,
			CheckRunType = commonData.CheckRunType
		};
		/// <summary>
		/// Starts a TestData for a new run of currentCheck over docTextForRegex. Only the shared
		/// data is carried over, and every per-check result field keeps TestData's own defaults.
		/// </summary>
		public static TestData ToTestData(this CommonCheckDataModel commonData, string docTextForRegex, CheckType currentCheck) => new TestData
		{
			// Set the checking type and document to check
			TestType = currentCheck,
			docTextForRegex = docTextForRegex,
			// and the common data
			arrTestsPassed = ToLegacyTestsPassed(commonData.ChecksPassed),
			cycleAllTests = commonData.CycleAllChecks,
			strPhrasesInCaps = commonData.PhrasesInCaps,
			strDefinedPhrases = commonData.DefinedPhrases,
			arrAcronymDefinitions = commonData.AcronymDefinitions,
			ListOfAllAcronyms = commonData.ListOfAllAcronyms,
			inAspose = commonData.InAspose,
			arrHyphenMatches = commonData.HyphenMatches,
			Sentences = commonData.Sentences,
			preventDuplicates = commonData.PreventDuplicates,
			CheckRunType = commonData.CheckRunType
		};
		/// <summary>
		/// Expands the map into the fixed-length array TestData uses, one slot per value of the
		/// Range starting at 0. Ids absent from the map become false. Example: {2: true} gives
		/// false, false, true, then false to the end.
		/// </summary>
		private static bool[] ToLegacyTestsPassed(LanguageExt.Map<CheckId, bool> testsPassed)
		  => Range(0, 58, 1).Map(i => testsPassed.Find((CheckId)i)
						.IfNone(false)).ToArray();
		private static LanguageExt.Map<CheckId, bool> ToTestsPassed(bool[] legacyTestsPassed)
		{
			// A null legacy array yields an empty map, so ToLegacyTestsPassed later reports every
			// slot as false.
			if (legacyTestsPassed == null)
			{
				return LanguageExt.Map<CheckId, bool>.Empty;
			}
			// Index i of the array becomes key CheckId i. Example: [true, false] gives {0: true,
			// 1: false}. ToLegacyTestsPassed turns that back into true, false, then false for the
			// remaining slots.
			return LanguageExt.Prelude.toMap(legacyTestsPassed.Map((i, x) => (CheckId.New(i), x)));
		}
		/// <summary>
		/// Clears everything tied to the open document and returns the same model for chaining.
		/// CheckSets and CurrentView are not touched here.
		/// </summary>
		public static AppModel<TDocument, TRange> ResetDocumentData<TDocument, TRange>(this AppModel<TDocument, TRange> model)
		{
			model.CurrentGatherData = new GatherData();
			model.Sections = TorvoTor.PerfectIt.DataTypes.Sections.SectionsData.Empty;

			// Reset all the data
			model.CurrentCheck = CheckType.Empty;
			// Set the defaults instead of relying on the types to have sensible default constructors for all the string, arrays etc
			model.CommonCheckData = new TestData
			{
				CheckRunType = CheckRunTypes.SingleFile
			}.ToCommonCheckDataModel();
			// A new empty dictionary drops every check's results. GetCurrentCheckDataModel and
			// GetCheckDataModel recreate entries on next access.
			model.CheckData = new Dictionary<CheckId, CheckDataModel>();

			return model;
		}
	}
}
