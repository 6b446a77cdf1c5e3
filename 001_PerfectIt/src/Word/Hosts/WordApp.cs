/*
 * Wraps a Word host in an immutable value made of three references: the Word application object,
 * the Add-in Express task-pane manager and its pane collection item. Equality, ordering and
 * hashing look at those three fields in that same order, with each field handled by LanguageExt's
 * default instances. New copies come from With or from the three static lenses. The lenses go
 * through With, so every update allocates a new WordApp and leaves the old one unchanged. Empty
 * holds three nulls and stands for the state where no Word application is attached.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using Shared = PerfectIt.Shared.Hosts;
using PowerPoint = PerfectIt.PowerPoint.Hosts;
using Word = TorvoTor.PerfectIt.Interop.Word;
using ADX = AddinExpress.WD;
using LanguageExt;
using LanguageExt.ClassInstances;
using TorvoTor.Logging.NLog.Tracer.Adapters;

using static LanguageExt.Prelude;
namespace PerfectIt.Word.Hosts
{
	public sealed class WordApp : Shared::HostApp, IEquatable<WordApp>, IComparable<WordApp>, IComparable
	{
        static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(WordApp));

        /// <summary>
        /// The class name of the Word application Window.
        /// </summary>
        public string OfficeWindowClassName => "OpusApp";

        /// <summary>
        /// True while a Word application is attached; the Empty host has none.
        /// </summary>
        public bool IsOn => Application != null;

        /// <summary>
        /// Null only in Empty or when a caller passes null; IsOn depends solely on this field.
        /// </summary>
        public readonly Word::Application Application;
        public readonly ADX::ADXWordTaskPanesManager TaskPanesManager;
        public readonly ADX::ADXWordTaskPanesCollectionItem TaskPanesCollection;

		/// <summary>
		/// Built with all three fields null, so IsOn is false and two Empty-like instances compare
		/// equal to each other.
		/// </summary>
		public static readonly WordApp Empty = New(null, null,null);

        /// <summary>
        /// Used by CompareTo(HostApp) to order this host against a host of another kind.
        /// </summary>
        public override int Tag => 1;

        /// <summary>
        /// Always calls the Word branch and never the PowerPoint branch, because this type can only
        /// be a Word host.
        /// </summary>
        public override RETURN Match<RETURN>(Func<WordApp, RETURN> Word, Func<PowerPoint::PowerPointApp, RETURN> PowerPoint) =>
			Word(this);

		public WordApp(
				Word::Application Application, 
				ADX::ADXWordTaskPanesManager TaskPanesManager, 
				ADX::ADXWordTaskPanesCollectionItem TaskPanesCollection) 
		{ 
			this.Application = Application; 
			this.TaskPanesManager = TaskPanesManager;
			this.TaskPanesCollection = TaskPanesCollection;
		}

		public static WordApp New(Word::Application Application, ADX::ADXWordTaskPanesManager TaskPanesManager, ADX::ADXWordTaskPanesCollectionItem TaskPanesCollection) => 
			new WordApp(Application, TaskPanesManager,TaskPanesCollection);

		public void Deconstruct(out Word::Application Application, out ADX::ADXWordTaskPanesManager TaskPanesManager, out ADX::ADXWordTaskPanesCollectionItem TaskPanesCollection)
		{ 
			Application = this.Application; 
			TaskPanesManager = this.TaskPanesManager;
			TaskPanesCollection = this.TaskPanesCollection;
		}

        /// <summary>
        /// Two nulls are equal. A null and an instance are unequal, since x?.Equals gives null and
        /// that falls back to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static bool operator == (WordApp x, WordApp y) => 
			ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static bool operator != (WordApp x, WordApp y) => 
			!(x == y);

        /// <summary>
        /// Null is never greater than anything. A non-null x against a null y is greater, because
        /// CompareTo(null) returns 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static bool operator >  (WordApp x, WordApp y) => 
			!ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0;

        /// <summary>
        /// Null ranks below any instance. When x is null and y is not, the result is true without
        /// calling CompareTo, which also avoids dereferencing null.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static bool operator <  (WordApp x, WordApp y) => 
			!ReferenceEquals(x, y) && ((ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) < 0);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static bool operator >= (WordApp x, WordApp y) => 
			ReferenceEquals(x, y) || (x != null && x.CompareTo(y) >= 0);

        /// <summary>
        /// Equal references, including two nulls, count as less-or-equal. A null x against a
        /// non-null y is true. Otherwise the result comes from CompareTo.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static bool operator <= (WordApp x, WordApp y) => 
			ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) <= 0;

        /// <summary>
        /// Compares the fields in declaration order and returns false at the first field that
        /// differs, so a match needs all three fields to be equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public bool Equals(WordApp other) =>
			isnull(other)
			? false
			: !default(EqDefault<Word::Application>).Equals(Application, other.Application)
				? false
				: !default(EqDefault<ADX::ADXWordTaskPanesManager>).Equals(TaskPanesManager, other.TaskPanesManager)
				? false
				: !default(EqDefault<ADX::ADXWordTaskPanesCollectionItem>).Equals(TaskPanesCollection, other.TaskPanesCollection)
				? false
				: true;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public override bool Equals(object obj) =>
			obj is WordApp x ? Equals(x) : false;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public override bool Equals(Shared::HostApp obj) =>
			obj is WordApp x ? Equals(x) : false;	

        /// <summary>
        /// Any object that is not a WordApp, null included, sorts below this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public override int CompareTo(object obj) =>
			obj is WordApp x ? CompareTo(x) : 1;

        /// <summary>
        /// Ordering against another host kind falls back to the Tag values, so every WordApp keeps
        /// the same position relative to that kind. A null host sorts below.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public override int CompareTo(Shared::HostApp obj) =>
			obj is WordApp x ? CompareTo(x) : ReferenceEquals(obj, null) ? 1 : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Sorts field by field. The first non-zero comparison decides the result, and 0 means all
        /// three fields compared equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public int CompareTo(WordApp other) =>
			isnull(other)
			? 1
			: (default(OrdDefault<Word::Application>).Compare(Application, other.Application)) is int __compare0 && __compare0 != 0
				? __compare0
				: (default(OrdDefault<ADX::ADXWordTaskPanesManager>).Compare(TaskPanesManager, other.TaskPanesManager)) is int __compare1 && __compare1 != 0
				? __compare1
				: (default(OrdDefault<ADX::ADXWordTaskPanesCollectionItem>).Compare(TaskPanesCollection, other.TaskPanesCollection)) is int __compare2 && __compare2 != 0
				? __compare2
				: 0;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public override int GetHashCode()
		{
			unchecked
			{
				// Mixes each field's hash in FNV-1a style: XOR into the running hash, then
				// multiply by the FNV prime. Overflow wraps around because of the unchecked block.
				var hash = -2128831035;
				hash = (default(HashableDefault<Word::Application>).GetHashCode(Application) ^ hash) * 16777619;
				hash = (default(HashableDefault<ADX::ADXWordTaskPanesManager>).GetHashCode(TaskPanesManager) ^ hash) * 16777619;
				hash = (default(HashableDefault<ADX::ADXWordTaskPanesCollectionItem>).GetHashCode(TaskPanesCollection) ^ hash) * 16777619;
				return hash;
			}
		}

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public override string ToString()
		{
			var sb = new System.Text.StringBuilder();
			sb.Append("Word(");
			// Prints a null field as "[null]" so that Empty stays readable in log output.
			sb.Append(isnull(Application) ? "Application: [null]" : string.Format("Application: {0}", Application));
			sb.Append(", ");
			sb.Append(isnull(TaskPanesManager) ? "TaskPanesManager: [null]" : string.Format("TaskPanesManager: {0}", TaskPanesManager));
			sb.Append(", ");
			sb.Append(isnull(TaskPanesCollection) ? "TaskPanesCollection: [null]" : string.Format("TaskPanesCollection: {0}", TaskPanesCollection));
			sb.Append(")");
			return sb.ToString();
		}

        /// <summary>
        /// A null argument means "keep the current value". Because of this, neither With nor the
        /// lenses can set a field back to null; only the constructor or New can.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public WordApp With(Word::Application Application = null, ADX::ADXWordTaskPanesManager TaskPanesManager = null, ADX::ADXWordTaskPanesCollectionItem TaskPanesCollection = null) => 
			new WordApp(Application ?? this.Application, TaskPanesManager ?? this.TaskPanesManager, TaskPanesCollection ?? this.TaskPanesCollection);

		public static Lens<WordApp, Word::Application> application => __LensFields.application;

		public static Lens<WordApp, ADX::ADXWordTaskPanesManager> taskPanesManager => __LensFields.taskPanesManager;

		public static Lens<WordApp, ADX::ADXWordTaskPanesCollectionItem> taskPanesCollection => __LensFields.taskPanesCollection;

		/// <summary>
		/// Holds the lens instances once in static readonly fields, so the public properties return
		/// the same object on every access. Each setter is curried: it takes the new value first,
		/// then the WordApp to copy.
		/// </summary>
		private static class __LensFields
		{
			public static readonly Lens<WordApp, Word::Application> application = Lens<WordApp, Word::Application>.New(_x => _x.Application, _x => _y => _y.With(Application: _x));

			public static readonly Lens<WordApp, ADX::ADXWordTaskPanesManager> taskPanesManager = Lens<WordApp, ADX::ADXWordTaskPanesManager>.New(_x => _x.TaskPanesManager, _x => _y => _y.With(TaskPanesManager: _x));

			public static readonly Lens<WordApp, ADX::ADXWordTaskPanesCollectionItem> taskPanesCollection = Lens<WordApp, ADX::ADXWordTaskPanesCollectionItem>.New(_x => _x.TaskPanesCollection, _x => _y => _y.With(TaskPanesCollection: _x));
		}
	}
}
