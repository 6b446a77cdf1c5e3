namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// <p class="label">Constant members</p>
    /// <table class="clsSummary">
    /// <thead>
    /// <tr><th>Name</th><th>Value</th><th>Description</th></tr>
    /// </thead>
    /// <tbody>
    /// <tr>
    /// <td><p class="code" xml:space="preserve">wdLeft</p></td>
    /// <td>
    ///     <p>0</p>
    /// </td>
    /// <td>
    ///     Left-aligned tab.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdCenter</p></td>
    /// <td>
    ///     <p>1</p>
    /// </td>
    /// <td>
    ///     Centered tab.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdRight</p></td>
    /// <td>
    ///     <p>2</p>
    /// </td>
    /// <td>
    ///     Right-aligned tab.</td>
    /// </tr>
    /// </tbody>
    /// </table>
    public class WdAlignmentTabAlignment : System.IEquatable<WdAlignmentTabAlignment>
    {
        /// <summary>
        /// There are three alignments numbered 0 to 2, and the value 0 means left.
        /// </summary>
        public static readonly int wdLeft = 0;

        public static readonly int wdCenter = 1;

        public static readonly int wdRight = 2;

        /// <summary>
        /// Throws NullReferenceException for a null wrapper.
        /// </summary>
        public static implicit operator int(WdAlignmentTabAlignment v)
        {
            return v.value;
        }

        /// <summary>
        /// No range check is made, so numbers outside 0 to 2 are wrapped as well.
        /// </summary>
        public static implicit operator WdAlignmentTabAlignment(int v)
        {
            return new WdAlignmentTabAlignment(v);
        }

        /// <summary>
        /// Two nulls compare equal, a null and a non-null compare unequal, and otherwise the
        /// wrapped numbers are compared.
        /// </summary>
        public static bool operator ==(WdAlignmentTabAlignment x, WdAlignmentTabAlignment y)
        {
            return ReferenceEquals(x, y) || x is object && x.Equals(y);
        }

        public static bool operator !=(WdAlignmentTabAlignment x, WdAlignmentTabAlignment y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdAlignmentTabAlignment other)
        {
            return other is object && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            return obj is WdAlignmentTabAlignment objWdAlignmentTabAlignment && Equals(objWdAlignmentTabAlignment);
        }

        /// <summary>
        /// Equal wrappers return the same hash because the hash is the value itself.
        /// </summary>
        public override int GetHashCode()
        {
            return value;
        }

        /// <summary>
        /// Instances can only be created through the conversion from int.
        /// </summary>
        private WdAlignmentTabAlignment(int v)
        {
            value = v;
        }

        private readonly int value;
    }
}
