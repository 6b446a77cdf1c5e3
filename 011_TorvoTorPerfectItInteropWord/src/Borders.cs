/*
 * Exposes a border collection object, held only as object, through typed C# properties and methods
 * that forward by name with Type.InvokeMember. Getters unbox the result with a direct cast, so the
 * target must hand back a boxed int or bool as declared; enum-typed properties travel as int both
 * ways and are converted to or from the Wd enum on this side. Setters pass the new value in a
 * one-element argument array, the indexer wraps Item results in Border, and enumeration wraps the
 * target's own enumerator in BorderEnumerator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using diag = System.Diagnostics;
using opt = System.Runtime.InteropServices.OptionalAttribute;
using reflection = System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class Borders : IEnumerable<Border> {
		/// <summary>
		/// Shared by every member; the constructor stores it without a null check, so a null here
		/// surfaces as NullReferenceException on the first member call.
		/// </summary>
		internal object value;
		/// <summary>
		/// Outside any try block, so errors from the target's GetEnumerator arrive as
		/// TargetInvocationException, not unwrapped as elsewhere.
		/// </summary>
		public IEnumerator<Border> GetEnumerator() { return new BorderEnumerator((IEnumerator)value.GetType().InvokeMember("GetEnumerator", reflection.BindingFlags.InvokeMethod, null, value, null)); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		public Borders(object value) { this.value = value; }
		/// <summary>
		/// Returns the very object the other members forward to, so a change made through it is
		/// seen by this wrapper as well; the attribute makes the compiler warn each caller.
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject { get { return value; } }
		public void ApplyPageBordersToAllSections() {
			// A null argument array calls the target member with no parameters; whatever
			// InvokeMember returns is discarded.
			try { value.GetType().InvokeMember("ApplyPageBordersToAllSections", reflection.BindingFlags.InvokeMethod, null, value, null); }
			catch (reflection.TargetInvocationException x) { throw x.InnerException; }
		}
		public Application Application {
			get {
				try {
					var value2 = value.GetType().InvokeMember("Application", reflection.BindingFlags.GetProperty, null, value, null);
					// A new Application wrapper is built on every read, so two reads never compare
					// reference-equal even when they wrap the same object.
					if (value2 != null) return new Application(value2);
					else return null;
				}
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}
		public int Creator {
			get {
				try { return (int)value.GetType().InvokeMember("Creator", reflection.BindingFlags.GetProperty, null, value, null); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}
		public object Parent {
			get {
				try {
					var value2 = value.GetType().InvokeMember("Parent", reflection.BindingFlags.GetProperty, null, value, null);
					// Parent stays a raw object: both branches return value2, so null passes
					// through and no wrapper type is chosen.
					if (value2 != null) return value2;
					else return null;
				}
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}

		public int Count {
			get {
				// The direct (int) cast unboxes; a boxed value of any other numeric type throws
				// InvalidCastException, which the catch does not handle.
				try { return (int)value.GetType().InvokeMember("Count", reflection.BindingFlags.GetProperty, null, value, null); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}
		/// <summary>
		/// Declared int rather than bool; values pass through unchanged in both directions, so what
		/// each number means is left to the target.
		/// </summary>
		public int Enable {
			get {
				try { return (int)value.GetType().InvokeMember("Enable", reflection.BindingFlags.GetProperty, null, value, null); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
			set {
				// this.value is required because inside a setter value names the assigned int;
				// plain value.GetType() would reflect over System.Int32 instead of the wrapped
				// object.
				try { this.value.GetType().InvokeMember("Enable", reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}
		public int DistanceFromTop {
			get {
				try { return (int)value.GetType().InvokeMember("DistanceFromTop", reflection.BindingFlags.GetProperty, null, value, null); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
			set {
				// No range check on this side: an out-of-range distance is rejected, if at all, by
				// the target, and its exception comes back unwrapped.
				try { this.value.GetType().InvokeMember("DistanceFromTop", reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}
		public bool Shadow {
			get {
				// bool travels boxed both ways; the getter's unbox cast requires the target to
				// return a real boolean, not an integer flag.
				try { return (bool)value.GetType().InvokeMember("Shadow", reflection.BindingFlags.GetProperty, null, value, null); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
			set {
				try { this.value.GetType().InvokeMember("Shadow", reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}
		public WdLineStyle InsideLineStyle {
			get {
				// Unbox to int first, then convert: C# enum conversions do not validate, so a
				// number matching no named WdLineStyle member still reads back as WdLineStyle of
				// that number.
				try { return (WdLineStyle)(int)value.GetType().InvokeMember("InsideLineStyle", reflection.BindingFlags.GetProperty, null, value, null); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
			set {
				// Cast back to int so the target receives the same boxed int shape the getter
				// reads; a WdLineStyle whose underlying value is n is sent as a boxed n.
				try { this.value.GetType().InvokeMember("InsideLineStyle", reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value }); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}
		public WdLineStyle OutsideLineStyle {
			get {
				try { return (WdLineStyle)(int)value.GetType().InvokeMember("OutsideLineStyle", reflection.BindingFlags.GetProperty, null, value, null); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
			set {
				try { this.value.GetType().InvokeMember("OutsideLineStyle", reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value }); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}

		public WdLineWidth InsideLineWidth {
			get {
				// Same int round trip as the line-style pair, with WdLineWidth as the target enum;
				// no conversion table sits between the two numbers.
				try { return (WdLineWidth)(int)value.GetType().InvokeMember("InsideLineWidth", reflection.BindingFlags.GetProperty, null, value, null); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
			set {
				try { this.value.GetType().InvokeMember("InsideLineWidth", reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value }); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}
		public WdLineWidth OutsideLineWidth {
			get {
				try { return (WdLineWidth)(int)value.GetType().InvokeMember("OutsideLineWidth", reflection.BindingFlags.GetProperty, null, value, null); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
			set {
				try { this.value.GetType().InvokeMember("OutsideLineWidth", reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value }); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}
		public WdColorIndex InsideColorIndex {
			get {
				// Colour index values are unboxed as int and cast to WdColorIndex exactly as the
				// line-style getters do.
				try { return (WdColorIndex)(int)value.GetType().InvokeMember("InsideColorIndex", reflection.BindingFlags.GetProperty, null, value, null); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
			set {
				try { this.value.GetType().InvokeMember("InsideColorIndex", reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value }); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}
		public WdColorIndex OutsideColorIndex {
			get {
				try { return (WdColorIndex)(int)value.GetType().InvokeMember("OutsideColorIndex", reflection.BindingFlags.GetProperty, null, value, null); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
			set {
				// The setter sends (int)value, so an undefined WdColorIndex number cast into the
				// enum by a caller is forwarded as is.
				try { this.value.GetType().InvokeMember("OutsideColorIndex", reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value }); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}
		public int DistanceFromLeft {
			get {
				// Distances on the four sides are independent int properties; each get and set is
				// its own late-bound call with no caching here, so a read right after a write asks
				// the target again.
				try { return (int)value.GetType().InvokeMember("DistanceFromLeft", reflection.BindingFlags.GetProperty, null, value, null); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
			set {
				try { this.value.GetType().InvokeMember("DistanceFromLeft", reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}
		public int DistanceFromBottom {
			get {
				try { return (int)value.GetType().InvokeMember("DistanceFromBottom", reflection.BindingFlags.GetProperty, null, value, null); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
			set {
				try { this.value.GetType().InvokeMember("DistanceFromBottom", reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}
		public int DistanceFromRight {
			get {
				try { return (int)value.GetType().InvokeMember("DistanceFromRight", reflection.BindingFlags.GetProperty, null, value, null); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
			set {
				try { this.value.GetType().InvokeMember("DistanceFromRight", reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}
		public bool AlwaysInFront {
			get {
				try { return (bool)value.GetType().InvokeMember("AlwaysInFront", reflection.BindingFlags.GetProperty, null, value, null); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
			set {
				try { this.value.GetType().InvokeMember("AlwaysInFront", reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}
		public bool SurroundHeader {
			get {
				try { return (bool)value.GetType().InvokeMember("SurroundHeader", reflection.BindingFlags.GetProperty, null, value, null); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
			set {
				// Getter and setter use the same member name string, so renaming one side alone
				// would send the two calls to different members.
				try { this.value.GetType().InvokeMember("SurroundHeader", reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}
		public bool SurroundFooter {
			get {
				try { return (bool)value.GetType().InvokeMember("SurroundFooter", reflection.BindingFlags.GetProperty, null, value, null); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
			set {
				try { this.value.GetType().InvokeMember("SurroundFooter", reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}
		public bool JoinBorders {
			get {
				try { return (bool)value.GetType().InvokeMember("JoinBorders", reflection.BindingFlags.GetProperty, null, value, null); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
			set {
				try { this.value.GetType().InvokeMember("JoinBorders", reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}
		/// <summary>
		/// Getter only: assigning HasHorizontal does not compile, and its value can change only
		/// through the target.
		/// </summary>
		public bool HasHorizontal {
			get {
				try { return (bool)value.GetType().InvokeMember("HasHorizontal", reflection.BindingFlags.GetProperty, null, value, null); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}

		public bool HasVertical {
			get {
				// Unboxed like the other flags; a non-bool result throws InvalidCastException past
				// the catch.
				try { return (bool)value.GetType().InvokeMember("HasVertical", reflection.BindingFlags.GetProperty, null, value, null); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}
		public WdBorderDistanceFrom DistanceFrom {
			get {
				// DistanceFrom follows the enum-as-int round trip, converted to and from
				// WdBorderDistanceFrom on this side.
				try { return (WdBorderDistanceFrom)(int)value.GetType().InvokeMember("DistanceFrom", reflection.BindingFlags.GetProperty, null, value, null); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
			set {
				try { this.value.GetType().InvokeMember("DistanceFrom", reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value }); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}
		public bool EnableFirstPageInSection {
			get {
				// The first-page and other-pages flags are separate members on the target, so each
				// must be read or set on its own.
				try { return (bool)value.GetType().InvokeMember("EnableFirstPageInSection", reflection.BindingFlags.GetProperty, null, value, null); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
			set {
				try { this.value.GetType().InvokeMember("EnableFirstPageInSection", reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}
		public bool EnableOtherPagesInSection {
			get {
				try { return (bool)value.GetType().InvokeMember("EnableOtherPagesInSection", reflection.BindingFlags.GetProperty, null, value, null); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
			set {
				try { this.value.GetType().InvokeMember("EnableOtherPagesInSection", reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}
		public WdColor InsideColor {
			get {
				// WdColor and WdColorIndex both travel as int, but the wrapper does not convert
				// between them; inside colour and inside colour index are distinct target members.
				try { return (WdColor)(int)value.GetType().InvokeMember("InsideColor", reflection.BindingFlags.GetProperty, null, value, null); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
			set {
				try { this.value.GetType().InvokeMember("InsideColor", reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value }); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}
		public WdColor OutsideColor {
			get {
				try { return (WdColor)(int)value.GetType().InvokeMember("OutsideColor", reflection.BindingFlags.GetProperty, null, value, null); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
			set {
				// Any int, named or not, reaches the target unchecked, and an error it raises
				// comes back as the inner exception.
				try { this.value.GetType().InvokeMember("OutsideColor", reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value }); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}

		public Border this[int i] {
			get {
				// The index goes to Item unchanged, and the result is wrapped without a null
				// check, so Item returning null yields a Border whose members throw
				// NullReferenceException.
				try { return new Border(value.GetType().InvokeMember("Item", reflection.BindingFlags.InvokeMethod, null, value, new object[] { i })); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}
	}
}
