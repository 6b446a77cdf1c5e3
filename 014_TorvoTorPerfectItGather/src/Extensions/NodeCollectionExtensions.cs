namespace TorvoTor.PerfectIt.Gather.Extensions
{
    using Aspose.Words;
    using System.Collections.Generic;
    using System.Linq;

    public static class NodeCollectionExtensions
    {
        /// <summary>
        /// Skips nodes not of TNode rather than throwing, as a plain Cast would.
        /// </summary>
        public static IEnumerable<TNode> Filter<TNode>(this NodeCollection collection)
            => collection
                .AsEnumerable()
                .Where(x => x is TNode)
                .Cast<TNode>();

        /// <summary>
        /// Type-safe equivalent to the foreach(Node node in nodeCollection) idiom. 
        /// This method hides the enumeration idiom and allows you to deal 
        /// with nodes through a typed interface.
        /// </summary>
        public static IEnumerable<Node> AsEnumerable(this NodeCollection collection)
            => collection.Cast<Node>();
    }
}
