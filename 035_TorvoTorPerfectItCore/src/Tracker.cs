/*
 * A string-keyed bag of objects with typed reads, with each call wrapped in entry and exit trace
 * logging. Set adds a value or replaces the existing one. Get returns the stored value cast to the
 * requested type, converts it to text when a string is asked for, and otherwise falls back to the
 * type's default. Each exit path logs a leave entry, including the exception path before
 * rethrowing.
 */
namespace TorvoTor.PerfectIt.Core
{
	using System;
	using System.Collections.Generic;
	using TorvoTor.Logging.NLog.Tracer.Adapters;

	public class Tracker  
	{
		/// <summary>
		/// This logger is static, so every instance sends its trace calls through the same logger.
		/// </summary>
		static LoggerAdapter loggerAdapter = LogManagerAdapter.GetLogger(typeof (Tracker));

		public Tracker()
		{
			loggerAdapter.TraceEnter("Tracker", null, null, null);
			long adapterStartTime = System.Diagnostics.Stopwatch.GetTimestamp();
			// Items starts empty, and its reference cannot change because the property has no
			// setter; callers can still change its contents directly, and such changes skip the
			// trace logs.
			Items = new Dictionary<string, object>();			
			loggerAdapter.TraceLeave("Tracker", null, adapterStartTime, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
		}

		public T Get<T>(string key)
		{
			loggerAdapter.TraceEnter("Get", null, new[] { "key" }, new object[] { key });
			long adapterStartTime = System.Diagnostics.Stopwatch.GetTimestamp();
			T toReturn;
			try
			{
	            // A missing key is not an error: Get returns default(T), so Get<int> on an absent
	            // key yields 0 and Get<string> yields null.
	            if (!Items.ContainsKey(key))
	            {
		            toReturn = default(T);
		            loggerAdapter.TraceLeave("Get", null, adapterStartTime, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { toReturn });
		            return toReturn;
	            }

				var obj = Items[key];
	            // The is test fails for a stored null, so a null value falls through to the string
	            // branch or to the default.
	            if (obj is T)
	            {
		            toReturn = (T) obj;
		            loggerAdapter.TraceLeave("Get", null, adapterStartTime, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { toReturn });
		            return toReturn;
	            }

	            // this is to help the transition from int to string
	            if (typeof(T) == typeof(string))
	            {
		            toReturn = (T)(object)System.Convert.ToString(Items[key]);
		            loggerAdapter.TraceLeave("Get", null, adapterStartTime, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { toReturn });
		            return toReturn;
	            }

				// A type mismatch outside the string case, such as reading a stored string as an
				// int, yields default(T) instead of throwing.
				toReturn = default(T);
			}
			catch (Exception exception)
			{
				// Exceptions, such as the one a null key raises, are logged with the leave trace
				// and then rethrown unchanged.
				loggerAdapter.TraceLeave("Get", null, adapterStartTime, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { exception });
				throw;
			}

			loggerAdapter.TraceLeave("Get", null, adapterStartTime, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { toReturn });
			return toReturn;
		}

		public void Set(string key, object value)
		{
			loggerAdapter.TraceEnter("Set", null, new[] { "key", "value" }, new object[] { key, value });
			long adapterStartTime = System.Diagnostics.Stopwatch.GetTimestamp();
			try
			{
				// Set overwrites an existing key, so it does not throw on a duplicate key the way
				// calling Items.Add directly would.
				if (Items.ContainsKey(key))
	            {
	                Items[key] = value;
					loggerAdapter.TraceLeave("Set", null, adapterStartTime, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
					return;
	            } 

	            Items.Add(key, value);
			}
			catch (Exception exception)
			{
				// Failures from the dictionary, such as a null key, are logged as a leave with the
				// exception and then rethrown.
				loggerAdapter.TraceLeave("Set", null, adapterStartTime, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { exception });
				throw;
			}

			loggerAdapter.TraceLeave("Set", null, adapterStartTime, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
		}

		public Dictionary<string, object> Items { get; }
	}
}
