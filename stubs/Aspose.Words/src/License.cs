// Part of the Aspose.Words stand-in: the licence. No Aspose licence can be had here, so SetLicense refuses every
// licence, as Aspose does when it finds none.
using System;

namespace Aspose.Words
{
    public class License
    {
        public void SetLicense(string licenseName)
        {
            throw new InvalidOperationException($"Cannot find license '{licenseName}'.");
        }
    }
}
