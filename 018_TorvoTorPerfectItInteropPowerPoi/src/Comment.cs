/*
 * Exposes a fixed set of comment members over any wrapped object through late binding. Each
 * property and method asks reflection to invoke the member of the same name on the object's
 * runtime type. Results that belong to this API, Application and Replies, come back in new
 * Application or Comments wrappers, while strings, numbers, dates and flags are cast directly. The
 * wrapped object, set once in the constructor, is the only state, and nothing is cached, so every
 * read goes to the object again.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class Comment
	{
		/// <summary>
		/// The object every member calls into. It is internal so code in this assembly can hand the
		/// underlying object on, as DiagramNode does with its own field.
		/// </summary>
		internal object value;

		/// <summary>
		/// No null check happens here. A null only surfaces as a NullReferenceException from
		/// value.GetType() on the first member access.
		/// </summary>
		public Comment(object value)
		{
			this.value = value;
		}

		/// <summary>
		/// Hands back the unwrapped object; the Obsolete attribute makes every use of it compile
		/// with a warning.
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get { return value; }
		}

		public void Delete()
		{
			try
			{
				// InvokeMember wraps any exception thrown by the invoked member in a
				// TargetInvocationException, and the catch rethrows the inner one so callers see
				// the original exception type. Failures to find the member are not wrapped and
				// pass straight through.
				value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, value, new object[] { });
			}
			catch (TargetInvocationException ex)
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
					object innerValue = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, new object[] { });
					// A new Application wrapper is built on every read, so two reads give distinct
					// wrapper instances; a null result stays null.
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
					return innerValue != null ? innerValue : null;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public string Author
		{
			get
			{
				try
				{
					object innerValue = value.GetType().InvokeMember("Author", BindingFlags.GetProperty, null, value, new object[] { });
					// A result that is not a string makes this cast throw InvalidCastException,
					// while null passes through as null.
					return innerValue != null ? (string)innerValue : null;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public string AuthorInitials
		{
			get
			{
				try
				{
					object innerValue = value.GetType().InvokeMember("AuthorInitials", BindingFlags.GetProperty, null, value, new object[] { });
					return innerValue != null ? (string)innerValue : null;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public string Text
		{
			get
			{
				try
				{
					object innerValue = value.GetType().InvokeMember("Text", BindingFlags.GetProperty, null, value, new object[] { });
					return innerValue != null ? (string)innerValue : null;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public System.DateTime DateTime
		{
			get
			{
				try
				{
					// Unboxing needs an exact type match, so the call must return a boxed
					// DateTime. A null result throws NullReferenceException instead of giving a
					// default.
					return (System.DateTime)value.GetType().InvokeMember("DateTime", BindingFlags.GetProperty, null, value, new object[] { });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public int AuthorIndex
		{
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember("AuthorIndex", BindingFlags.GetProperty, null, value, new object[] { });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public float Left
		{
			get
			{
				try
				{
					// The box must hold a float exactly; a boxed double throws
					// InvalidCastException even though it could be converted.
					return (float)value.GetType().InvokeMember("Left", BindingFlags.GetProperty, null, value, new object[] { });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public float Top
		{
			get
			{
				try
				{
					return (float)value.GetType().InvokeMember("Top", BindingFlags.GetProperty, null, value, new object[] { });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public string ProviderID
		{
			get
			{
				try
				{
					object innerValue = value.GetType().InvokeMember("ProviderID", BindingFlags.GetProperty, null, value, new object[] { });
					return innerValue != null ? (string)innerValue : null;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public string UserID
		{
			get
			{
				try
				{
					object innerValue = value.GetType().InvokeMember("UserID", BindingFlags.GetProperty, null, value, new object[] { });
					return innerValue != null ? (string)innerValue : null;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public int TimeZoneBias
		{
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember("TimeZoneBias", BindingFlags.GetProperty, null, value, new object[] { });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Comments Replies
		{
			get
			{
				try
				{
					object innerValue = value.GetType().InvokeMember("Replies", BindingFlags.GetProperty, null, value, new object[] { });
					// When the call yields null this returns null rather than an empty Comments.
					return innerValue != null ? new Comments(innerValue) : null;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public bool Collapsed
		{
			get
			{
				try
				{
					return (bool)value.GetType().InvokeMember("Collapsed", BindingFlags.GetProperty, null, value, new object[] { });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	}
}
