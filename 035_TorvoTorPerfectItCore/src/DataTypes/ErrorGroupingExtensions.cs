namespace TorvoTor.PerfectIt.Core.DataTypes
{
    using System.Collections.Generic;
    using System.Linq;

    public static class ErrorGroupingExtensions
    {
        /// <summary>
        /// Establishes whether a particular <see cref="List{T}"/> of <see cref="ErrorGrouping"/>
        /// has an entry for the supplied group id, if not it creates
        /// one and adds it.
        /// </summary>
        public static ErrorGrouping GetOrCreateById(this List<ErrorGrouping> groups, int groupId)
        {
            // If several groups share the id, the first is returned and no new group is added.
            var group = groups.GetById(groupId);

            if (group == null)
            {
                // A new group starts at zero matches and is appended to the end. The returned
                // instance is the one held in the list, so changes to it show in the list.
                group = new ErrorGrouping()
                {
                    GroupId = groupId,
                    MatchCount = 0
                };
                groups.Add(group);
            }
            return group;
        }

        /// <summary>
        /// Establishes whether a particular <see cref="List{T}"/> of <see cref="ErrorGrouping"/>
        /// has an entry for the supplied group id and returns it.
        /// </summary>
        public static ErrorGrouping GetById(this List<ErrorGrouping> groups, int groupId)
        {
            // Returns null when no group has the id. A null list throws from FirstOrDefault.
            return groups.FirstOrDefault(g => g.GroupId == groupId);
        }
    }
}
