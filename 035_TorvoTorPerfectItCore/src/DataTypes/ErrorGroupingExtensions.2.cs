/*
 * Finds an ErrorGrouping in a list by GroupId, returning the first match or null; GetOrCreateById
 * instead appends a new grouping with MatchCount 0, so the list grows.
 */
using System.Collections.Generic;
using System.Linq;

namespace TorvoTor.PerfectIt.Core.DataTypes
{
public static class ErrorGroupingExtensions
  {
    public static ErrorGrouping GetOrCreateById(this List<ErrorGrouping> groups, int groupId)
    {
      var toReturn = groups.GetById(groupId);

      if (toReturn == null)
      {
        toReturn = new ErrorGrouping{GroupId = groupId,MatchCount = 0};
        groups.Add(toReturn);
      }
      return toReturn;
    }

    public static ErrorGrouping GetById(this List<ErrorGrouping> groups, int groupId)
    {
      return groups.FirstOrDefault(g => g.GroupId == groupId);
    }
  }
}
