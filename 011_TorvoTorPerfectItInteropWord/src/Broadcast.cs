/*
 * Wraps a late-bound broadcast object and reaches every member by name through reflection. Methods
 * pass their arguments as an object array in declaration order. Object-valued getters return null
 * when the target returns null. The Application getter wraps its result in a new Application on
 * each read. In every member, a TargetInvocationException is replaced by its inner exception, so
 * callers see the target's own error.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class Broadcast
	{
		/// <summary>
		/// Must be non-null before any member is used, because each member starts with GetType on
		/// it.
		/// </summary>
		internal Object value;

		public Broadcast(Object value)
		{
			this.value = value;
		}

		/// <summary>
		/// Obsolete with false only gives a compiler warning, so callers that use the raw object
		/// still build.
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete", false)]
		public object VSTOObject => value;

		public void Start([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] string serverUrl)
		{
			// The one-element array carries serverUrl as the single positional argument for Start.
			Object[] paramArray = new Object[] {
					serverUrl};
			try
			{
				this.value.GetType().InvokeMember("Start",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						paramArray);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
		public void Pause()
		{
			try
			{
				this.value.GetType().InvokeMember("Pause",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
		public void Resume()
		{
			try
			{
				this.value.GetType().InvokeMember("Resume",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
		public void End()
		{
			try
			{
				this.value.GetType().InvokeMember("End",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
		public void AddMeetingNotes([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] string notesUrl, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] string notesWacUrl)
		{
			// Order matters: notesUrl binds to the first parameter of AddMeetingNotes and
			// notesWacUrl to the second.
			Object[] paramArray = new Object[] {
					notesUrl,
					notesWacUrl};
			try
			{
				this.value.GetType().InvokeMember("AddMeetingNotes",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						paramArray);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
		public Application Application
		{
			get
			{
				try
				{
					var retVal = this.value.GetType().InvokeMember("Application",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);

					// A null result gives null rather than an Application wrapped around null; a
					// non-null result gets a new wrapper on every read, so two reads never return
					// the same wrapper instance.
					if (retVal != null)
					{
						return new Application(retVal);
					}
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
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
					var retVal = this.value.GetType().InvokeMember("Parent",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);

					if (retVal != null)
					{
						// Both branches return what the target gave, so Parent stays an untyped
						// object.
						return retVal;
					}
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public string AttendeeUrl
		{
			get
			{
				try
				{
					var retVal = this.value.GetType().InvokeMember("AttendeeUrl",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);

					if (retVal != null)
					{
						// A non-null result that is not a string throws InvalidCastException here.
						return (string)retVal;
					}
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public Microsoft.Office.Core.MsoBroadcastState State
		{
			get
			{
				try
				{
					// Unboxes straight to the enum, so a null result throws NullReferenceException
					// instead of returning a default state.
					return (Microsoft.Office.Core.MsoBroadcastState)value.GetType().InvokeMember("State",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public int Capabilities
		{
			get
			{
				try
				{
					// A null result throws NullReferenceException during the unboxing cast, and a
					// non-int result throws InvalidCastException.
					return (int)value.GetType().InvokeMember("Capabilities",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public string PresenterServiceUrl
		{
			get
			{
				try
				{
					var retVal = this.value.GetType().InvokeMember("PresenterServiceUrl",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);

					if (retVal != null)
					{
						return (string)retVal;
					}
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public string SessionID
		{
			get
			{
				try
				{
					var retVal = this.value.GetType().InvokeMember("SessionID",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);

					if (retVal != null)
					{
						return (string)retVal;
					}
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	}
}
