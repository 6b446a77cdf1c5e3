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
    /// <td><p class="code" xml:space="preserve">xlSplitByPosition</p></td>
    /// <td>
    ///     <p>1</p>
    /// </td>
    /// <td>
    ///     Splits the chart with the lowest values in the second chart plot. Use the <b>SplitValue</b> property to change the lowest values.</td>
    /// </tr>
    /// <tr>
    /// <td><p>xlSplitByPercentValue</p></td>
    /// <td>
    ///     <p>3</p>
    /// </td>
    /// <td>
    ///     Splits the chart by creating a second chart that contains a percentage of the values from the first chart. Use the <b>SplitValue</b> property to specify the percentage.</td>
    /// </tr>
    /// <tr>
    /// <td><p>xlSplitByCustomSplit</p></td>
    /// <td>
    ///     <p>4</p>
    /// </td>
    /// <td>
    ///     Splits the chart by manually moving the data points to the second chart. Use the <b>SplitType</b> property to return properties of the chart being split; use these properties to toggle the sizes of the plots.</td>
    /// </tr>
    /// <tr>
    /// <td><p>xlSplitByValue</p></td>
    /// <td>
    ///     <p>2</p>
    /// </td>
    /// <td>
    ///     Splits the chart with the lowest values in the second chart plot. Use the <b>SplitValue</b> property to change the lowest values.</td>
    /// </tr>
    /// </tbody>
    /// </table>
    public class XlChartSplitType : System.IEquatable<XlChartSplitType>
    {
        /// <summary>
        /// These members are declared out of numeric order: position is 1, percent is 3, custom is
        /// 4, and value is 2. Rely on the names, not on the declaration order, and never assume the
        /// next member is the previous value plus one.
        /// </summary>
        public static readonly int xlSplitByPosition = 1;

        public static readonly int xlSplitByPercentValue = 3;

        public static readonly int xlSplitByCustomSplit = 4;

        public static readonly int xlSplitByValue = 2;

        /// <summary>
        /// Throws NullReferenceException for a null wrapper.
        /// </summary>
        public static implicit operator int(XlChartSplitType v)
        {
            return v.value;
        }

        /// <summary>
        /// Every int is accepted, including 0 and numbers above 4, and each call creates a new
        /// instance.
        /// </summary>
        public static implicit operator XlChartSplitType(int v)
        {
            return new XlChartSplitType(v);
        }

        /// <summary>
        /// Two nulls are equal, and a null is never equal to a non-null. Otherwise the comparison
        /// is by value.
        /// </summary>
        public static bool operator ==(XlChartSplitType x, XlChartSplitType y)
        {
            return ReferenceEquals(x, y) || x is object && x.Equals(y);
        }

        public static bool operator !=(XlChartSplitType x, XlChartSplitType y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Returns false for null. Separate instances with the same number are equal.
        /// </summary>
        public virtual bool Equals(XlChartSplitType other)
        {
            return other is object && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            return obj is XlChartSplitType objXlChartSplitType && Equals(objXlChartSplitType);
        }

        /// <summary>
        /// The hash is the wrapped number, consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return value;
        }

        private XlChartSplitType(int v)
        {
            value = v;
        }

        private readonly int value;
    }
}
