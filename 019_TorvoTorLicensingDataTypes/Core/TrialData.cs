using System;

namespace TorvoTor.Licensing.Core
{
    /// <summary>
    /// The Word trial's expiry as the older callers read it; DateTime.MinValue when there is none.
    /// </summary>
    public class TrialData
    {
        public DateTime Expiry { get; set; } = DateTime.MinValue;
    }
}
