/*
 * Assembly-only attribute that holds a version string, set in the constructor and read through
 * Version.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.DataTypes.Helpers
{
	[AttributeUsage(AttributeTargets.Assembly, Inherited = false)]
	public sealed class PerfectItVersionAttribute : Attribute
	{
		private readonly string version;

		public PerfectItVersionAttribute(string version)
		{
			this.version = version;
		}

		public string Version { get { return version; } }
	}
}
