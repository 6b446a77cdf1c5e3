using System;
using System.Collections.Generic;
using System.Linq;

namespace TorvoTor.PerfectIt.DataTypes.Checks
{
	public static class CheckPreferenceTypeExtensions
	{
		/// <summary>
		/// Gets the preference type from a list of preferences which match the string key
		/// </summary>
		/// <param name="value"></param>
		/// <exception cref="InvalidOperationException">Thrown when no value or more than one value matches</exception>
		/// <returns></returns>
		public static CheckPreferenceType FromValue(this IEnumerable<CheckPreferenceType> preferences, string value)
		{
			// Matching ignores case, so two preferences whose string keys differ only in case both
			// match and Single throws.
			return preferences.Single(a => string.Equals(a.Value.Value, value, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// Gets the preference type from a list of preferences which match the <see cref="CheckPreferenceTypeKey"/> 
		/// </summary>
		/// <param name="key"></param>
		/// <exception cref="InvalidOperationException">Thrown when no value or more than one value matches</exception>
		/// <returns></returns>
		public static CheckPreferenceType FromKey(this IEnumerable<CheckPreferenceType> preferences, CheckPreferenceTypeKey key)
		{
			// Matches by key equality; a null sequence or no match throws rather than returning a
			// default.
			return preferences.Single(a => a.Value.Key == key);
		}

		/// <summary>
		/// Whether the preference holds a setting, i.e. has a setting text (the empty preference has none).
		/// </summary>
		public static bool ContainsConfiguration(this CheckPreferenceType preference)
		{
			return !string.IsNullOrWhiteSpace(preference.Value.Value);
		}
	}
}
