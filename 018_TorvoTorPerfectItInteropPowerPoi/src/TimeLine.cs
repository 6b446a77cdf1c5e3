/*
 * Exposes timeline members over a wrapped object through late-bound reflection calls. Each call
 * rethrows the inner exception of a TargetInvocationException. MainSequence and
 * InteractiveSequences wrap their results in new Sequence and Sequences instances, Application
 * wraps its result in Application, and Parent is returned raw.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class TimeLine
	{
		internal object value;

		public TimeLine(object value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get { return value; }
		}

		public Application Application
		{
			get
			{
				try
				{
					object innerValue = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, new object[] { });
					return innerValue != null ? new Application(innerValue) : null;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public object Parent
		{
			get
			{
				try
				{
					object innerValue = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, new object[] { });
					// Parent is handed back as the raw object, with no wrapper.
					return innerValue != null ? innerValue : null;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Sequence MainSequence
		{
			get
			{
				try
				{
					object innerValue = value.GetType().InvokeMember("MainSequence", BindingFlags.GetProperty, null, value, new object[] { });
					// A new Sequence is built on each read; when the call yields null, null is
					// returned.
					return innerValue != null ? new Sequence(innerValue) : null;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Sequences InteractiveSequences
		{
			get
			{
				try
				{
					object innerValue = value.GetType().InvokeMember("InteractiveSequences", BindingFlags.GetProperty, null, value, new object[] { });
					// The collection is wrapped in a fresh Sequences on every read, so repeated
					// reads give distinct wrapper instances.
					return innerValue != null ? new Sequences(innerValue) : null;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	}
}
