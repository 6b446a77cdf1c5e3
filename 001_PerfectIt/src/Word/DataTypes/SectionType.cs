// Written new: the section types the paragraph-style check can be told to ignore (PerfectItTaskPane.StyleListAndRunCheck.cs sets
// Model.ParaStyleCheckInfo.SectionTypes from the options' "all unchecked" value); the first commit does not hold them.
using System;

namespace PerfectIt
{
    /// <summary>Section types to ignore, as flags; None ignores no section type.</summary>
    [Flags]
    public enum SectionType
    {
        None = 0
    }

    /// <summary>The ignore-these-section-types options; AllUnchecked ignores none.</summary>
    public enum IgnoreTheseSectionTypesOptions
    {
        AllUnchecked = SectionType.None
    }
}
