namespace TorvoTor.Logging {
	/// <summary>
	/// Contract for a log sink. Each level has an overload without a category and one that tags the
	/// entry with a category.
	/// </summary>
	public interface ILoggerService {
		/// <summary>
		/// Add a critical entry to the log.
		/// </summary>
		/// <param name="category"> Activity, object or related entry </param>
		/// <param name="data">Content to log</param>
		void LogCritical(object data);
		void LogCritical(string category, object data);

		/// <summary>
		/// Add a debug entry to the log.
		/// </summary>
		/// <param name="category"> Activity, object or related entry </param>
		/// <param name="data">Content to log</param>
		void LogDebug(object data);
		void LogDebug(string category, object data);

		/// <summary>
		/// Add an error entry to the log.
		/// </summary>
		/// <param name="category"> Activity, object or related entry </param>
		/// <param name="data">Content to log</param>
		void LogError(object data);
		void LogError(string category, object data);

		/// <summary>
		/// Add a fatal entry to the log.
		/// </summary>
		/// <param name="category"> Activity, object or related entry </param>
		/// <param name="data">Content to log</param>
		void LogFatal(object data);
		void LogFatal(string category, object data);

		/// <summary>
		/// Add an information entry to the log.
		/// </summary>
		/// <param name="category"> Activity, object or related entry </param>
		/// <param name="data">Content to log</param>
		void LogInfo(object data);
		void LogInfo(string category, object data);

		/// <summary>
		/// Add a status entry to the log.
		/// </summary>
		/// <param name="category"> Activity, object or related entry </param>
		/// <param name="data">Content to log</param>
		void LogStatus(object data);
		void LogStatus(string category, object data);

		/// <summary>
		/// Add a warning entry to the log.
		/// </summary>
		/// <param name="category"> Activity, object or related entry </param>
		/// <param name="data">Content to log</param>
		void LogWarning(object data);
		/// <summary>
		/// The log can be handed to another service or exported as text.
		/// </summary>
		void LogWarning(string category, object data);

		/// <summary>
		/// Transfers this instance of logs to a specified one.
		/// </summary>
		/// <param name="logger">The log to transfer to.</param>
		bool TransferTo(ILoggerService logger);
		/// <summary>
		/// Gets the entire log in string format.
		/// </summary>
		string ToText();
	}
}
