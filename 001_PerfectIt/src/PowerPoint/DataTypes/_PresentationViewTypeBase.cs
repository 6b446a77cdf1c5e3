using System;

namespace PerfectIt.PowerPoint.DataTypes
{
    [Serializable]
    public partial class _PresentationViewTypeBase : PresentationViewType, IEquatable<_PresentationViewTypeBase>, IComparable<_PresentationViewTypeBase>
    {
    }
}
