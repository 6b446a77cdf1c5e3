namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Late-bound wrapper over a word-processor table-of-contents object. Every member forwards by
	/// name through reflection, so a misspelled member name fails only at run time, when the call
	/// is made.
	/// </summary>
	public class TableOfContents
	{
		#pragma warning disable 0169
		/// <summary>
		/// The wrapped object every call goes through. Nothing here checks it for null, so a null
		/// passed to the constructor surfaces later as a NullReferenceException on first use, not
		/// in the constructor.
		/// </summary>
		internal object value;
		#pragma warning restore 0169

		public TableOfContents(object value)
		{
			// Only the reference is stored, so the wrapper shares the object's lifetime and state
			// with any other holder of the same reference.
			this.value = value;
		}

		[global::System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			// Exposes the raw wrapped object for callers that must reach members this wrapper does
			// not forward.
			get { return this.value; }
		}

		/// <summary>
		/// Deletes a table of contents, table of figures, or table of authorities field
		/// </summary>
		public void Delete()
		{
			try
			{
				// InvokeMember wraps any error thrown inside the call in a
				// TargetInvocationException. The catch below unwraps it so callers see the word
				// processor's own exception.
				this.value.GetType().InvokeMember("Delete", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (global::System.Reflection.TargetInvocationException tie)
			{
				// Rethrowing the inner exception this way restarts its stack trace at this line,
				// so the frames from inside the invoked call are lost.
				throw tie.InnerException;
			}
		}

		/// <summary>
		/// Updates page numbers for the specified table of contents.
		/// </summary>
		public void UpdatePageNumbers()
		{
			try
			{
				// Same dispatch and unwrapping as Delete. Only the page numbers are refreshed, not
				// the entries themselves.
				this.value.GetType().InvokeMember("UpdatePageNumbers", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (global::System.Reflection.TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
		}

		/// <summary>
		/// Updates the specified tables.
		/// </summary>
		public void Update()
		{
			try
			{
				this.value.GetType().InvokeMember("Update", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (global::System.Reflection.TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
		}

		/// <summary>
		/// Returns a Application object that represents the Microsoft Word application.
		/// </summary>
		public Application Application
		{
			get
			{
				try
				{
					// A null result is mapped to null rather than to an empty wrapper, so callers
					// must check before using the returned Application.
					object res = this.value.GetType().InvokeMember("Application", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					if (res != null)
						return new Application(res);
					else
						return null;
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}
		/// <summary>
		/// Creator
		/// </summary>
		public int Creator
		{
			get
			{
				try
				{
					// The unboxing cast needs the returned value to be exactly a boxed int. Any
					// other boxed type throws InvalidCastException, which is not unwrapped because
					// it is raised here and not inside the invoked call.
					return (int)(this.value.GetType().InvokeMember("Creator", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}
		/// <summary>
		/// Returns the object that represents the object's container.
		/// </summary>
		public object Parent
		{
			get
			{
				try
				{
					object res = this.value.GetType().InvokeMember("Parent", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					// Both branches return res, so null passes through unchanged. The container
					// comes back raw rather than wrapped, because its type is not fixed.
					if (res != null)
						return res;
					else
						return null;
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}
		/// <summary>
		/// True if Word applies heading styles to entries in the table of contents.
		/// </summary>
		public bool UseHeadingStyles
		{
			get
			{
				try
				{
					return (bool)(this.value.GetType().InvokeMember("UseHeadingStyles", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
			set
			{
				try
				{
					// The argument array holds the bool as the single property value. Reflection
					// boxes it before the call.
					this.value.GetType().InvokeMember("UseHeadingStyles", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}
		/// <summary>
		/// True if Word builds the table by using the TC fields.
		/// </summary>
		public bool UseFields
		{
			get
			{
				try
				{
					return (bool)(this.value.GetType().InvokeMember("UseFields", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("UseFields", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}
		/// <summary>
		/// The upper heading level used by the table field.
		/// </summary>
		public int UpperHeadingLevel
		{
			get
			{
				try
				{
					// The heading levels are passed through without any range check here. An
					// out-of-range value is rejected, if at all, by the word processor, and that
					// exception reaches the caller unchanged.
					return (int)(this.value.GetType().InvokeMember("UpperHeadingLevel", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("UpperHeadingLevel", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}
		/// <summary>
		/// The lower heading level used by the field to create the table.
		/// </summary>
		public int LowerHeadingLevel
		{
			get
			{
				try
				{
					return (int)(this.value.GetType().InvokeMember("LowerHeadingLevel", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("LowerHeadingLevel", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}
		/// <summary>
		/// The TC entry field identifier used by the TC entries.
		/// </summary>
		public string TableID
		{
			get
			{
				try
				{
					object res = this.value.GetType().InvokeMember("TableID", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					// A null result is returned as null. A non-string result would throw
					// InvalidCastException from this cast.
					if (res != null)
						return (string)res;
					else
						return null;
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
			set
			{
				try
				{
					// A null value is forwarded as is. How a null is treated is left to the word
					// processor.
					this.value.GetType().InvokeMember("TableID", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}
		/// <summary>
		/// Returns an HeadingStyles collection that represents the heading styles.
		/// </summary>
		public HeadingStyles HeadingStyles
		{
			get
			{
				try
				{
					object res = this.value.GetType().InvokeMember("HeadingStyles", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					if (res != null)
						return new HeadingStyles(res);
					else
						return null;
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}
		/// <summary>
		/// True if page numbers for tables of contents are aligned with the right margin.
		/// </summary>
		public bool RightAlignPageNumbers
		{
			get
			{
				try
				{
					return (bool)(this.value.GetType().InvokeMember("RightAlignPageNumbers", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("RightAlignPageNumbers", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}
		/// <summary>
		/// True if page numbers are included in a table of contents or authorities.
		/// </summary>
		public bool IncludePageNumbers
		{
			get
			{
				try
				{
					return (bool)(this.value.GetType().InvokeMember("IncludePageNumbers", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("IncludePageNumbers", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}
		/// <summary>
		/// Returns the Range object that represents the location of the whole table.
		/// </summary>
		public Range Range
		{
			get
			{
				try
				{
					object res = this.value.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					if (res != null)
						return new Range(res);
					else
						return null;
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}
		/// <summary>
		/// The type of tab leader.
		/// </summary>
		public Word.WdTabLeader TabLeader
		{
			get
			{
				try
				{
					// The value comes back as an int and is cast to the local enum. Any int is
					// accepted, even one with no named member in WdTabLeader.
					return (TorvoTor.PerfectIt.Interop.Word.WdTabLeader)(int)(this.value.GetType().InvokeMember("TabLeader", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
			set
			{
				try
				{
					// The enum is converted back to int before the call, because the late-bound
					// target expects the number and not this assembly's enum type.
					this.value.GetType().InvokeMember("TabLeader", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}
		/// <summary>
		/// True if table entries are formatted as hyperlinks.
		/// </summary>
		public bool UseHyperlinks
		{
			get
			{
				try
				{
					return (bool)(this.value.GetType().InvokeMember("UseHyperlinks", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("UseHyperlinks", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}
		/// <summary>
		/// True if all page numbers in a Web view are hidden.
		/// </summary>
		public bool HidePageNumbersInWeb
		{
			get
			{
				try
				{
					return (bool)(this.value.GetType().InvokeMember("HidePageNumbersInWeb", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("HidePageNumbersInWeb", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}

	}
}
