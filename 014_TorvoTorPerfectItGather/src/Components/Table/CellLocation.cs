/*
 * Immutable row and column pair; WithRow and WithColumn return new copies with one coordinate
 * changed. TableGather fills it with 1-based positions and uses (0, 0) when no cell is found.
 */
namespace TorvoTor.PerfectIt.Gather.Components.Table
{
    public struct CellLocation
    {
        readonly int row;
        readonly int column;

        public CellLocation(int row, int column)
        {
            this.row = row;
            this.column = column;
        }

        public readonly int Row => row;

        public readonly int Column => column;

        public CellLocation WithRow(int row)
        {
            return new CellLocation(row, Column);
        }

        public CellLocation WithColumn(int column)
        {
            return new CellLocation(Row, column);
        }
    }
}
