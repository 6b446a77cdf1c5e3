/*
 * Wraps a late-bound revisions filter object and reaches its members by name through reflection.
 * The enum properties cross the boundary as int values, and Reviewers is wrapped in a new
 * Reviewers object on each read. Any TargetInvocationException is replaced by its inner exception.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class RevisionsFilter
	{
		internal Object value;

		public RevisionsFilter(Object value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete", false)]
		public object VSTOObject => value;

		public void ToggleShowAllReviewers()
		{
			try
			{
				this.value.GetType().InvokeMember("ToggleShowAllReviewers",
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
		public WdRevisionsView View
		{
			get
			{
				try
				{
					// The result is unboxed to int first and then converted to the enum, so the
					// target must return an int; a null result throws NullReferenceException.
					return (WdRevisionsView)(int)value.GetType().InvokeMember("View",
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
			set
			{
				try
				{
					// Here value is the enum being assigned, not the field, and it is passed as a
					// plain int. For example, an enum member whose value is 1 sends 1.
					this.value.GetType().InvokeMember("View",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new Object[] { (int)value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public WdRevisionsMarkup Markup
		{
			get
			{
				try
				{
					return (WdRevisionsMarkup)(int)value.GetType().InvokeMember("Markup",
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
			set
			{
				try
				{
					// Same rule as View: the enum being assigned goes to the target as its int
					// value.
					this.value.GetType().InvokeMember("Markup",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new Object[] { (int)value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Reviewers Reviewers
		{
			get
			{
				try
				{
					var retVal = this.value.GetType().InvokeMember("Reviewers",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);

					// A null result gives null; otherwise each read builds a new Reviewers wrapper
					// around the returned object.
					if (retVal != null)
					{
						return new Reviewers(retVal);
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
