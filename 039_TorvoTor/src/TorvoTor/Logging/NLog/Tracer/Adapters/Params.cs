using System.Collections.Generic;
using System.Linq;

namespace TorvoTor.Logging.NLog.Tracer.Adapters
{
    /// <summary>Named trace arguments: new Params { { name, value }, ... }.</summary>
    public class Params : Dictionary<string, object>
    {
        public override string ToString() => string.Join(", ", this.Select(p => p.Key + "=" + (p.Value ?? "null")));
    }
}
