/*
 * Flags enum whose values combine bitwise, so MainOptionButton | DisplayFixInstructions gives
 * 0x05; None means that no element is set.
 */
using System;

namespace PerfectIt.DataTypes
{
    [Flags]
    public enum VisibleCheckResultElements
    {
        None = 0x00,
        MainOptionButton = 0x01,
        ReverseOptionButton = 0x02,
        DisplayFixInstructions = 0x04,
        FixInstructionsAtBottom = 0x08,
    }
}
