namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Message texts of the international spelling check, read by key. The texts are not in the first
    /// commit: a message is a placeholder made from its key.
    /// </summary>
    public static class MessageText
    {
        public static string GetMessageText(string key)
        {
            return "MessageText:" + key;
        }
    }
}
