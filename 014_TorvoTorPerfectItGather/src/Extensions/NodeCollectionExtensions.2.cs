/*
 * Adapts an Aspose NodeCollection to LINQ, with Filter keeping only the nodes of the requested
 * type.
 */
using Aspose.Words;
using System.Collections.Generic;
using System.Linq;

namespace TorvoTor.PerfectIt.Gather.Extensions
{
    public static class NodeCollectionExtensions
    {
        public static IEnumerable<TNode> Filter<TNode>(this NodeCollection collection) => 
            collection.AsEnumerable().Where(x => x is TNode).Cast<TNode>();

        public static IEnumerable<Node> AsEnumerable(this NodeCollection collection) =>
            collection.Cast<Node>();
    }
}
