/*
 * Holds no state; the class declares only an empty parameterless constructor, so instances differ
 * only by reference.
 */
using TorvoTor.Optics;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Gather;
using TorvoTor.PerfectIt.DataTypes;
using LanguageExt;
using LanguageExt.Common;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using PerfectIt.DataTypes;
using PerfectIt.Gather;

namespace PerfectIt.DataTypes
{
    public class ShapeMetadata
    {
        public ShapeMetadata()
        {
        }
    }
}
