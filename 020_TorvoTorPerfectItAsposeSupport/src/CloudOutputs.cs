namespace TorvoTor.PerfectIt.AsposeSupport
{
    /// <summary>
    /// The outputs a server search hands back (ServerSearcher.objResults); no member is read yet.
    /// </summary>
    public class CloudOutputs
    {
    }
}
