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
    /// <td><p class="code" xml:space="preserve">wdTypeQuickParts</p></td>
    /// <td>
    ///     <p>1</p>
    /// </td>
    /// <td>
    ///     Specifies a QuickPart. Custom and built-in QuickParts are considered the same building block type. Call the <span class="collection">TextColumn</span> object's <i>Add</i> method to add QuickParts.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypeCoverPage</p></td>
    /// <td>
    ///     <p>2</p>
    /// </td>
    /// <td>
    ///     Specifies a cover page building block. This includes custom and built-in cover page building blocks.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypeEquations</p></td>
    /// <td>
    ///     <p>3</p>
    /// </td>
    /// <td>
    ///     Specifies an equation building block. This includes custom and built-in types.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypeFooters</p></td>
    /// <td>
    ///     <p>4</p>
    /// </td>
    /// <td>
    ///     Specifies a footer building block. This includes custom and built-in types.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypeHeaders</p></td>
    /// <td>
    ///     <p>5</p>
    /// </td>
    /// <td>
    ///     Specifies a header building block. This includes both custom and built-in headers.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypePageNumber</p></td>
    /// <td>
    ///     <p>6</p>
    /// </td>
    /// <td>
    ///     Specifies a building block for page numbers that appear in either the footer or header at the bottom or top of the page. This includes custom and built-in types.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypeTables</p></td>
    /// <td>
    ///     <p>7</p>
    /// </td>
    /// <td>
    ///     Specifies a table building block. This includes custom and built-in types.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypeWatermarks</p></td>
    /// <td>
    ///     <p>8</p>
    /// </td>
    /// <td>
    ///     Specifies watermark building blocks. This includes custom and built-in watermarks.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypeAutoText</p></td>
    /// <td>
    ///     <p>9</p>
    /// </td>
    /// <td>
    ///     Specifies AutoText entries. This includes both built-in and custom entries.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypeTextBox</p></td>
    /// <td>
    ///     <p>10</p>
    /// </td>
    /// <td>
    ///     Specifies text box building blocks. This includes both built-in and custom types.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypePageNumberTop</p></td>
    /// <td>
    ///     <p>11</p>
    /// </td>
    /// <td>
    ///     Specifies a page number building block that appears in the header.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypePageNumberBottom</p></td>
    /// <td>
    ///     <p>12</p>
    /// </td>
    /// <td>
    ///     Specifies a page number building block that appears in the footer.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypePageNumberPage</p></td>
    /// <td>
    ///     <p>13</p>
    /// </td>
    /// <td>
    ///     Specifies a page number building block that marks the left, center, right, inner, or outer part of the page.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypeTableOfContents</p></td>
    /// <td>
    ///     <p>14</p>
    /// </td>
    /// <td>
    ///     Specifies a table of contents building block. This includes custom and built-in types.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypeCustomQuickParts</p></td>
    /// <td>
    ///     <p>15</p>
    /// </td>
    /// <td>
    ///     Specifies a building block for custom QuickParts.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypeCustomCoverPage</p></td>
    /// <td>
    ///     <p>16</p>
    /// </td>
    /// <td>
    ///     Specifies a building block for custom cover pages.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypeCustomEquations</p></td>
    /// <td>
    ///     <p>17</p>
    /// </td>
    /// <td>
    ///     Specifies a building block for custom equations.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypeCustomFooters</p></td>
    /// <td>
    ///     <p>18</p>
    /// </td>
    /// <td>
    ///     Specifies a building block for custom footers.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypeCustomHeaders</p></td>
    /// <td>
    ///     <p>19</p>
    /// </td>
    /// <td>
    ///     Specifies a building block for custom headers.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypeCustomPageNumber</p></td>
    /// <td>
    ///     <p>20</p>
    /// </td>
    /// <td>
    ///     Specifies a building block for custom page numbers.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypeCustomTables</p></td>
    /// <td>
    ///     <p>21</p>
    /// </td>
    /// <td>
    ///     Specifies a building block for custom tables.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypeCustomWatermarks</p></td>
    /// <td>
    ///     <p>22</p>
    /// </td>
    /// <td>
    ///     Specifies a building block for custom watermarks.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypeCustomAutoText</p></td>
    /// <td>
    ///     <p>23</p>
    /// </td>
    /// <td>
    ///     Specifies AutoText entries. This member is reserved for internal use.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypeCustomTextBox</p></td>
    /// <td>
    ///     <p>24</p>
    /// </td>
    /// <td>
    ///     Specifies a building block for custom text boxes.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypeCustomPageNumberTop</p></td>
    /// <td>
    ///     <p>25</p>
    /// </td>
    /// <td>
    ///     Specifies a building block for custom page numbers that mark the positions of headers at the tops of pages.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypeCustomPageNumberBottom</p></td>
    /// <td>
    ///     <p>26</p>
    /// </td>
    /// <td>
    ///     Specifies a building block for custom page numbers that mark the positions of footers at the bottoms of pages.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypeCustomPageNumberPage</p></td>
    /// <td>
    ///     <p>27</p>
    /// </td>
    /// <td>
    ///     Specifies a building block for custom page numbers that mark the positions of page numbers in the left, right, inner, or outer margins or within the page.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypeCustomTableOfContents</p></td>
    /// <td>
    ///     <p>28</p>
    /// </td>
    /// <td>
    ///     Specifies a building block for custom table of contents.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypeCustom1</p></td>
    /// <td>
    ///     <p>29</p>
    /// </td>
    /// <td>
    ///     This member is reserved for internal use.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypeCustom2</p></td>
    /// <td>
    ///     <p>30</p>
    /// </td>
    /// <td>
    ///     This member is reserved for internal use.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypeCustom3</p></td>
    /// <td>
    ///     <p>31</p>
    /// </td>
    /// <td>
    ///     This member is reserved for internal use.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypeCustom4</p></td>
    /// <td>
    ///     <p>32</p>
    /// </td>
    /// <td>
    ///     This member is reserved for internal use.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypeCustom5</p></td>
    /// <td>
    ///     <p>33</p>
    /// </td>
    /// <td>
    ///     This member is reserved for internal use.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypeBibliography</p></td>
    /// <td>
    ///     <p>34</p>
    /// </td>
    /// <td>
    ///     Specifies a bibliography
    ///             <p> </p> building block. This includes custom and built-in types.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTypeCustomBibliography</p></td>
    /// <td>
    ///     <p>35</p>
    /// </td>
    /// <td>
    ///     Specifies a custom bibliography
    ///             <p> </p> building block.</td>
    /// </tr>
    /// </tbody>
    /// </table>
    public class WdBuildingBlockTypes : System.IEquatable<WdBuildingBlockTypes>
    {
        /// <summary>
        /// Wraps a building block type number so it cannot be mixed up with other wrapped numbers,
        /// while still converting freely to and from int. The named members are plain int fields,
        /// not instances of this class, so code that needs the wrapper gets it by the implicit
        /// conversion from int. They are static readonly rather than const, so their values are
        /// read at run time instead of being copied into callers at compile time. Values run from 1
        /// to 35 with no gaps, and no member is 0.
        /// </summary>
        public static readonly int wdTypeQuickParts = 1;

        public static readonly int wdTypeCoverPage = 2;

        public static readonly int wdTypeEquations = 3;

        public static readonly int wdTypeFooters = 4;

        public static readonly int wdTypeHeaders = 5;

        public static readonly int wdTypePageNumber = 6;

        public static readonly int wdTypeTables = 7;

        public static readonly int wdTypeWatermarks = 8;

        public static readonly int wdTypeAutoText = 9;

        public static readonly int wdTypeTextBox = 10;

        public static readonly int wdTypePageNumberTop = 11;

        public static readonly int wdTypePageNumberBottom = 12;

        public static readonly int wdTypePageNumberPage = 13;

        public static readonly int wdTypeTableOfContents = 14;

        public static readonly int wdTypeCustomQuickParts = 15;

        public static readonly int wdTypeCustomCoverPage = 16;

        public static readonly int wdTypeCustomEquations = 17;

        public static readonly int wdTypeCustomFooters = 18;

        public static readonly int wdTypeCustomHeaders = 19;

        public static readonly int wdTypeCustomPageNumber = 20;

        public static readonly int wdTypeCustomTables = 21;

        public static readonly int wdTypeCustomWatermarks = 22;

        /// <summary>
        /// Per the table above, this member and the five numbered custom members that follow are
        /// reserved. Only the table says so; the class itself does not stop callers from using
        /// them.
        /// </summary>
        public static readonly int wdTypeCustomAutoText = 23;

        public static readonly int wdTypeCustomTextBox = 24;

        public static readonly int wdTypeCustomPageNumberTop = 25;

        public static readonly int wdTypeCustomPageNumberBottom = 26;

        public static readonly int wdTypeCustomPageNumberPage = 27;

        public static readonly int wdTypeCustomTableOfContents = 28;

        public static readonly int wdTypeCustom1 = 29;

        public static readonly int wdTypeCustom2 = 30;

        public static readonly int wdTypeCustom3 = 31;

        public static readonly int wdTypeCustom4 = 32;

        public static readonly int wdTypeCustom5 = 33;

        /// <summary>
        /// Bibliography comes after the reserved range, so this value and the next do not follow
        /// the built-in and custom pairing of 1 to 14 and 15 to 28.
        /// </summary>
        public static readonly int wdTypeBibliography = 34;

        public static readonly int wdTypeCustomBibliography = 35;

        /// <summary>
        /// Unwraps to the raw number. Passing a null reference throws NullReferenceException,
        /// because v.value is read without a check.
        /// </summary>
        public static implicit operator int(WdBuildingBlockTypes v)
        {
            return v.value;
        }

        /// <summary>
        /// Any int is accepted, including numbers that match no named member. Each call creates a
        /// new instance, so two wrappers of the same number are never the same reference and must
        /// be compared by value.
        /// </summary>
        public static implicit operator WdBuildingBlockTypes(int v)
        {
            return new WdBuildingBlockTypes(v);
        }

        /// <summary>
        /// Two nulls are equal because ReferenceEquals returns true for them. If x is null and y is
        /// not, the result is false, and no method is ever called on a null x. Otherwise the
        /// comparison is delegated to Equals, which compares the wrapped numbers.
        /// </summary>
        public static bool operator ==(WdBuildingBlockTypes x, WdBuildingBlockTypes y)
        {
            return ReferenceEquals(x, y) || x is object && x.Equals(y);
        }

        public static bool operator !=(WdBuildingBlockTypes x, WdBuildingBlockTypes y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Returns false for null. It is virtual, so a subclass could override it, although the
        /// private constructor leaves no way to create one outside this class.
        /// </summary>
        public virtual bool Equals(WdBuildingBlockTypes other)
        {
            return other is object && value.Equals(other.value);
        }

        /// <summary>
        /// An object of any other type is never equal, even a boxed int holding the same number.
        /// This keeps Equals symmetric, because int.Equals would also reject a wrapper.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is WdBuildingBlockTypes objWdBuildingBlockTypes && Equals(objWdBuildingBlockTypes);
        }

        /// <summary>
        /// The hash is the wrapped number itself. Equal values therefore hash alike, which keeps
        /// the type consistent with Equals when used as a dictionary or set key.
        /// </summary>
        public override int GetHashCode()
        {
            return value;
        }

        /// <summary>
        /// The constructor is private, so the only way to create an instance is the implicit
        /// conversion from int.
        /// </summary>
        private WdBuildingBlockTypes(int v)
        {
            value = v;
        }

        /// <summary>
        /// This field is readonly, which makes each instance immutable after construction, so
        /// sharing an instance never changes its value.
        /// </summary>
        private readonly int value;
    }
}
