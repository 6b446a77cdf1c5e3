/*
 * Extension helpers for GatherBlockData, which carries a Parent value together with Metadata. Each
 * helper transforms or unwraps the Parent and copies the same Metadata onto the result.
 */
using System;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using TorvoTor.PerfectIt.DataTypes.DraftModel.ExperimentalTypes;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Helpers
{
  public static class GatherBlockDataHelpers
  {
    #region Module Methods

    /// <summary>
    /// Returns Some with the unwrapped value and the original metadata when Parent is Some;
    /// otherwise None, dropping the metadata.
    /// </summary>
    public static Option<GatherBlockData<T>> Traverse<T>(this GatherBlockData<Option<T>> block)
    {
      var value = block;
      return value.Parent.Match(a => Some(GatherBlockData<T>.New(a, value.Metadata)), () => Option<GatherBlockData<T>>.None);
    }

    public static GatherBlockData<TItem> SetMetadataItem<TItem, TMetadata>(this GatherBlockData<TItem> data, TMetadata metadata)
    {
      return GatherBlockDataOptics.metadataItem<TItem, TMetadata>()
        .Set(data, metadata);
    }

    public static GatherBlockData<TItem> Thread<TParent, TItem>(this GatherBlockData<TParent> parent, Func<TParent, TItem> func)
    {
      return GatherBlockData<TItem>.New(func(parent.Parent), parent.Metadata);
    }

    /// <summary>
    /// Builds one block per item returned by func, each sharing the parent's metadata; an empty
    /// result gives an empty sequence.
    /// </summary>
    public static Seq<GatherBlockData<TItem>> Thread<TParent, TItem>(this GatherBlockData<TParent> parent, Func<TParent, Seq<TItem>> func)
    {
      return func(parent.Parent)
        .Map(i => GatherBlockData<TItem>.New(i, parent.Metadata));
    }

    public static Seq<GatherBlockData<TItem>> MapThread<TParent, TItem>(this Seq<GatherBlockData<TParent>> sequence, Func<TParent, TItem> func)
    {
      return sequence.Map(a => a.Thread(func));
    }

    /// <summary>
    /// Bind concatenates the per-block sequences in order, so the result can be longer or shorter
    /// than the input.
    /// </summary>
    public static Seq<GatherBlockData<TItem>> BindThread<TParent, TItem>(this Seq<GatherBlockData<TParent>> sequence, Func<TParent, Seq<TItem>> func)
    {
      return sequence.Bind(a => a.Thread(func));
    }

    #endregion
  }
}
