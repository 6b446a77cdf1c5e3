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
    /// <td><p class="code" xml:space="preserve">wdContentControlDateStorageText</p></td>
    /// <td>
    ///     <p>0</p>
    /// </td>
    /// <td>
    ///     The date text content control denotes the date and time as a string.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdContentControlDateStorageDate</p></td>
    /// <td>
    ///     <p>1</p>
    /// </td>
    /// <td>
    ///     The date text content control denotes the date and time in XML using the xsd:date data type format (<i>YYYY-MM-DD</i>). This value indicates that the time is not taken into account.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdContentControlDateStorageDateTime</p></td>
    /// <td>
    ///     <p>2</p>
    /// </td>
    /// <td>
    ///     The date text content control denotes the date and time in XML using the xsd:dateTime data type format (<i>YYYY-MM-DDThh:mm:ssTZD</i>).</td>
    /// </tr>
    /// </tbody>
    /// </table>
    public class WdContentControlDateStorageFormat : System.IEquatable<WdContentControlDateStorageFormat>
    {
        /// <summary>
        /// The value 0 stores the date as text, 1 stores it as xsd:date with the time dropped, and
        /// 2 stores it as xsd:dateTime with the time kept. Per the table, only 2 keeps the time, so
        /// moving a control from 2 to 1 loses it.
        /// </summary>
        public static readonly int wdContentControlDateStorageText = 0;

        public static readonly int wdContentControlDateStorageDate = 1;

        public static readonly int wdContentControlDateStorageDateTime = 2;

        /// <summary>
        /// Throws NullReferenceException for a null wrapper.
        /// </summary>
        public static implicit operator int(WdContentControlDateStorageFormat v)
        {
            return v.value;
        }

        /// <summary>
        /// Numbers outside 0 to 2 are wrapped unchecked.
        /// </summary>
        public static implicit operator WdContentControlDateStorageFormat(int v)
        {
            return new WdContentControlDateStorageFormat(v);
        }

        /// <summary>
        /// Null is equal only to null. Non-null operands are compared by value.
        /// </summary>
        public static bool operator ==(WdContentControlDateStorageFormat x, WdContentControlDateStorageFormat y)
        {
            return ReferenceEquals(x, y) || x is object && x.Equals(y);
        }

        public static bool operator !=(WdContentControlDateStorageFormat x, WdContentControlDateStorageFormat y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Returns false for null, then compares the numbers.
        /// </summary>
        public virtual bool Equals(WdContentControlDateStorageFormat other)
        {
            return other is object && value.Equals(other.value);
        }

        /// <summary>
        /// Only another wrapper of this type can be equal. A boxed int never is.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is WdContentControlDateStorageFormat objWdContentControlDateStorageFormat && Equals(objWdContentControlDateStorageFormat);
        }

        /// <summary>
        /// The hash is the value itself.
        /// </summary>
        public override int GetHashCode()
        {
            return value;
        }

        private WdContentControlDateStorageFormat(int v)
        {
            value = v;
        }

        private readonly int value;
    }
}
