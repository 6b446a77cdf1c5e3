/*
 * Records which kind of program run has touched a Word document by adding a marker to one built-in
 * document property. The constructor stores the document and the run kind. AddComment then reads
 * the property's current text through getText, adds this run's marker only if it is not already
 * there, and writes the result back through SetText. Both helpers reach the property through the
 * document's BuiltInDocumentProperties collection over COM. Entry to and exit from the constructor
 * and AddComment are traced with timestamps, and exceptions are logged before being rethrown.
 */
using System;
using System.Text;
using TorvoTor.Controls.Helpers;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt
{
	public class ChangeDocumentProperties
	{
		private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(ChangeDocumentProperties));

		#region "Fields"
		public bool blnHitError;
		public Microsoft.Office.Interop.Word.Application WordApp;
		public Microsoft.Office.Interop.Word.Document docTesting;

		#endregion

		#region Delegate Definition
		public delegate void UpdateFormHandler(int count = 0, int topValue = 0, int proportionOfBar = 0, int countDirect = 0);
		public event UpdateFormHandler UpdateForm;
		#endregion

		/// <summary>
		/// Select program run to set value in Word property field
		/// </summary>
		public enum SelectProgram
		{
			/// <summary>
			/// AddComment uses each member's ordinal as an index into its three-entry marker array,
			/// so reordering members changes which marker is written; only the first three members
			/// have an entry.
			/// </summary>
			Primary,
			AutoFix,
			Cleanup,
			Other
		}
		// Select program run to set value in Word property field
		public SelectProgram programUsed;

		/// <summary>
		/// Constructor Method
		/// </summary>
		/// <param name="docToTest">Word document to edit</param>
		public ChangeDocumentProperties(Microsoft.Office.Interop.Word.Document docToTest, SelectProgram programSelect)
		{
			#region "Logging"
			log.TraceEnter(ResourceStrings.GetString(384343180), null,
				new[] { ResourceStrings.GetString(384343376), ResourceStrings.GetString(384343200) },
				new object[] { docToTest, programSelect });
			long trackStart = System.Diagnostics.Stopwatch.GetTimestamp();
			#endregion
			try
			{
				#region "Assign Variables"
				docTesting = docToTest;

				this.programUsed = programSelect;

				#region "Logging"
			}
			catch (Exception __Exception)
			{
				log.TraceLeave(ResourceStrings.GetString(384343180), null, trackStart, System.Diagnostics.Stopwatch.GetTimestamp(),
					new[] { ResourceStrings.GetString(384349830) }, new object[] { __Exception });
				throw;
			}
			log.TraceLeave(ResourceStrings.GetString(384343180), null, trackStart, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
			#endregion
			#endregion
		}

		/// <summary>
		/// Add text to Word property field
		/// </summary>
		public void AddComment()
		{
			#region "Logging"
			log.TraceEnter(ResourceStrings.GetString(384343271), null, null, null);
			long trackStart = System.Diagnostics.Stopwatch.GetTimestamp();
			#endregion
			try
			{
				#region "Assign Variables"
				// The markers are indexed by programUsed, so Primary gives input[0], AutoFix
				// input[1] and Cleanup input[2].
				string[] input = { ResourceStrings.GetString(384343284), ResourceStrings.GetString(384343243), ResourceStrings.GetString(384343234) };
				string text = getText();
				string newText = string.Empty;
				// If the property is empty, or getText found no value, the marker alone becomes
				// the new text.
				if (string.IsNullOrEmpty(text))
				{
					newText = input[(int)programUsed];
				}
				else
				{
					// The marker is appended only when the current text does not already contain
					// it. For example, text "A" with no AutoFix marker becomes "A" plus the
					// separator string plus the AutoFix marker. If the marker is already present,
					// newText stays empty and the write below is skipped.
					int resultOfSearch = text.IndexOf(input[(int)programUsed]);
					if (resultOfSearch == -1)
					{
						newText = text + ResourceStrings.GetString(384343257) + input[(int)programUsed];
					}
				}

				#endregion

				if (!string.IsNullOrEmpty(newText))
				{
					SetText(newText);
				}

				#region "Logging"
			}
			catch (Exception __Exception)
			{
				log.TraceLeave(ResourceStrings.GetString(384343271), null, trackStart, System.Diagnostics.Stopwatch.GetTimestamp(),
					new[] { ResourceStrings.GetString(384349830) }, new object[] { __Exception });
				throw;
			}
			log.TraceLeave(ResourceStrings.GetString(384343271), null, trackStart, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
			#endregion
		}

		/// <summary>
		/// Set the Word property
		/// </summary>
		/// <param name="text"></param>
		private void SetText(string text)
		{
			// Declaring these as dynamic late-binds the property access, so indexing the
			// collection by name and setting Value are resolved at run time over COM.
			dynamic document_properties = null, document_property = null;
			try
			{
				document_properties = docTesting.BuiltInDocumentProperties;
				document_property = document_properties[ResourceStrings.GetString(384343249)];
				if (document_property != null)
				{
					document_property.Value = text;
				}
			}
			finally
			{
				// Releasing in the finally block happens even when the lookup or the assignment
				// throws; the item is released before the collection it came from.
				if (document_property != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(document_property);
				if (document_properties != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(document_properties);
			}
		}

		/// <summary>
		/// Get text of Word property field
		/// </summary>
		private string getText()
		{
			dynamic doc_properties = null;
			doc_properties = docTesting.BuiltInDocumentProperties;
			string text = string.Empty;
			// Every property is walked and matched by name instead of being indexed directly. If
			// reading Value or Name throws for a property, the empty catch skips it.
			foreach (dynamic docPro in doc_properties)
			{
				object doc_pro_value = null;
				try
				{
					doc_pro_value = docPro.Value;
					if (doc_pro_value != null)
					{
						if (docPro.Name.ToString() == ResourceStrings.GetString(384343249))
						{
							// The loop stops at the first matching property with a non-null value.
							// If there is no such property, an empty string is returned.
							text = doc_pro_value.ToString();
							break;
						}
					}
				}
				catch { }
			}
			if (doc_properties != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(doc_properties);

			return text;
		}

	}
}
