namespace TorvoTor.Logging
{
    /// <summary>
    ///     日志记录服务类型。
    /// </summary>
    public interface ILoggerService
    {
        /// <summary>
        ///     记录指定严重错误信息。
        /// </summary>
        /// <param name="data">要记录的严重错误信息。</param>
        void LogCritical(object data);

        /// <summary>
        ///     记录指定类别的严重错误信息。
        /// </summary>
        /// <param name="category">错误信息的类别。</param>
        /// <param name="data">要记录的严重错误信息。</param>
        void LogCritical(string category, object data);

        /// <summary>
        ///     记录指定调试信息。
        /// </summary>
        /// <param name="data">要记录的调试信息。</param>
        void LogDebug(object data);

        /// <summary>
        ///     记录指定类别调试信息。
        /// </summary>
        /// <param name="category">调试信息的类别。</param>
        /// <param name="data">要记录的调试信息。</param>
        void LogDebug(string category, object data);

        /// <summary>
        ///     记录指定一般错误信息。
        /// </summary>
        /// <param name="data">要记录的一般错误信息。</param>
        void LogError(object data);

        /// <summary>
        ///     记录指定类别的一般错误信息。
        /// </summary>
        /// <param name="category">错误信息的类别。</param>
        /// <param name="data">要记录的一般错误信息。</param>
        void LogError(string category, object data);

        /// <summary>
        ///     记录指定致命错误信息。
        /// </summary>
        /// <param name="data">要记录的致命错误信息。</param>
        void LogFatal(object data);

        /// <summary>
        ///     记录指定类别的致命错误信息。
        /// </summary>
        /// <param name="category">错误信息的类别。</param>
        /// <param name="data">要记录的致命错误信息。</param>
        void LogFatal(string category, object data);

        /// <summary>
        ///     记录指定提示信息。
        /// </summary>
        /// <param name="data">要记录的提示信息。</param>
        void LogInfo(object data);

        /// <summary>
        ///     记录指定类别的提示信息。
        /// </summary>
        /// <param name="category">提示信息的类别。</param>
        /// <param name="data">要记录的提示信息。</param>
        void LogInfo(string category, object data);

        /// <summary>
        ///     记录指定状态信息。
        /// </summary>
        /// <param name="data">要记录的状态信息。</param>
        void LogStatus(object data);

        /// <summary>
        ///     记录指定类别的状态信息。
        /// </summary>
        /// <param name="category">状态信息的类别。</param>
        /// <param name="data">要记录的状态信息。</param>
        void LogStatus(string category, object data);

        /// <summary>
        ///     记录指定警告信息。
        /// </summary>
        /// <param name="data">要记录的警告信息。</param>
        void LogWarning(object data);

        /// <summary>
        ///     记录指定类别的警告信息。
        /// </summary>
        /// <param name="category">警告信息的类别。</param>
        /// <param name="data">要记录的警告信息。</param>
        void LogWarning(string category, object data);

        /// <summary>
        ///     将现有的事件记录导入到另一个日志记录服务中。
        /// </summary>
        /// <param name="logger">要转入的日志记录服务。</param>
        /// <returns>导入成功则返回 <c>True</c> ，否则返回 <c>False</c> 。</returns>
        bool TransferTo(ILoggerService logger);

        /// <summary>
        ///     获取当前日志的文本形式。
        /// </summary>
        /// <returns>当前日志的文本形式。</returns>
        string ToText();
    }
}
