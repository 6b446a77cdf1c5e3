namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;

    /// <summary>
    /// Represents the XlChartItem constants.
    /// </summary>
    public class XlChartItem : IEquatable<XlChartItem>
    {
        /// <summary>
        /// The xlDataLabel constant.
        /// </summary>
        public static readonly int xlDataLabel = 0;

        /// <summary>
        /// The xlChartArea constant.
        /// </summary>
        public static readonly int xlChartArea = 2;

        /// <summary>
        /// The xlSeries constant.
        /// </summary>
        public static readonly int xlSeries = 3;

        /// <summary>
        /// The xlChartTitle constant.
        /// </summary>
        public static readonly int xlChartTitle = 4;

        /// <summary>
        /// The xlWalls constant.
        /// </summary>
        public static readonly int xlWalls = 5;

        /// <summary>
        /// The xlCorners constant.
        /// </summary>
        public static readonly int xlCorners = 6;

        /// <summary>
        /// The xlDataTable constant.
        /// </summary>
        public static readonly int xlDataTable = 7;

        /// <summary>
        /// The xlTrendline constant.
        /// </summary>
        public static readonly int xlTrendline = 8;

        /// <summary>
        /// The xlErrorBars constant.
        /// </summary>
        public static readonly int xlErrorBars = 9;

        /// <summary>
        /// The xlXErrorBars constant.
        /// </summary>
        public static readonly int xlXErrorBars = 10;

        /// <summary>
        /// The xlYErrorBars constant.
        /// </summary>
        public static readonly int xlYErrorBars = 11;

        /// <summary>
        /// The xlLegendEntry constant.
        /// </summary>
        public static readonly int xlLegendEntry = 12;

        /// <summary>
        /// The xlLegendKey constant.
        /// </summary>
        public static readonly int xlLegendKey = 13;

        /// <summary>
        /// The xlShape constant.
        /// </summary>
        public static readonly int xlShape = 14;

        /// <summary>
        /// The xlMajorGridlines constant.
        /// </summary>
        public static readonly int xlMajorGridlines = 15;

        /// <summary>
        /// The xlMinorGridlines constant.
        /// </summary>
        public static readonly int xlMinorGridlines = 16;

        /// <summary>
        /// The xlAxisTitle constant.
        /// </summary>
        public static readonly int xlAxisTitle = 17;

        /// <summary>
        /// The xlUpBars constant.
        /// </summary>
        public static readonly int xlUpBars = 18;

        /// <summary>
        /// The xlPlotArea constant.
        /// </summary>
        public static readonly int xlPlotArea = 19;

        /// <summary>
        /// The xlDownBars constant.
        /// </summary>
        public static readonly int xlDownBars = 20;

        /// <summary>
        /// The xlAxis constant.
        /// </summary>
        public static readonly int xlAxis = 21;

        /// <summary>
        /// The xlSeriesLines constant.
        /// </summary>
        public static readonly int xlSeriesLines = 22;

        /// <summary>
        /// The xlFloor constant.
        /// </summary>
        public static readonly int xlFloor = 23;

        /// <summary>
        /// The xlLegend constant.
        /// </summary>
        public static readonly int xlLegend = 24;

        /// <summary>
        /// The xlHiLoLines constant.
        /// </summary>
        public static readonly int xlHiLoLines = 25;

        /// <summary>
        /// The xlDropLines constant.
        /// </summary>
        public static readonly int xlDropLines = 26;

        /// <summary>
        /// The xlRadarAxisLabels constant.
        /// </summary>
        public static readonly int xlRadarAxisLabels = 27;

        /// <summary>
        /// The xlNothing constant.
        /// </summary>
        public static readonly int xlNothing = 28;

        /// <summary>
        /// The xlLeaderLines constant.
        /// </summary>
        public static readonly int xlLeaderLines = 29;

        /// <summary>
        /// The xlDisplayUnitLabel constant.
        /// </summary>
        public static readonly int xlDisplayUnitLabel = 30;

        /// <summary>
        /// The xlPivotChartFieldButton constant.
        /// </summary>
        public static readonly int xlPivotChartFieldButton = 31;

        /// <summary>
        /// The xlPivotChartDropZone constant.
        /// </summary>
        public static readonly int xlPivotChartDropZone = 32;

        /// <summary>
        /// The actual value.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Throws NullReferenceException for a null wrapper.
        /// </summary>
        public static implicit operator int(XlChartItem v) => v.value;

        /// <summary>
        /// Any int is wrapped. The listed items run from 0 to 32 with no 1, and nothing rejects 1
        /// or out-of-range numbers. Each call allocates.
        /// </summary>
        public static implicit operator XlChartItem(int v) => new XlChartItem(v);

        /// <summary>
        /// Compares by value. xlDataLabel is 0 but still non-null, so it never equals a null
        /// reference.
        /// </summary>
        public static bool operator ==(XlChartItem x, XlChartItem y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y));

        /// <summary>
        /// The exact negation of ==.
        /// </summary>
        public static bool operator !=(XlChartItem x, XlChartItem y) => !(x == y);

        /// <summary>
        /// Null gives false. Otherwise two items are equal when their numbers match.
        /// </summary>
        public virtual bool Equals(XlChartItem other) =>
            (other is object) && value.Equals(other.value);

        /// <summary>
        /// Only another XlChartItem can compare equal. A boxed int of the same item number does
        /// not.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is object) && (obj is XlChartItem z) && Equals(z);

        /// <summary>
        /// The hash is the item number, which matches Equals for dictionary keys.
        /// </summary>
        public override int GetHashCode() => value;

        /// <summary>
        /// Private, so items are created only through the implicit int conversion.
        /// </summary>
        private XlChartItem(int v) => value = v;
    }
}
