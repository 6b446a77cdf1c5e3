namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	/// <summary>
	/// Immutable wrapper for how a chart is built up during its animation, by its number. Any int converts in, and
	/// equality compares the stored int only.
	/// </summary>
	public class PpChartUnitEffect : System.IEquatable<PpChartUnitEffect> {

		private readonly int value;

		public static implicit operator int(PpChartUnitEffect v)
		{
			return v.value;
		}

		public static implicit operator PpChartUnitEffect(int v)
		{
			return new PpChartUnitEffect(v);
		}

		public static bool operator ==(PpChartUnitEffect x, PpChartUnitEffect y)
		{
			if (ReferenceEquals(x, y))
				return true;
			if (ReferenceEquals(x, null))
				return false;
			return x.Equals(y);
		}

		public static bool operator !=(PpChartUnitEffect x, PpChartUnitEffect y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpChartUnitEffect other) {
			return !ReferenceEquals(other, null) && value.Equals(other.value);
		}

		public override bool Equals(object obj) {
			return Equals(obj as PpChartUnitEffect);
		}

		public override int GetHashCode() {
			return value;
		}

		private PpChartUnitEffect(int v)
		{
			value = v;
		}
	}
}
