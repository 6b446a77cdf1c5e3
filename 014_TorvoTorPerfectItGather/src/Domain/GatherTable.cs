/*
 * Record of one table's lower and upper bound and its highest row and column.
 */
namespace TorvoTor.PerfectIt.Gather.Domain
{
    public class GatherTable
    {
        public int LowerBound { get; set; }

        public int UpperBound { get; set; }

        public int HighestRow { get; set; }

        public int HighestColumn { get; set; }

        public int[] LowerAndUpperBound()
        {
            return new int[] { LowerBound, UpperBound };
        }
    }
}
