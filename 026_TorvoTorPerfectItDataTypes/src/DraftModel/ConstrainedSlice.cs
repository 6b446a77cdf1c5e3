/*
 * Models a run of text chunks that all carry one shared value of the marker type TMarker, and
 * splits a draft's chunk list into such runs. The factory methods check that the chunks agree on
 * one present marker value, and they return a Failure when they do not. GroupSlices folds over the
 * chunks from left to right, keeping the finished slices together with a pending run of chunks
 * that share a marker. The draft-processing methods group the chunks, transform the slices, then
 * flatten them back into the draft's chunk list.
 */
using LanguageExt;
using RT.Comb;
using System;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.DataTypes;
using TorvoTor.Optics;
using static LanguageExt.Prelude;
using static TorvoTor.PerfectIt.DataTypes.Styles.StyleChoiceGroupExtensions;
using static LanguageExt.CondExt;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
	[NoChecksumHash]
	public sealed class
		ConstrainedSlice<TMarker> : IEquatable<ConstrainedSlice<TMarker>>, IComparable<ConstrainedSlice<TMarker>>
		where TMarker : IMarker
	{
		public readonly Lst<TextChunk> Chunks;

		private ConstrainedSlice(TextSlice a)
		{
			Chunks = a.Chunks;
		}

		private ConstrainedSlice(Lst<TextChunk> a)
		{
			Chunks = a;
		}

		public static readonly Optional<ConstrainedSlice<TMarker>, TextBlockType> type = metadataItem<TextBlockType>();

		private static ConstrainedSlice<TMarker> FromChunks(Lst<TextChunk> a) => new ConstrainedSlice<TMarker>(a);

		/// <summary>
		/// Built directly from one chunk of empty text, so it carries no marker and skips the
		/// checks that New makes.
		/// </summary>
		[Obsolete("Added in as a hack to make the draft conversions simpler.")]
		public static ConstrainedSlice<TMarker> Empty => new ConstrainedSlice<TMarker>(List(TextChunk.FromText(String.Empty)));

		public static Either<Failure, ConstrainedSlice<TMarker>> New(TextSlice slice)
		{
			// Reads each chunk's marker as an Option and drops duplicates. It succeeds only when
			// exactly one distinct value remains and that value is Some. For example, markers [m1,
			// m1] pass, but [m1, None] and [m1, m2] fail.
			var markers = slice.Chunks.Map(a => TextChunkOptics.metadataItem<TMarker>().Get(a)).Distinct();
			return markers.Apply(a => a.Count() == 1 && a.Single().IsSome)
				? new ConstrainedSlice<TMarker>(slice)
				: Failure.New($"Cannot create a {nameof(ConstrainedSlice<TMarker>)} from a {nameof(TextSlice)} because the latter has multiple values for the constraining marker {TextChunkOptics.metadataItem<TMarker>()}");
		}

		/// <summary>
		/// Builds the TextSlice first, and a failure there is returned unchanged. Otherwise the
		/// marker check in the overload above runs.
		/// </summary>
		public static Either<Failure, ConstrainedSlice<TMarker>> New(Draft draft, Seq<TextChunk> chunks) =>
			TextSlice.New(draft, chunks)
				.SelectMany(a => New(a), (a, b) => b);

		/// <summary>
		/// A single chunk is accepted only when it has a TMarker value.
		/// </summary>
		public static Either<Failure, ConstrainedSlice<TMarker>> New(TextChunk chunk)
			=> chunk.Metadata.Get<TMarker>().Map(a => new ConstrainedSlice<TMarker>(List(chunk)))
				.ToEither(Failure.New($"Cannot create a {nameof(ConstrainedSlice<TMarker>)} from a {nameof(TextChunk)} because the latter does not have a value for the constraining marker {TextChunkOptics.metadataItem<TMarker>()}"));

		public override int GetHashCode() => RecordType<ConstrainedSlice<TMarker>>.Hash(this);

		public override bool Equals(object obj) => RecordType<ConstrainedSlice<TMarker>>.Equality(this, obj);

		public bool Equals(ConstrainedSlice<TMarker> other) => RecordType<ConstrainedSlice<TMarker>>.EqualityTyped(this, other);

		public int CompareTo(ConstrainedSlice<TMarker> other) => RecordType<ConstrainedSlice<TMarker>>.Compare(this, other);

		public static bool operator ==(ConstrainedSlice<TMarker> x, ConstrainedSlice<TMarker> y) => object.Equals(x, y);
		public static bool operator !=(ConstrainedSlice<TMarker> x, ConstrainedSlice<TMarker> y) => !object.Equals(x, y);
		/// <summary>
		/// Null sorts below any non-null value, and identical references compare as equal.
		/// </summary>
		public static bool operator >(ConstrainedSlice<TMarker> x, ConstrainedSlice<TMarker> y) => !ReferenceEquals(x, y) && x?.CompareTo(y) > 0;
		public static bool operator <(ConstrainedSlice<TMarker> x, ConstrainedSlice<TMarker> y) => !ReferenceEquals(x, y) && (x is null && y != null || x?.CompareTo(y) < 0);
		public static bool operator >=(ConstrainedSlice<TMarker> x, ConstrainedSlice<TMarker> y) => ReferenceEquals(x, y) || x != null && x.CompareTo(y) >= 0;
		public static bool operator <=(ConstrainedSlice<TMarker> x, ConstrainedSlice<TMarker> y) => ReferenceEquals(x, y) || x is null && y != null || x?.CompareTo(y) <= 0;

		/// <summary>
		/// Get yields the value of T only when every chunk gives the same Option, and chunks that
		/// disagree give None. Set writes the value into every chunk and rebuilds the slice without
		/// checking the marker again.
		/// </summary>
		public static Optional<ConstrainedSlice<TMarker>, T> metadataItem<T>() =>
			Optional<ConstrainedSlice<TMarker>, T>.New(
				a => a.Chunks.Map(b => b.Metadata.Get<T>()).Distinct().Apply(c => c.Count() == 1 ? c.Single() : Option<T>.None),
				a => b => ConstrainedSlice<TMarker>.FromChunks(b.Chunks.Map(c => TextChunkOptics.metadataItem<T>().Set(c, a))));

		public static Draft ProcessAllDraftSlices(Draft draft, Func<Seq<(Option<TMarker> key, ConstrainedSlice<TMarker> slice)>, Seq<(Option<TMarker> key, ConstrainedSlice<TMarker> slice)>> transform)
		{
			// The transform sees the whole grouped sequence, unmarked slices included. The
			// flattened result, in the order the transform returns it, becomes the draft's new
			// chunk list.
			var here = draft;
			return draft.TextChunks.Apply(a => GroupSlices(a)).Apply(transform).Apply(FlattenSlices).Apply(a => here.With(a.Freeze()));
		}

		/// <summary>
		/// Only slices keyed with a marker are transformed, and unmarked single-chunk slices pass
		/// through unchanged.
		/// </summary>
		public static Draft FilterAndProcessDraft(Draft draft, Func<ConstrainedSlice<TMarker>, ConstrainedSlice<TMarker>> transform) =>
			draft.TextChunks.Apply(a => GroupSlices(a)).Map(a => (a.key, a.key.IsSome ? transform(a.slice) : a.slice)).Apply(FlattenSlices).Apply(a => draft.With(a.Freeze()));

		public static Seq<ConstrainedSlice<TMarker>> GetSlices(Draft draft) =>
			GroupSlices(draft.TextChunks).Filter(a => a.key.IsSome).Map(a => a.slice);

		private static IEnumerable<TextChunk> FlattenSlices(Seq<(Option<TMarker> key, ConstrainedSlice<TMarker> slice)> a) => a.Map(b => b.slice.Chunks).FlattenValues();

		/// <summary>
		/// Folds with the pair (finished slices, pending run), then flushes the last run. For
		/// example, A(m1), B(m1), C(none), D(m2) gives (m1,[A,B]), (None,[C]), (m2,[D]). A(m1),
		/// B(m2), C(m1) gives three slices, because only adjacent chunks merge.
		/// </summary>
		private static Seq<(Option<TMarker> key, ConstrainedSlice<TMarker> slice)> GroupSlices(IEnumerable<TextChunk> a) => ListExtensions.Fold(
			a, (LanguageExt.Seq<(Option<TMarker> key, ConstrainedSlice<TMarker> slice)>.Empty, LanguageExt.Seq<TextChunk>.Empty),
			AddChunk).Apply(b => AddIfNotEmpty(b.Item1, b.Item2));

		/// <summary>
		/// An unmarked chunk closes the pending run and is added as a slice on its own. So two
		/// unmarked chunks in a row give two separate slices.
		/// </summary>
		private static (Seq<(Option<TMarker> key, ConstrainedSlice<TMarker> slice)>, Seq<TextChunk>) AddChunk((Seq<(Option<TMarker> key, ConstrainedSlice<TMarker> slice)>, Seq<TextChunk>) a, TextChunk b) =>
			b.Metadata.Get<TMarker>().Match(
				_ => AddMarkedChunk(a, b),
				() => (AddIfNotEmpty(a.Item1, a.Item2).Apply(c => c.Add((Option<TMarker>.None, new ConstrainedSlice<TMarker>(List(b))))), LanguageExt.Seq<TextChunk>.Empty));

		/// <summary>
		/// A chunk with the same marker extends the run. Otherwise the run is flushed and b starts
		/// a new run.
		/// </summary>
		private static (Seq<(Option<TMarker> key, ConstrainedSlice<TMarker> slice)>, Seq<TextChunk>) AddMarkedChunk((Seq<(Option<TMarker> key, ConstrainedSlice<TMarker> slice)>, Seq<TextChunk>) a, TextChunk b) => HasSameMarker(a.Item2, b)
				? (a.Item1, a.Item2.Add(b))
				: (AddIfNotEmpty(a.Item1, a.Item2), Seq1(b));

		public static Seq<(Option<TMarker> key, ConstrainedSlice<TMarker> slice)> AddIfNotEmpty(Seq<(Option<TMarker> key, ConstrainedSlice<TMarker> slice)> target, Seq<TextChunk> chunks) => chunks.IsEmpty
			? target
			: target.Add((TextChunksOptics.metadata<TMarker>().Get(chunks), new ConstrainedSlice<TMarker>(chunks.Freeze())));

		/// <summary>
		/// Returns false when the run yields no marker, so b then starts a new run.
		/// </summary>
		private static bool HasSameMarker(Seq<TextChunk> a, TextChunk b) => GetMarker(a).Match(c => c == b.Metadata.Get<TMarker>(), () => false);

		private static Option<TMarker> GetMarker(Seq<TextChunk> a) => TextChunksOptics.metadata<TMarker>().Get(a);
	}
}
