/*
 * Moves check state between the application model and the flat TestData that checks use. Each
 * check's own fields live in a CheckDataModel keyed by the current check's Id, and fields shared
 * by all checks live in one CommonCheckDataModel. ToTestData merges the two into one TestData.
 * UpdateFromTestData and ToCommonCheckDataModel split a TestData back into those parts. The
 * current-check getters depend on model.CurrentCheck, so set it before calling them.
 */
using System.Collections.Generic;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Sections;

namespace PerfectIt.Models
{
	public static class AppModelExtensions
	{
		public static CheckDataModel GetCurrentCheckDataModel(this AppModel model)
		{
			// Adds an empty entry for an unseen check before the lookup, so the indexer below
			// cannot throw KeyNotFoundException; even a read-only caller therefore grows CheckData
			// by one entry.
			if (!model.CheckData.ContainsKey(model.CurrentCheck.Id))
				model.CheckData.Add(model.CurrentCheck.Id, new CheckDataModel());

			return model.CheckData[model.CurrentCheck.Id];
		}

		public static TestData GetCurrentCheckData(this AppModel model)
		{
			// Merges the stored per-check fields with the shared CommonCheckData, so the returned
			// TestData reflects both halves.
			return GetCurrentCheckDataModel(model).ToTestData(model.CommonCheckData);
		}

		public static FixData GetCurrentFixData(this AppModel model)
		{
			// Goes through the same lazy lookup, so asking for fix data of a check with no entry
			// yet creates one holding a default FixData.
			return GetCurrentCheckDataModel(model).FixData;
		}

		/// <summary>
		/// Overwrites an existing key instead of throwing as Add would, and returns the same
		/// dictionary so calls can be chained.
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

		public static CheckDataModel ToCheckDataModel(this TestData data)
		{
			// A new model keeps its default FixData because UpdateFromTestData never assigns that
			// property.
			return new CheckDataModel().UpdateFromTestData(data);
		}

		/// <summary>
		/// Copies only the per-check fields and returns the same instance. FixData, CheckRunType
		/// and the Word Range arrays on the model are left as they were, so updating an existing
		/// model keeps them.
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
		/// Takes the shared subset of a TestData, the fields ToTestData reads from commonData
		/// rather than from the per-check model.
		/// </summary>
		public static CommonCheckDataModel ToCommonCheckDataModel(this TestData data)
		{
			return new CommonCheckDataModel
			{
				arrTestsPassed = data.arrTestsPassed,
				cycleAllTests = data.cycleAllTests,
				strPhrasesInCaps = data.strPhrasesInCaps,
				strDefinedPhrases = data.strDefinedPhrases,
				arrAcronymDefinitions = data.arrAcronymDefinitions,
				ListOfAllAcronyms = data.ListOfAllAcronyms,
				inAspose = data.inAspose,
				arrHyphenMatches = data.arrHyphenMatches,
				Sentences = data.Sentences,
				preventDuplicates = data.preventDuplicates,
				CheckRunType = data.CheckRunType
			};
		}

		/// <summary>
		/// Inverse of splitting with UpdateFromTestData and ToCommonCheckDataModel: per-check
		/// fields come from data and shared fields from commonData.
		/// </summary>
		public static TestData ToTestData(this CheckDataModel data, CommonCheckDataModel commonData)
		{
			return new TestData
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
				arrTestsPassed = commonData.arrTestsPassed,
				cycleAllTests = commonData.cycleAllTests,
				strPhrasesInCaps = commonData.strPhrasesInCaps,
				strDefinedPhrases = commonData.strDefinedPhrases,
				arrAcronymDefinitions = commonData.arrAcronymDefinitions,
				ListOfAllAcronyms = commonData.ListOfAllAcronyms,
				inAspose = commonData.inAspose,
				arrHyphenMatches = commonData.arrHyphenMatches,
				Sentences = commonData.Sentences,
				preventDuplicates = commonData.preventDuplicates,
				CheckRunType = commonData.CheckRunType
			};
		}

		/// <summary>
		/// Builds TestData for a check with no stored results. Only the check type, the document
		/// text and the shared fields are set; every other per-check field keeps TestData's
		/// default.
		/// </summary>
		public static TestData ToTestData(this CommonCheckDataModel commonData, string docTextForRegex, CheckType currentCheck)
		{
			return new TestData()
			{
				TestType = currentCheck,
				docTextForRegex = docTextForRegex,
				arrTestsPassed = commonData.arrTestsPassed,
				cycleAllTests = commonData.cycleAllTests,
				strPhrasesInCaps = commonData.strPhrasesInCaps,
				strDefinedPhrases = commonData.strDefinedPhrases,
				arrAcronymDefinitions = commonData.arrAcronymDefinitions,
				ListOfAllAcronyms = commonData.ListOfAllAcronyms,
				inAspose = commonData.inAspose,
				arrHyphenMatches = commonData.arrHyphenMatches,
				Sentences = commonData.Sentences,
				preventDuplicates = commonData.preventDuplicates,
				CheckRunType = commonData.CheckRunType
			};
		}

		public static AppModel ResetDocumentData(this AppModel model)
		{
			model.CurrentGatherData = new GatherData();
			model.Sections = SectionsData.Empty;
			model.CurrentCheck = CheckType.Empty;
			// Rebuilds the shared data from a TestData whose only explicit setting is a
			// single-file run, so all other shared fields take TestData's defaults.
			model.CommonCheckData = new TestData { CheckRunType = CheckRunTypes.SingleFile}.ToCommonCheckDataModel();
			// Drops every stored per-check result. The next current-check lookup starts again from
			// an empty CheckDataModel.
			model.CheckData = new Dictionary<CheckId, CheckDataModel>();
			return model;
		}
	}
}
