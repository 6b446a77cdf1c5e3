using System;
using System.ComponentModel;
using System.Collections;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
	#region Documents
	/// <summary>
	/// Wrapper for Microsoft.Office.Interop.Word.Documents.
	/// </summary>
	public class Documents : System.Collections.Generic.IEnumerable<Document>
	{
		/// <summary>
		/// The object being wrapped.
		/// </summary>
		internal object value;
		/// <summary>
		/// Gets an enumerator that can iterate a collection of items.
		/// </summary>
		/// <returns>An initialized enumerator (<see cref="DocumentEnumerator"/>).</returns>
		public System.Collections.Generic.IEnumerator<Document> GetEnumerator()
		{
			// The enumerator comes from the wrapped collection itself through late binding, so no
			// typed interop assembly is needed. The cast assumes the call returns an object that
			// implements IEnumerator. If it does not, this throws InvalidCastException. A failure
			// inside the call is not unwrapped here, unlike the other members, so callers see a
			// TargetInvocationException.
			return new DocumentEnumerator
				(
					(System.Collections.IEnumerator)value.GetType().InvokeMember
				 (
					"GetEnumerator",
					System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					null
				 )
				);
		}

		/// <summary>
		/// The non-generic form delegates to the typed enumerator, so foreach over either interface
		/// yields Document wrappers.
		/// </summary>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>
		/// The wrapper keeps the reference exactly as given and never checks it. A null value
		/// surfaces only later, as a NullReferenceException on the first member call.
		/// </summary>
		public Documents(object value)
		{
			this.value = value;
		}
		/// <summary>
		/// This is an unstable API member - use at your own discretion as this may
		/// be removed between releases without notice.
		/// </summary>
		[ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			// This exposes the raw late-bound object, so code outside the wrapper can call members
			// that are not wrapped here.
			get
			{
				return value;
			}
		}


		
		/// <summary>
		/// Wrapper for method Documents.Close.
		/// </summary>
		/// <param name="SaveChanges">An optional WdSaveOptions constant.</param>
		/// <param name="OriginalFormat">An optional Object specifying the save format.</param>
		/// <param name="RouteDocument">An optional Object specifying whether to route the document to other
		/// users after closing.</param>
		public void Close
			(
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object SaveChanges, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object OriginalFormat, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object RouteDocument
			)
		{
			// The array order must match the positional parameter order of the late-bound method.
			// InvokeMember passes arguments by position, not by name. Swapping two entries here
			// silently sends each value to the other parameter.
			object[] paramArray = new object[]
				{
					SaveChanges,
					OriginalFormat,
					RouteDocument
				};
			// Reflection wraps any exception thrown by the target in TargetInvocationException.
			// The catch below rethrows the inner exception so callers see the error the
			// application raised, for example a COMException. Its stack trace starts at this
			// rethrow.
			try
			{
				value.GetType().InvokeMember
				(
					"Close",
					System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					paramArray
				);
			}
			catch(System.Reflection.TargetInvocationException e)
			{
				// The inner exception is rethrown as is. Exceptions raised by reflection itself,
				// such as a missing member, are not caught here and reach the caller unchanged.
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Wrapper for method Documents.AddOld.
		/// </summary>
		/// <param name="Template">An optional Object specifying the template on which to base
		/// the new document.</param>
		/// <param name="NewTemplate">An optional Object that specifies whether the document is to
		/// be saved as a template.</param>
		/// <returns>A new <see cref="Document"/>.</returns>
		public Document AddOld
			(
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object Template, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object NewTemplate
			)
		{
			// Both arguments are always sent, in the order the late-bound AddOld expects.
			object[] paramArray = new object[]
				{
					Template,
					NewTemplate
				};
			try
			{
				// The method name is resolved at run time. If the running application does not
				// expose AddOld, reflection throws MissingMethodException, which is not caught
				// here.
				object result = value.GetType().InvokeMember
					(
						"AddOld",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						value,
						paramArray
					);
				// A null result is passed through as null rather than wrapped, so callers must
				// check the returned Document for null.
				if (result != null)
				{
					return new Document(result);
				}
				else
				{
					return null;
				}
			}
			catch(System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Wrapper for method Documents.OpenOld.
		/// </summary>
		/// <param name="FileName">A required Object specifying the name of the file to open.</param>
		/// <param name="ConfirmConversions">An optional Object specifying whether to show the Convert File
		/// dialog box.</param>
		/// <param name="ReadOnly">An optional Object specifying whether to open the specified document as
		/// read-only.</param>
		/// <param name="AddToRecentFiles">An optional Object specifying whether to add the document to the
		/// list of recently used files.</param>
		/// <param name="PasswordDocument">An optional Object specifying the password required to open a
		/// document.</param>
		/// <param name="PasswordTemplate">An optional Object specifying the password required to open a
		/// template.</param>
		/// <param name="Revert">An optional Object specifying what to do when the file is open and has unsaved
		/// changes.</param>
		/// <param name="WritePasswordDocument">An optional Object specifying the password required to save a
		/// document.</param>
		/// <param name="WritePasswordTemplate">An optional Object specifying the password required to save a
		/// template.</param>
		/// <param name="Format">An optional Object that specifies the file converter to run when opening the
		/// document.</param>
		/// <returns>A new <see cref="Document"/>.</returns>
		public Document OpenOld
			(
				[In, MarshalAs(UnmanagedType.Struct)] System.Object FileName, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object ConfirmConversions, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object ReadOnly, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object AddToRecentFiles, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object PasswordDocument, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object PasswordTemplate, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object Revert, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object WritePasswordDocument, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object WritePasswordTemplate, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object Format
			)
		{
			// All ten arguments are always sent in this fixed order, including those the caller
			// left out. The order must match OpenOld's positional parameters.
			object[] paramArray = new object[]
				{
					FileName,
					ConfirmConversions,
					ReadOnly,
					AddToRecentFiles,
					PasswordDocument,
					PasswordTemplate,
					Revert,
					WritePasswordDocument,
					WritePasswordTemplate,
					Format
				};
			try
			{
				object result = value.GetType().InvokeMember
					(
						"OpenOld",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						value,
						paramArray
					);
				// Only a non-null result is wrapped. Null comes back to the caller as null.
				if (result != null)
				{
					return new Document(result);
				}
				else
				{
					return null;
				}
			}
			catch(System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Wrapper for method Documents.Save.
		/// </summary>
		/// <param name="NoPrompt">An optional Object specifying whether to display prompts when there are
		/// multiple documents with unsaved changes.</param>
		/// <param name="OriginalFormat">An optional Object that specifies the format to use when saving the
		/// document.</param>
		public void Save
			(
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object NoPrompt, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object OriginalFormat
			)
		{
			// The two arguments are always sent in the order the late-bound Save expects.
			object[] paramArray = new object[]
				{
					NoPrompt,
					OriginalFormat
				};
			try
			{
				value.GetType().InvokeMember
				(
					"Save",
					System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					paramArray
				);
			}
			catch(System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Wrapper for method Documents.Add.
		/// </summary>
		/// <param name="Template">An optional Object specifying the template that will be used to create
		/// the new document.</param>
		/// <param name="NewTemplate">An optional Object specifying whether to open the document as a
		/// template.</param>
		/// <param name="DocumentType">An optional Object specifying the type of the new
		/// document.</param>
		/// <param name="Visible">An optional Object specifying whether to open the document in a
		/// visible window.</param>
		/// <returns>A new <see cref="Document"/>.</returns>
		public Document Add
			(
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object Template, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object NewTemplate, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object DocumentType, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object Visible
			)
		{
			// The four arguments follow the positional order of the late-bound Add. Reordering
			// them would pass, for example, the visibility flag as the document type.
			object[] paramArray = new object[]
				{
					Template,
					NewTemplate,
					DocumentType,
					Visible
				};
			try
			{
				object result = value.GetType().InvokeMember
					(
						"Add",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						value,
						paramArray
					);
				// Only a non-null result is wrapped, so a null from the application becomes a null
				// Document.
				if (result != null)
				{
					return new Document(result);
				}
				else
				{
					return null;
				}
			}
			catch(System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Wrapper for method Documents.Open2000.
		/// </summary>
		/// <param name="FileName">A required Object specifying the name of the file to open.</param>
		/// <param name="ConfirmConversions">An optional Object specifying whether to show the Convert File
		/// dialog box.</param>
		/// <param name="ReadOnly">An optional Object specifying whether to open the specified document as
		/// read-only.</param>
		/// <param name="AddToRecentFiles">An optional Object specifying whether to add the document to the
		/// list of recently used files.</param>
		/// <param name="PasswordDocument">An optional Object specifying the password required to open a
		/// document.</param>
		/// <param name="PasswordTemplate">An optional Object specifying the password required to open a
		/// template.</param>
		/// <param name="Revert">An optional Object specifying what to do when the file is open and has unsaved
		/// changes.</param>
		/// <param name="WritePasswordDocument">An optional Object specifying the password required to save a
		/// document.</param>
		/// <param name="WritePasswordTemplate">An optional Object specifying the password required to save a
		/// template.</param>
		/// <param name="Format">An optional Object that specifies the file converter to run when opening the
		/// document.</param>
		/// <param name="Encoding">An optional Object specifying the file code page or encoding to use when
		/// opening the document.</param>
		/// <param name="Visible">An optional Object specifying whether to open the document as hidden.</param>
		/// <returns>A new <see cref="Document"/>.</returns>
		public Document Open2000
			(
				[In, MarshalAs(UnmanagedType.Struct)] System.Object FileName, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object ConfirmConversions, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object ReadOnly, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object AddToRecentFiles, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object PasswordDocument, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object PasswordTemplate, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object Revert, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object WritePasswordDocument, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object WritePasswordTemplate, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object Format, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object Encoding, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object Visible
			)
		{
			// The twelve arguments are always sent in this order. Open2000 takes the same leading
			// ten arguments as OpenOld, then Encoding and Visible.
			object[] paramArray = new object[]
				{
					FileName,
					ConfirmConversions,
					ReadOnly,
					AddToRecentFiles,
					PasswordDocument,
					PasswordTemplate,
					Revert,
					WritePasswordDocument,
					WritePasswordTemplate,
					Format,
					Encoding,
					Visible
				};
			try
			{
				object result = value.GetType().InvokeMember
					(
						"Open2000",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						value,
						paramArray
					);
				// A null result is returned as null and is not wrapped.
				if (result != null)
				{
					return new Document(result);
				}
				else
				{
					return null;
				}
			}
			catch(System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Wrapper for method Documents.CheckOut.
		/// </summary>
		/// <param name="FileName">A required String value that indicates the file name of the
		/// document.</param>
		public void CheckOut
			(
				[In, MarshalAs(UnmanagedType.Struct)] string FileName
			)
		{
			// The file name is sent as the only positional argument. A null string is forwarded as
			// null.
			object[] paramArray = new object[]
				{
					FileName
				};
			try
			{
				value.GetType().InvokeMember
				(
					"CheckOut",
					System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					paramArray
				);
			}
			catch(System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Wrapper for method Documents.CanCheckOut.
		/// </summary>
		/// <param name="FileName">A required String value that indicates the file name of the
		/// document.</param>
		/// <returns>true if the specified file can be checked out from the Web for editing; otherwise,
		/// false.</returns>
		public bool CanCheckOut
			(
				[In, MarshalAs(UnmanagedType.Struct)] string FileName
			)
		{
			// The file name is the only argument, sent as given.
			object[] paramArray = new object[]
				{
					FileName
				};
			try
			{
				// The result is unboxed straight to bool. A null or non-boolean return throws
				// NullReferenceException or InvalidCastException, and neither is caught here.
				return (bool)value.GetType().InvokeMember
				(
					"CanCheckOut",
					System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					paramArray
				);
			}
			catch(System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Wrapper for method Documents.Open2002.
		/// </summary>
		/// <param name="FileName">A required Object specifying the name of the file to open.</param>
		/// <param name="ConfirmConversions">An optional Object specifying whether to show the Convert File
		/// dialog box.</param>
		/// <param name="ReadOnly">An optional Object specifying whether to open the specified document as
		/// read-only.</param>
		/// <param name="AddToRecentFiles">An optional Object specifying whether to add the document to the
		/// list of recently used files.</param>
		/// <param name="PasswordDocument">An optional Object specifying the password required to open a
		/// document.</param>
		/// <param name="PasswordTemplate">An optional Object specifying the password required to open a
		/// template.</param>
		/// <param name="Revert">An optional Object specifying what to do when the file is open and has unsaved
		/// changes.</param>
		/// <param name="WritePasswordDocument">An optional Object specifying the password required to save a
		/// document.</param>
		/// <param name="WritePasswordTemplate">An optional Object specifying the password required to save a
		/// template.</param>
		/// <param name="Format">An optional Object that specifies the file converter to run when opening the
		/// document.</param>
		/// <param name="Encoding">An optional Object specifying the file code page or encoding to use when
		/// opening the document.</param>
		/// <param name="Visible">An optional Object specifying whether to open the document as hidden.</param>
		/// <param name="OpenAndRepair">An optional Object specifying whether to silently recover content from
		/// a document that triggers 'not enough memory' or much longer open times. Documents saved in
		/// Word 97 or later only.</param>
		/// <param name="DocumentDirection">An optional Object that specifies the reading order of the text
		/// in a document opened in either a right-to-left or a left-to-right language version of
		/// Word.</param>
		/// <param name="NoEncodingDialog">An optional Object that specifies whether to show the Encoding
		/// dialog box if the encoding of the document can't be determined.</param>
		/// <returns>A new <see cref="Document"/>.</returns>
		public Document Open2002
			(
				[In, MarshalAs(UnmanagedType.Struct)] System.Object FileName, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object ConfirmConversions, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object ReadOnly, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object AddToRecentFiles, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object PasswordDocument, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object PasswordTemplate, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object Revert, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object WritePasswordDocument, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object WritePasswordTemplate, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object Format, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object Encoding, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object Visible, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object OpenAndRepair, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object DocumentDirection, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object NoEncodingDialog
			)
		{
			// These fifteen arguments extend the Open2000 list with OpenAndRepair,
			// DocumentDirection and NoEncodingDialog, in that positional order.
			object[] paramArray = new object[]
				{
					FileName,
					ConfirmConversions,
					ReadOnly,
					AddToRecentFiles,
					PasswordDocument,
					PasswordTemplate,
					Revert,
					WritePasswordDocument,
					WritePasswordTemplate,
					Format,
					Encoding,
					Visible,
					OpenAndRepair,
					DocumentDirection,
					NoEncodingDialog
				};
			try
			{
				object result = value.GetType().InvokeMember
					(
						"Open2002",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						value,
						paramArray
					);
				// Only a non-null result is wrapped.
				if (result != null)
				{
					return new Document(result);
				}
				else
				{
					return null;
				}
			}
			catch(System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Wrapper for method Documents.Open.
		/// </summary>
		/// <param name="FileName">A required Object specifying the name of the file to open.</param>
		/// <param name="ConfirmConversions">An optional Object specifying whether to show the Convert File
		/// dialog box.</param>
		/// <param name="ReadOnly">An optional Object specifying whether to open the specified document as
		/// read-only.</param>
		/// <param name="AddToRecentFiles">An optional Object that specifies whether to add the document to the
		/// list of recently used files.</param>
		/// <param name="PasswordDocument">An optional Object specifying the password required to open a
		/// document.</param>
		/// <param name="PasswordTemplate">An optional Object specifying the password required to open a
		/// template.</param>
		/// <param name="Revert">An optional Object specifying what to do when the file is open and has unsaved
		/// changes.</param>
		/// <param name="WritePasswordDocument">An optional Object specifying the password required to save a
		/// document.</param>
		/// <param name="WritePasswordTemplate">An optional Object specifying the password required to save a
		/// template.</param>
		/// <param name="Format">An optional Object that specifies the file converter to run when opening the
		/// document.</param>
		/// <param name="Encoding">An optional Object specifying the file code page or encoding to use when
		/// opening the document.</param>
		/// <param name="Visible">An optional Object specifying whether to open the document as hidden.</param>
		/// <param name="OpenAndRepair">An optional Object specifying whether to silently recover content from
		/// a document that triggers 'not enough memory' or much longer open times. Documents saved in
		/// Word 97 or later only.</param>
		/// <param name="DocumentDirection">An optional Object that specifies the reading order of the text
		/// in a document opened in either a right-to-left or a left-to-right language version of
		/// Word.</param>
		/// <param name="NoEncodingDialog">An optional Object that specifies whether to show the Encoding
		/// dialog box if the encoding of the document can't be determined.</param>
		/// <param name="XMLTransform">Object</param>
		/// <returns>A new <see cref="Document"/>.</returns>
		public Document Open
			(
				[In, MarshalAs(UnmanagedType.Struct)] System.Object FileName, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object ConfirmConversions, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object ReadOnly, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object AddToRecentFiles, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object PasswordDocument, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object PasswordTemplate, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object Revert, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object WritePasswordDocument, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object WritePasswordTemplate, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object Format, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object Encoding, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object Visible, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object OpenAndRepair, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object DocumentDirection, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object NoEncodingDialog, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object XMLTransform
			)
		{
			// Sixteen arguments are sent in this order, ending with XMLTransform.
			// OpenNoRepairDialog uses the same list.
			object[] paramArray = new object[]
				{
					FileName,
					ConfirmConversions,
					ReadOnly,
					AddToRecentFiles,
					PasswordDocument,
					PasswordTemplate,
					Revert,
					WritePasswordDocument,
					WritePasswordTemplate,
					Format,
					Encoding,
					Visible,
					OpenAndRepair,
					DocumentDirection,
					NoEncodingDialog,
					XMLTransform
				};
			try
			{
				object result = value.GetType().InvokeMember
					(
						"Open",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						value,
						paramArray
					);
				// A null result is returned as null.
				if (result != null)
				{
					return new Document(result);
				}
				else
				{
					return null;
				}
			}
			catch(System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Wrapper for method Documents.OpenNoRepairDialog.
		/// </summary>
		/// <param name="FileName">A required Object specifying the name of the file to open.</param>
		/// <param name="ConfirmConversions">An optional Object specifying whether to show the Convert File
		/// dialog box.</param>
		/// <param name="ReadOnly">An optional Object specifying whether to open the specified document as
		/// read-only.</param>
		/// <param name="AddToRecentFiles">An optional Object specifying whether to add the document to the
		/// list of recently used files.</param>
		/// <param name="PasswordDocument">An optional Object specifying the password required to open a
		/// document.</param>
		/// <param name="PasswordTemplate">An optional Object specifying the password required to open a
		/// template.</param>
		/// <param name="Revert">An optional Object specifying what to do when the file is open and has unsaved
		/// changes.</param>
		/// <param name="WritePasswordDocument">An optional Object specifying the password required to save a
		/// document.</param>
		/// <param name="WritePasswordTemplate">An optional Object specifying the password required to save a
		/// template.</param>
		/// <param name="Format">An optional Object that specifies the file converter to run when opening the
		/// document.</param>
		/// <param name="Encoding">An optional Object specifying the file code page or encoding to use when
		/// opening the document.</param>
		/// <param name="Visible">An optional Object specifying whether to open the document as hidden.</param>
		/// <param name="OpenAndRepair">An optional Object that specifies whether to silently recover content from
		/// a document that causes Word to use all available memory or take an inordinately long time to
		/// open.</param>
		/// <param name="DocumentDirection">An optional Object that specifies the reading order of the text
		/// in a document opened in either a right-to-left or a left-to-right language version of
		/// Word.</param>
		/// <param name="NoEncodingDialog">An optional Object that specifies whether to show the Encoding
		/// dialog box if the encoding of the document can't be determined.</param>
		/// <param name="XMLTransform">Object</param>
		/// <returns>A new <see cref="Document"/>.</returns>
		public Document OpenNoRepairDialog
			(
				[In, MarshalAs(UnmanagedType.Struct)] System.Object FileName, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object ConfirmConversions, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object ReadOnly, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object AddToRecentFiles, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object PasswordDocument, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object PasswordTemplate, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object Revert, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object WritePasswordDocument, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object WritePasswordTemplate, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object Format, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object Encoding, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object Visible, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object OpenAndRepair, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object DocumentDirection, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object NoEncodingDialog, 
				[In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object XMLTransform
			)
		{
			// This list has the same order as Open. Keeping the two in step lets callers switch
			// between the methods without reordering arguments.
			object[] paramArray = new object[]
				{
					FileName,
					ConfirmConversions,
					ReadOnly,
					AddToRecentFiles,
					PasswordDocument,
					PasswordTemplate,
					Revert,
					WritePasswordDocument,
					WritePasswordTemplate,
					Format,
					Encoding,
					Visible,
					OpenAndRepair,
					DocumentDirection,
					NoEncodingDialog,
					XMLTransform
				};
			try
			{
				object result = value.GetType().InvokeMember
					(
						"OpenNoRepairDialog",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						value,
						paramArray
					);
				// Only a non-null result is wrapped.
				if (result != null)
				{
					return new Document(result);
				}
				else
				{
					return null;
				}
			}
			catch(System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Wrapper for method Documents.AddBlogDocument.
		/// </summary>
		/// <param name="ProviderID">The provider ID (GUID) on the client computer.</param>
		/// <param name="PostURL">Required String. URL to which a POST
		/// command will be sent.</param>
		/// <param name="BlogName">Required String. Name of the blog to which the document will be
		/// posted.</param>
		/// <param name="PostID">Optional String. Identifier for the post. The PostID is used to identify the
		/// post in the blog.</param>
		/// <returns>A new <see cref="Document"/>.</returns>
		public Document AddBlogDocument
			(
				[In, MarshalAs(UnmanagedType.Struct)] string ProviderID, 
				[In, MarshalAs(UnmanagedType.Struct)] string PostURL, 
				[In, MarshalAs(UnmanagedType.Struct)] string BlogName, 
				[In, MarshalAs(UnmanagedType.Struct)] string PostID = ""
			)
		{
			// PostID is always sent, even when the caller relies on its declared default. The
			// application therefore always receives four arguments.
			object[] paramArray = new object[]
				{
					ProviderID,
					PostURL,
					BlogName,
					PostID
				};
			try
			{
				object result = value.GetType().InvokeMember
					(
						"AddBlogDocument",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						value,
						paramArray
					);
				// A null result is returned as null.
				if (result != null)
				{
					return new Document(result);
				}
				else
				{
					return null;
				}
			}
			catch(System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}


		/// <summary>
		/// Wrapper for property Documents.Count.
		/// </summary>
		/// <value>
		/// The number of objects in the specified collection.
		/// </value>
		public int Count
		{
			get
			{
				try
				{
					// The result is unboxed directly to int. A boxed value of any other numeric
					// type throws InvalidCastException instead of converting.
					return (int)value.GetType().InvokeMember
						(
							"Count",
							System.Reflection.BindingFlags.GetProperty,
							null,
							value,
							null
						);
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Wrapper for property Documents.Application.
		/// </summary>
		/// <value>
		/// The application.
		/// </value>
		public Application Application
		{
			get
			{
				try
				{
					// The application object comes back through late binding and is wrapped only
					// when non-null.
					object result = value.GetType().InvokeMember
						(
							"Application",
							System.Reflection.BindingFlags.GetProperty,
							null,
							value,
							null
						);
					// A null result stays null rather than becoming an empty wrapper.
					if (result != null)
					{
						return new Application(result);
					}
					else
					{
						return null;
					}
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Wrapper for property Documents.Creator.
		/// </summary>
		/// <value>
		/// A 32-bit integer indicating the application in which the specified object was created; read-only
		/// Long.
		/// </value>
		public int Creator
		{
			get
			{
				try
				{
					// This unboxes directly to int. Any other boxed type throws
					// InvalidCastException.
					return (int)value.GetType().InvokeMember
						(
							"Creator",
							System.Reflection.BindingFlags.GetProperty,
							null,
							value,
							null
						);
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Wrapper for property Documents.Parent.
		/// </summary>
		/// <value>
		/// The parent object for the specified object (read-only Object).
		/// </value>
		public object Parent
		{
			get
			{
				try
				{
					// The parent is returned raw, without a wrapper, because its type is not
					// fixed.
					object result = value.GetType().InvokeMember
						(
							"Parent",
							System.Reflection.BindingFlags.GetProperty,
							null,
							value,
							null
						);
					// Both branches return result unchanged, so null passes through as null.
					if (result != null)
					{
						return result;
					}
					else
					{
						return null;
					}
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Wrapper for property Documents.Item.
		/// </summary>
		/// <value>
		/// Object
		/// </value>
		public Document this[int i]
		{
			get
			{
				try
				{
					// Unlike the other members, the result is wrapped even when null. A null item
					// therefore yields a Document whose value is null. The index is passed
					// unchanged to the application's Item method, which defines the valid range
					// and its base.
					return new Document
						(
							value.GetType().InvokeMember
								(
									"Item",
									System.Reflection.BindingFlags.InvokeMethod,
									null,
									value,
									new object[]{i}
								)
						);
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
	}
	#endregion

	#region Templates
	/// <summary>
	/// Wrapper for Microsoft.Office.Interop.Word.Templates.
	/// </summary>
	public class Templates : System.Collections.Generic.IEnumerable<Template>
	{
		/// <summary>
		/// The object being wrapped.
		/// </summary>
		internal object value;
		/// <summary>
		/// Gets an enumerator that can iterate a collection of items.
		/// </summary>
		/// <returns>An initialized enumerator (<see cref="TemplateEnumerator"/>).</returns>
		public System.Collections.Generic.IEnumerator<Template> GetEnumerator()
		{
			// The enumerator is obtained from the wrapped object through late binding, and the
			// result is cast to IEnumerator. A failure inside that call is not unwrapped to its
			// inner exception.
			return new TemplateEnumerator
				(
					(System.Collections.IEnumerator)value.GetType().InvokeMember
				 (
					"GetEnumerator",
					System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					null
				 )
				);
		}

		/// <summary>
		/// The non-generic form delegates to the typed enumerator, so both interfaces yield
		/// Template wrappers.
		/// </summary>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>
		/// The reference is stored as given, with no check. A null value fails only when a member
		/// is first used.
		/// </summary>
		public Templates(object value)
		{
			this.value = value;
		}
		/// <summary>
		/// This is an unstable API member - use at your own discretion as this may
		/// be removed between releases without notice.
		/// </summary>
		[ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			// This exposes the raw object so callers can reach members that are not wrapped here.
			get
			{
				return value;
			}
		}


		
		/// <summary>
		/// Wrapper for method Templates.LoadBuildingBlocks.
		/// </summary>
		public void LoadBuildingBlocks
			(

			)
		{
			// The method takes no arguments, so null is passed as the argument list.
			try
			{
				value.GetType().InvokeMember
				(
					"LoadBuildingBlocks",
					System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					null
				);
			}
			catch(System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}


		/// <summary>
		/// Wrapper for property Templates.Application.
		/// </summary>
		/// <value>
		/// The application.
		/// </value>
		public Application Application
		{
			get
			{
				try
				{
					// The result is wrapped only when non-null.
					object result = value.GetType().InvokeMember
						(
							"Application",
							System.Reflection.BindingFlags.GetProperty,
							null,
							value,
							null
						);
					if (result != null)
					{
						return new Application(result);
					}
					else
					{
						return null;
					}
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Wrapper for property Templates.Creator.
		/// </summary>
		/// <value>
		/// A 32-bit integer indicating the application in which the specified object was created; read-only
		/// Long.
		/// </value>
		public int Creator
		{
			get
			{
				try
				{
					// This unboxes directly to int, so a differently typed result throws
					// InvalidCastException.
					return (int)value.GetType().InvokeMember
						(
							"Creator",
							System.Reflection.BindingFlags.GetProperty,
							null,
							value,
							null
						);
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Wrapper for property Templates.Parent.
		/// </summary>
		/// <value>
		/// The parent object for the specified object (read-only Object).
		/// </value>
		public object Parent
		{
			get
			{
				try
				{
					// The parent is returned unwrapped because its type is not fixed. A null
					// result passes through as null.
					object result = value.GetType().InvokeMember
						(
							"Parent",
							System.Reflection.BindingFlags.GetProperty,
							null,
							value,
							null
						);
					if (result != null)
					{
						return result;
					}
					else
					{
						return null;
					}
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Wrapper for property Templates.Count.
		/// </summary>
		/// <value>
		/// The number of objects in the specified collection.
		/// </value>
		public int Count
		{
			get
			{
				try
				{
					// This unboxes directly to int. A failure inside the call is rethrown as its
					// inner exception.
					return (int)value.GetType().InvokeMember
						(
							"Count",
							System.Reflection.BindingFlags.GetProperty,
							null,
							value,
							null
						);
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Wrapper for property Templates.Item.
		/// </summary>
		/// <value>
		/// Object
		/// </value>
		public Template this[int i]
		{
			get
			{
				try
				{
					// The result is wrapped even when null, so a null item yields a Template whose
					// value is null. The index is forwarded unchanged to the application's Item
					// method, which decides the valid range.
					return new Template
						(
							value.GetType().InvokeMember
								(
									"Item",
									System.Reflection.BindingFlags.InvokeMethod,
									null,
									value,
									new object[]{i}
								)
						);
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
	}
	#endregion

}
