namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Represents a single document.
	/// </summary>
	public partial class Document
	{
		/// <summary>
		/// Returns or sets a <code>WdDocumentKind</code> constant that indicates the kind of the document.
		/// </summary>
		public WdDocumentKind Kind
		{
			// Every member here follows one pattern: look up the member by name on the runtime
			// type of the wrapped object, call it late-bound, and convert the boxed result. The
			// name string has to match the document's own member exactly, because the compiler
			// does not check it and a misspelling only fails when the call runs.
			get
			{
				try
				{
					// The result comes back boxed as an integer, so it is unboxed to int and then
					// converted to the enum. A number that no WdDocumentKind member names still
					// converts without error and reaches the caller as an unnamed enum value.
					return (WdDocumentKind) (int) this.value.GetType().InvokeMember("Kind", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					// Reflection wraps any error raised by the document call in
					// TargetInvocationException. Rethrowing the inner exception lets callers catch
					// the document's own error type instead of the reflection wrapper. Other
					// exceptions, such as a failed unboxing cast after the call, are not caught
					// here and pass through as they are.
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					// The enum is passed as its plain integer so the late-bound call receives a
					// number rather than a boxed type from this assembly.
					this.value.GetType().InvokeMember("Kind", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int) value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns <code>true</code> if the specified document is open in read-only mode.
		/// </summary>
		public bool ReadOnly
		{
			get
			{
				try
				{
					// Unboxing needs the exact boxed type. If the call returned something other
					// than a boxed bool, the cast would throw InvalidCastException, and that
					// exception is not unwrapped by the catch below.
					return (bool) this.value.GetType().InvokeMember("ReadOnly", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns a <code>Subdocuments</code> collection representing all subdocuments in the specified master document. Read-only.
		/// </summary>
		public Subdocuments Subdocuments
		{
			get
			{
				try
				{
					// The raw collection object is checked before wrapping, so callers get null
					// rather than a wrapper around null and must test for null themselves.
					object obj = this.value.GetType().InvokeMember("Subdocuments", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						// The wrapper holds the late-bound object and does not copy the
						// collection. Later changes to the document show through it.
						return new Subdocuments(obj);
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns <code>true</code> if the specified document is a master document. Read-only <code>Boolean</code>.
		/// </summary>
		public bool IsMasterDocument
		{
			get
			{
				try
				{
					return (bool) this.value.GetType().InvokeMember("IsMasterDocument", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns or sets the number of points that separate default tab stops.
		/// </summary>
		public float DefaultTabStop
		{
			get
			{
				try
				{
					// This is an exact unboxing cast, so the call must return a boxed float. A
					// boxed double or int would throw InvalidCastException here instead of
					// converting.
					return (float) this.value.GetType().InvokeMember("DefaultTabStop", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					// The float is passed boxed as it is, and the document decides whether to
					// accept or reject the value. Any rejection arrives here as the inner
					// exception and is rethrown.
					this.value.GetType().InvokeMember("DefaultTabStop", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns or sets <code>true</code> if True Type fonts are embedded when the document is saved.
		/// </summary>
		public bool EmbedTrueTypeFonts
		{
			get
			{
				try
				{
					return (bool) this.value.GetType().InvokeMember("EmbedTrueTypeFonts", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("EmbedTrueTypeFonts", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns or sets <code>true</code> if data entered into a form field is saved as a data record.
		/// </summary>
		public bool SaveFormsData
		{
			get
			{
				try
				{
					return (bool) this.value.GetType().InvokeMember("SaveFormsData", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("SaveFormsData", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns or sets a True/False value indicating whether the document includes a recommendation to open the document as read-only. Read/write <code>Boolean</code>.
		/// </summary>
		public bool ReadOnlyRecommended
		{
			get
			{
				try
				{
					return (bool) this.value.GetType().InvokeMember("ReadOnlyRecommended", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("ReadOnlyRecommended", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns or sets whether only the used subset of embedded fonts is saved with the specified document.
		/// </summary>
		public bool SaveSubsetFonts
		{
			get
			{
				try
				{
					return (bool) this.value.GetType().InvokeMember("SaveSubsetFonts", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("SaveSubsetFonts", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns a <code>StoryRanges</code> collection of all stories in the specified document.
		/// </summary>
		public StoryRanges StoryRanges
		{
			get
			{
				try
				{
					// Null is passed through as null rather than wrapped, as with the other
					// collection accessors.
					object obj = this.value.GetType().InvokeMember("StoryRanges", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						return new StoryRanges(obj);
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns a <code>CommandBars</code> collection that represents all command bars (toolbars, menu bars, and shortcut menus) for the specified document.
		/// </summary>
		public Microsoft.Office.Core.CommandBars CommandBars
		{
			get
			{
				try
				{
					// This object is not wrapped in a local class. It is cast straight to the
					// Office Core interop interface type.
					object obj = this.value.GetType().InvokeMember("CommandBars", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						// The cast throws InvalidCastException if the returned object does not
						// support the CommandBars interface. That exception is raised outside the
						// reflection call, so it is not unwrapped.
						return (Microsoft.Office.Core.CommandBars) obj;
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns <code>true</code> if the specified document is a subdocument of a master document. Read-only <code>Boolean</code>.
		/// </summary>
		public bool IsSubdocument
		{
			get
			{
				try
				{
					return (bool) this.value.GetType().InvokeMember("IsSubdocument", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns an <code>int</code> indicating the format in which the specified document was last saved. Read-only.
		/// </summary>
		public int SaveFormat
		{
			get
			{
				try
				{
					// The format is returned as a raw int and is not mapped to any enum here.
					return (int) this.value.GetType().InvokeMember("SaveFormat", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns a <code>WdProtectionType</code> constant indicating the protection type for the specified document. Read-only.
		/// </summary>
		public WdProtectionType ProtectionType
		{
			get
			{
				try
				{
					// This converts the same way as Kind: unbox as int, then convert to
					// WdProtectionType. The accessor is get-only, so protection cannot be changed
					// through this wrapper.
					return (WdProtectionType) (int) this.value.GetType().InvokeMember("ProtectionType", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns a <code>Hyperlinks</code> collection that represents all the hyperlinks in the specified document. Read-only.
		/// </summary>
		public Hyperlinks Hyperlinks
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember("Hyperlinks", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						return new Hyperlinks(obj);
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns a <code>Shapes</code> collection that represents all the shapes in the main text story of the specified document. Read-only.
		/// </summary>
		public Shapes Shapes
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember("Shapes", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						return new Shapes(obj);
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns a <code>ListTemplates</code> collection that represents all the list templates included in the specified document. Read-only.
		/// </summary>
		public ListTemplates ListTemplates
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember("ListTemplates", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						return new ListTemplates(obj);
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns a <code>Lists</code> collection that represents all lists in the specified document. Read-only.
		/// </summary>
		public Lists Lists
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember("Lists", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						return new Lists(obj);
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns or sets <code>true</code> if the specified document's styles are automatically updated every time the document is opened.
		/// </summary>
		public bool UpdateStylesOnOpen
		{
			get
			{
				try
				{
					return (bool) this.value.GetType().InvokeMember("UpdateStylesOnOpen", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("UpdateStylesOnOpen", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns or sets the template for the specified document. Can be a full pathname or a valid document name.
		/// </summary>
		public object AttachedTemplate
		{
			get
			{
				try
				{
					// The template is returned as the untyped object the document gives back, with
					// no wrapper. The null test does not change the result, because null and
					// non-null values both pass through unchanged.
					object obj = this.value.GetType().InvokeMember("AttachedTemplate", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						return obj;
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					// The value is forwarded unchanged and untyped. It can be a full path or a
					// document name, and the document decides which forms it accepts.
					this.value.GetType().InvokeMember("AttachedTemplate", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns an <code>InlineShapes</code> collection that represents all the inline shapes in the specified document. Read-only.
		/// </summary>
		public InlineShapes InlineShapes
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember("InlineShapes", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						return new InlineShapes(obj);
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns or sets a <code>Shape</code> object that represents the document background. Read/write.
		/// </summary>
		public Shape Background
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember("Background", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						// The background is wrapped in the local Shape class, so the setter below
						// has to unwrap it again before passing it on.
						return new Shape(obj);
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					// The setter passes the object held inside the wrapper, not the wrapper,
					// because the document cannot use a Shape from this assembly. The caller must
					// not pass null: reading value.value on null throws NullReferenceException
					// before the late-bound call runs, and the catch does not handle it.
					this.value.GetType().InvokeMember("Background", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value.value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns or sets <code>true</code> if the contents of the document have been checked for grammatical errors.
		/// </summary>
		public bool GrammarChecked
		{
			get
			{
				try
				{
					return (bool) this.value.GetType().InvokeMember("GrammarChecked", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					// This only changes the document's flag that records whether grammar was
					// checked. The setter itself does not run a check.
					this.value.GetType().InvokeMember("GrammarChecked", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns or sets a <code>Boolean</code> value indicating whether the spelling in the document has been checked.
		/// </summary>
		public bool SpellingChecked
		{
			get
			{
				try
				{
					return (bool) this.value.GetType().InvokeMember("SpellingChecked", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					// This only changes the document's flag that records whether spelling was
					// checked. The setter itself does not run a check.
					this.value.GetType().InvokeMember("SpellingChecked", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns or sets a <code>Boolean</code> value indicating whether grammatical errors are marked as they're typed.
		/// </summary>
		public bool ShowGrammaticalErrors
		{
			get
			{
				try
				{
					return (bool) this.value.GetType().InvokeMember("ShowGrammaticalErrors", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("ShowGrammaticalErrors", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns or sets a <code>Boolean</code> value that indicates whether spelling errors are marked as they're typed.
		/// </summary>
		public bool ShowSpellingErrors
		{
			get
			{
				try
				{
					return (bool) this.value.GetType().InvokeMember("ShowSpellingErrors", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("ShowSpellingErrors", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns a <code>Versions</code> collection that represents all the saved versions of a document. Read-only.
		/// </summary>
		public Versions Versions
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember("Versions", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						return new Versions(obj);
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns or sets <code>true</code> if the automatic summary of the specified document is shown.
		/// </summary>
		public bool ShowSummary
		{
			get
			{
				try
				{
					return (bool) this.value.GetType().InvokeMember("ShowSummary", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("ShowSummary", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns or sets a <code>WdSummaryMode</code> constant indicating how the automatic summary is displayed.
		/// </summary>
		public WdSummaryMode SummaryViewMode
		{
			get
			{
				try
				{
					// This converts the same way as Kind. Values outside WdSummaryMode still
					// convert without error.
					return (WdSummaryMode) (int) this.value.GetType().InvokeMember("SummaryViewMode", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					// The enum is sent as its integer value, matching the setter of Kind.
					this.value.GetType().InvokeMember("SummaryViewMode", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int) value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns or sets an <code>Integer</code> that represents the length of the automatic summary.
		/// </summary>
		public int SummaryLength
		{
			get
			{
				try
				{
					// This is an exact unboxing cast to int. The value is not range-checked here,
					// and the document decides what lengths are valid.
					return (int) this.value.GetType().InvokeMember("SummaryLength", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("SummaryLength", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns or sets <code>true</code> if documents are printed by using fractional character spacing and font scaling information from the printer.
		/// </summary>
		public bool PrintFractionalWidths
		{
			get
			{
				try
				{
					return (bool) this.value.GetType().InvokeMember("PrintFractionalWidths", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("PrintFractionalWidths", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns or sets a <code>Boolean</code> value that determines whether PostScript code is printed over the text it overlaps.
		/// </summary>
		public bool PrintPostScriptOverText
		{
			get
			{
				try
				{
					return (bool) this.value.GetType().InvokeMember("PrintPostScriptOverText", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("PrintPostScriptOverText", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns an object that represents the container for the specified document.
		/// </summary>
		public object Container
		{
			get
			{
				try
				{
					// The container is returned untyped and unwrapped. Null passes through as
					// null.
					object obj = this.value.GetType().InvokeMember("Container", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						return obj;
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns or sets <code>true</code> if form field contents are printed when the specified document is printed.
		/// </summary>
		public bool PrintFormsData
		{
			get
			{
				try
				{
					return (bool) this.value.GetType().InvokeMember("PrintFormsData", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("PrintFormsData", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns a <code>ListParagraphs</code> collection that represents all the numbered or bulleted paragraphs in the document.
		/// </summary>
		public ListParagraphs ListParagraphs
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember("ListParagraphs", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						return new ListParagraphs(obj);
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Sets a <code>String</code> that contains the password required to open the specified document. Write-only.
		/// </summary>
		public string Password
		{
			set
			{
				try
				{
					// This property is write-only, so the wrapper never reads a password back. The
					// string is forwarded unchanged to the document.
					this.value.GetType().InvokeMember("Password", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Sets a <code>String</code> that contains the password required to save changes to the specified document. Write-only.
		/// </summary>
		public string WritePassword
		{
			set
			{
				try
				{
					// This property is write-only as well. It sets the password needed to save
					// changes, which is separate from the open password set above.
					this.value.GetType().InvokeMember("WritePassword", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns <code>true</code> if the specified document has been saved with a password. Read-only <code>Boolean</code>.
		/// </summary>
		public bool HasPassword
		{
			get
			{
				try
				{
					// This only reports whether a password exists. The password itself cannot be
					// read through this wrapper.
					return (bool) this.value.GetType().InvokeMember("HasPassword", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns <code>True</code> if the specified document has a password reservation on it. Read-only <code>Boolean</code>.
		/// </summary>
		public bool WriteReserved
		{
			get
			{
				try
				{
					return (bool) this.value.GetType().InvokeMember("WriteReserved", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns or sets <code>true</code> if the user controls the specified document.
		/// </summary>
		public bool UserControl
		{
			get
			{
				try
				{
					return (bool) this.value.GetType().InvokeMember("UserControl", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("UserControl", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns or sets <code>true</code> if the specified document has a mailer attached. Read/write <code>Boolean</code>.
		/// </summary>
		public bool HasMailer
		{
			get
			{
				try
				{
					return (bool) this.value.GetType().InvokeMember("HasMailer", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("HasMailer", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns a <code>Mailer</code> object for the document. Read-only.
		/// </summary>
		public Mailer Mailer
		{
			get
			{
				try
				{
					// The mailer is wrapped like the collections. When the document returns null,
					// callers get null rather than an empty Mailer.
					object obj = this.value.GetType().InvokeMember("Mailer", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						return new Mailer(obj);
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns a <code>ReadabilityStatistics</code> collection that represents readability statistics for the document. Read-only.
		/// </summary>
		public ReadabilityStatistics ReadabilityStatistics
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember("ReadabilityStatistics", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						return new ReadabilityStatistics(obj);
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns a <code>ProofreadingErrors</code> collection that represents grammatical errors in the document. Read-only.
		/// </summary>
		public ProofreadingErrors GrammaticalErrors
		{
			get
			{
				try
				{
					// Grammar and spelling errors both use the ProofreadingErrors wrapper. Only
					// the member name sent to the document tells them apart.
					object obj = this.value.GetType().InvokeMember("GrammaticalErrors", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						return new ProofreadingErrors(obj);
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns a <code>ProofreadingErrors</code> collection that represents spelling errors in the document. Read-only.
		/// </summary>
		public ProofreadingErrors SpellingErrors
		{
			get
			{
				try
				{
					// This uses the same wrapper type as GrammaticalErrors, with a different
					// member name.
					object obj = this.value.GetType().InvokeMember("SpellingErrors", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						return new ProofreadingErrors(obj);
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns a reference to a VBProject representing the project associated with the document. Read-only.
		/// </summary>
		public Microsoft.Vbe.Interop.VBProject VBProject
		{
			get
			{
				try
				{
					// The project is cast straight to the VBA Extensibility interop type instead
					// of being wrapped. A null result passes through as null.
					object obj = this.value.GetType().InvokeMember("VBProject", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						// The cast throws InvalidCastException if the object does not support
						// VBProject, and that exception is not unwrapped by the catch.
						return (Microsoft.Vbe.Interop.VBProject) obj;
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns <code>true</code> if the document is in forms design mode. Read-only <code>Boolean</code>.
		/// </summary>
		public bool FormsDesign
		{
			get
			{
				try
				{
					return (bool) this.value.GetType().InvokeMember("FormsDesign", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns or sets a <code>String</code> that indicates the code name of the specified object. Read/write.
		/// </summary>
		public string _CodeName
		{
			get
			{
				try
				{
					// The string is checked for null before the cast. Null casts to string without
					// error in any case, so the result is the same either way.
					object obj = this.value.GetType().InvokeMember("_CodeName", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						return (string) obj;
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					// The value is forwarded unchanged, including null. The document decides
					// whether to accept it.
					this.value.GetType().InvokeMember("_CodeName", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns a <code>String</code> that indicates the code name of the object.
		/// </summary>
		public string CodeName
		{
			get
			{
				try
				{
					// This is get-only, unlike _CodeName above, even though both read a code name
					// from the document.
					object obj = this.value.GetType().InvokeMember("CodeName", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						return (string) obj;
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns or sets <code>True</code> to align objects to the grid.
		/// </summary>
		public bool SnapToGrid
		{
			get
			{
				try
				{
					return (bool) this.value.GetType().InvokeMember("SnapToGrid", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("SnapToGrid", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns or sets <code>True</code> to align objects to other objects.
		/// </summary>
		public bool SnapToShapes
		{
			get
			{
				try
				{
					return (bool) this.value.GetType().InvokeMember("SnapToShapes", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("SnapToShapes", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns or sets a <code>Float</code> value that represents the horizontal distance between gridlines. Read/write.
		/// </summary>
		public float GridDistanceHorizontal
		{
			get
			{
				try
				{
					// This is an exact unboxing cast to float. The document must return a boxed
					// float, or the cast throws InvalidCastException.
					return (float) this.value.GetType().InvokeMember("GridDistanceHorizontal", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("GridDistanceHorizontal", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns or sets a <code>Float</code> value that represents the vertical distance between gridlines. Read/write.
		/// </summary>
		public float GridDistanceVertical
		{
			get
			{
				try
				{
					return (float) this.value.GetType().InvokeMember("GridDistanceVertical", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("GridDistanceVertical", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns or sets a <code>Float</code> value that represents the horizontal position of the grid origin. Read/write.
		/// </summary>
		public float GridOriginHorizontal
		{
			get
			{
				try
				{
					return (float) this.value.GetType().InvokeMember("GridOriginHorizontal", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("GridOriginHorizontal", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns or sets a <code>Float</code> value that represents the vertical position of the grid origin. Read/write.
		/// </summary>
		public float GridOriginVertical
		{
			get
			{
				try
				{
					return (float) this.value.GetType().InvokeMember("GridOriginVertical", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("GridOriginVertical", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns or sets an <code>Integer</code> value that represents the interval at which horizontal gridlines are displayed. Read/write.
		/// </summary>
		public int GridSpaceBetweenHorizontalLines
		{
			get
			{
				try
				{
					// This is an exact unboxing cast to int, so a boxed value of any other type
					// throws InvalidCastException.
					return (int) this.value.GetType().InvokeMember("GridSpaceBetweenHorizontalLines", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					// The interval is sent without a range check, and any rejection comes back as
					// the document's own error.
					this.value.GetType().InvokeMember("GridSpaceBetweenHorizontalLines", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns or sets an <code>Integer</code> value that represents the interval at which vertical gridlines are displayed. Read/write.
		/// </summary>
		public int GridSpaceBetweenVerticalLines
		{
			get
			{
				try
				{
					return (int) this.value.GetType().InvokeMember("GridSpaceBetweenVerticalLines", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("GridSpaceBetweenVerticalLines", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns or sets a <code>Boolean</code> value that indicates whether the origin of the grid is relative to the current margins (<code>True</code>) or to the top left corner of the page (<code>False</code>). Read/write.
		/// </summary>
		public bool GridOriginFromMargin
		{
			get
			{
				try
				{
					return (bool) this.value.GetType().InvokeMember("GridOriginFromMargin", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					// True measures the grid origin from the margins, and false measures it from
					// the page corner. This wrapper does not convert the origin values in either
					// case.
					this.value.GetType().InvokeMember("GridOriginFromMargin", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
	}
}
