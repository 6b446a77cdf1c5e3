/*
 * Runs a tracked-changes cleanup pass over a Word document and reports the outcome to the user.
 * The constructor requires the spelling, logger, style and features services and throws
 * ArgumentNullException when any of them is null. Callers must set WordApp, and may set
 * docTesting, before calling Revisions. Revisions checks the document with checkDocument, then
 * drives a WildcardFR instance while a wait form is shown and screen updating is off, and finally
 * shows a result message. An error caught here, or flagged through WildcardFR.HitError, leads to
 * ShowErrorFormAndContinue, which builds a report from the file log plus MakeLogText and shows it.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TorvoTor.Controls.Helpers;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Styles;
using TorvoTor.Spelling;

namespace PerfectIt
{
	public class Changes
	{
		public Microsoft.Office.Interop.Word.Document docTesting;
		public Microsoft.Office.Interop.Word.Application WordApp;
		private Microsoft.Office.Interop.Word.Range rngToCheck;
		private readonly ISpellingService spelling;
		private readonly ILoggerService logger;
		private readonly IStyleService styles;
		private readonly IFeaturesService features;
		private readonly System.Windows.Forms.Control owner;
		private TorvoTor.Controls.Forms.WaitForm progressForm;
		/// <summary>
		/// Location count that WildcardFR fills through ref parameters; it is reset to 0 at the
		/// start of each Revisions call.
		/// </summary>
		public int iLocations;

		private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(Changes));

		public Changes(
										ISpellingService spellingService,
										ILoggerService logger,
										IStyleService styleService,
										IFeaturesService featuresService,
										System.Windows.Forms.Control owner)
		{
			#region "Logging"
			log.TraceEnter(ResourceStrings.GetString(384343094), null,
				new[] { ResourceStrings.GetString(384346397), ResourceStrings.GetString(384346471), ResourceStrings.GetString(384346490), ResourceStrings.GetString(384350111), ResourceStrings.GetString(384343074) },
				new object[] { spellingService, logger, styleService, featuresService, owner });
			long trackStart = System.Diagnostics.Stopwatch.GetTimestamp();
			#endregion
			try
			{
				#region "Assign Variables"
				spelling = spellingService ?? throw new ArgumentNullException(ResourceStrings.GetString(384343134));
				this.logger = logger ?? throw new ArgumentNullException(ResourceStrings.GetString(384343123));
				styles = styleService ?? throw new ArgumentNullException(ResourceStrings.GetString(384343976));
				features = featuresService ?? throw new ArgumentNullException(ResourceStrings.GetString(384343997));
				this.owner = owner;

				#region "Logging"
			}
			catch (Exception __Exception)
			{
				log.TraceLeave(ResourceStrings.GetString(384343094), null, trackStart, System.Diagnostics.Stopwatch.GetTimestamp(),
					new[] { ResourceStrings.GetString(384349830) }, new object[] { __Exception });
				throw;
			}
			log.TraceLeave(ResourceStrings.GetString(384343094), null, trackStart, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
			#endregion
			#endregion
		}


		/// <summary>
		/// Returns true only when a document is available, unprotected and non-empty. As a side
		/// effect it sets rngToCheck, which OnlyCheckChanges later uses.
		/// </summary>
		private bool checkDocument()
		{
			#region "Check Document"
			bool karlBoolResult = true;
			try
			{
				// Falls back to the active document. Any exception here, for example from a null
				// WordApp, is swallowed so that the null branch below can show its message.
				if (docTesting == null)
				{
					docTesting = WordApp.ActiveDocument;
				}
			}
			catch (Exception)
			{
			}
			if (docTesting != null)
			{
				// Any protection type other than wdNoProtection rejects the document and shows a
				// message.
				switch (docTesting.ProtectionType)
				{
					case Microsoft.Office.Interop.Word.WdProtectionType.wdNoProtection:
						break;
					default:
						karlBoolResult = false;
						DialogHelper.ShowBox(owner, ResourceStrings.GetString(384347075));
						break;
				}
				if (karlBoolResult)
				{
					// The whole-document range is kept in a field so that Revisions can pass it to
					// OnlyCheckChanges.
					rngToCheck = docTesting.Range();
					if (rngToCheck.Text.Length < 1)
					{
						karlBoolResult = false;
						// In MultiDoc mode an empty document is rejected silently, with no message
						// box.
						if (!PerfectIt.Properties.Settings.Default.MultiDoc)
							DialogHelper.ShowBox(owner, ResourceStrings.GetString(384346906));
					}
				}
			}
			else
			{
				karlBoolResult = false;
				DialogHelper.ShowBox(owner, ResourceStrings.GetString(384346970));
			}
			return karlBoolResult;
			#endregion
		}

		public void Revisions(WildcardFR.CleanupChoice choiceChange)
		{
			#region "Logging"
			log.TraceEnter(ResourceStrings.GetString(384343967), null,
				new[] { ResourceStrings.GetString(384343986) },
				new object[] { choiceChange });
			long trackStart = System.Diagnostics.Stopwatch.GetTimestamp();
			#endregion
			try
			{
				if (checkDocument())
				{
					// A fresh WildcardFR is created on each call and shares this instance's
					// services.
					WildcardFR findAndReplace = new WildcardFR(features, spelling, logger, styles);
					iLocations = 0;
					bool hitAnError = false;
					bool userCancelled = false;
					try
					{
						#region "Reset Variables"
						bool resetValue = false;
						// HitError is cleared and the document is handed over before any search,
						// so a flag from an earlier run cannot leak into this one.
						findAndReplace.HitError = resetValue;
						findAndReplace.docTesting = docTesting;
						System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
						// Screen updating is turned off for the search and turned back on in the
						// finally block below.
						WordApp.ScreenUpdating = false;

						#endregion

						#region "Carry out check"
						progressForm = new TorvoTor.Controls.Forms.WaitForm(ResourceStrings.GetString(384346740) + features.ApplicationName + ResourceStrings.GetString(384346715),
									features.ApplicationName + ResourceStrings.GetString(384341417));
						progressForm.Refresh();
						// OnlyCheckChanges first runs a counting pass with CountChanges to decide
						// whether the user must confirm.
						if (choiceChange == WildcardFR.CleanupChoice.OnlyCheckChanges)
						{
							findAndReplace.StorySearcher(WildcardFR.CleanupChoice.CountChanges, ref iLocations);
							// Above 4000 locations the user is asked to confirm; 6000 uses the
							// first message and 4500 the second. At 4000 or fewer, StorySearcher
							// runs at once with the chosen option.
							if (iLocations > 4000)
							{
								DialogResult secondChoice;
								if (iLocations > 5000)
									secondChoice = DialogHelper.ShowBox(owner, ResourceStrings.GetString(384344032),
															ResourceStrings.GetString(384343907), MessageBoxButtons.YesNo);
								else
									secondChoice = DialogHelper.ShowBox(owner, ResourceStrings.GetString(384343887),
															ResourceStrings.GetString(384343907), MessageBoxButtons.YesNo);

								if (TorvoTor.Controls.Helpers.DialogHelper.IsYesOrOK(secondChoice))
								{
									// Yes or OK runs OnlyCheckChanges on the range prepared by
									// checkDocument, with the wait form owned by the Word window.
									progressForm.Show(TorvoTor.Controls.Utilities.WinAPI.GetOwnerWindow());
									findAndReplace.OnlyCheckChanges(rngToCheck, ref iLocations);
									hitAnError = findAndReplace.HitError;
								}
								else if (secondChoice == DialogResult.Cancel)
								{
									userCancelled = true;
								}
								else
								{
									// On No, counts above 5000 show a message and are treated as a
									// cancel. Counts from 4001 to 5000 show a message and then run
									// StorySearcher with the original choice.
									if (iLocations > 5000)
									{
										TorvoTor.Controls.Helpers.DialogHelper.ShowBox(owner, ResourceStrings.GetString(384343795));
										userCancelled = true;
									}
									else if (iLocations > 4000)
									{
										TorvoTor.Controls.Helpers.DialogHelper.ShowBox(owner, ResourceStrings.GetString(384343659));
										System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
										// The counting pass left its total in iLocations, so it is
										// zeroed before the real pass adds to it.
										iLocations = 0;
										progressForm.Show();
										findAndReplace.StorySearcher(choiceChange, ref iLocations);
									}
								}
							}
							else
							{
								progressForm.Show();
								findAndReplace.StorySearcher(choiceChange, ref iLocations);
							}
						}
						else
						{
							progressForm.Show();
							findAndReplace.StorySearcher(choiceChange, ref iLocations);
						}

						#endregion
					}
					catch (Exception exc)
					{
						// An unexpected exception is logged as critical, with environment details
						// from MakeLogText, and marks the run as failed instead of propagating.
						System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
						string logText = MakeLogText(ResourceStrings.GetString(384341448));
						logger.LogCritical(logText, exc);

						hitAnError = true;
					}
					finally
					{
						progressForm.Hide();
						// WordApp is null-checked here because this block also runs when the
						// failure came before or during its use.
						if (WordApp != null) WordApp.ScreenUpdating = true;
						System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					}
					#region "Show results"
					// Results are shown only when neither this method nor WildcardFR reported an
					// error and the user did not cancel.
					if (!findAndReplace.HitError & hitAnError == false & userCancelled == false)
					{
						#region "iCE and AutoFix"
						if (choiceChange == WildcardFR.CleanupChoice.OnlyCheckChanges)
						{
							if (iLocations > 0)
								TorvoTor.Controls.Helpers.DialogHelper.ShowBox(owner, ResourceStrings.GetString(384342431));
							else
								TorvoTor.Controls.Helpers.DialogHelper.ShowBox(owner, ResourceStrings.GetString(384342513));

							#endregion
							#region "CheckAll - no need to highlight number of changes"
						}
						else if (choiceChange == WildcardFR.CleanupChoice.CheckAll)
						{
							// After CheckAll the count is forced to 1, whatever the search found.
							iLocations = 1;
							TorvoTor.Controls.Helpers.DialogHelper.ShowBox(owner, ResourceStrings.GetString(384342488));
							#endregion
							#region "Other - Highlight"
						}
						else if (choiceChange == WildcardFR.CleanupChoice.HighlightChanges)
						{
							if (iLocations > 0)
								TorvoTor.Controls.Helpers.DialogHelper.ShowBox(owner, ResourceStrings.GetString(384342354));
							else
								TorvoTor.Controls.Helpers.DialogHelper.ShowBox(owner, ResourceStrings.GetString(384342513));
						}

					}
					#endregion
					// WildcardFR has already handled its own exception, so only a debug entry is
					// written here before the error form is shown.
					if (findAndReplace.HitError)
					{
						#region "Exception is dealt with in the called functions so just need to report to customers"
						string strLogText = MakeLogText(ResourceStrings.GetString(384341375));
						logger.LogDebug(strLogText);
						#endregion
						hitAnError = true;
					}
					#region "There was an error - show form"
					if (hitAnError)
					{
						#region "Put information into new form and show"
						// logger.ToText() is only the fallback text: ShowErrorFormAndContinue
						// replaces it with the log file's contents when that file is non-empty.
						// The returned continue choice is not used here.
						ShowErrorFormAndContinue(logger.ToText(), true);
						#endregion
					}
					#endregion
				}
			}
			#region "Logging"
			catch (Exception __Exception)
			{
				log.TraceLeave(ResourceStrings.GetString(384343967), null, trackStart, System.Diagnostics.Stopwatch.GetTimestamp(),
					new[] { ResourceStrings.GetString(384349830) }, new object[] { __Exception });
				throw;
			}
			log.TraceLeave(ResourceStrings.GetString(384343967), null, trackStart, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
			#endregion
			#endregion
		}

		/// <summary>
		/// Create text for Log
		/// </summary>
		/// <param name="strLogText"></param>
		/// <returns></returns>
		private string MakeLogText(string strLogText)
		{
			// Builds a report that holds the assembly version, the Word version, the OS version,
			// the given message, the installed UI culture and the escaped document name, each
			// wrapped in resource strings. If the Word or OS version cannot be read, a critical
			// entry is logged, the logger is switched to a file, and building continues. Any other
			// failure returns whatever was built up to that point, possibly an empty string.
			string stringResult = string.Empty;
			try
			{
				// Record Assembly and Word versions
				System.Reflection.Assembly callingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
				System.Reflection.AssemblyName assemblyName = callingAssembly.GetName();
				stringResult = stringResult + ResourceStrings.GetString(384341864) + assemblyName.Version.Major.ToString() + ResourceStrings.GetString(384341878) + assemblyName.Version.Minor.ToString() + ResourceStrings.GetString(384341878) +
					assemblyName.Version.Build.ToString() + ResourceStrings.GetString(384341878) + assemblyName.Version.Revision.ToString() + ResourceStrings.GetString(384341838);

				System.Globalization.CultureInfo uiThread;
				try
				{
					if (WordApp != null) stringResult = stringResult + ResourceStrings.GetString(384341828) + Convert.ToString(WordApp.Version) + ResourceStrings.GetString(384341838);
				}
				catch (Exception wordversion)
				{
					logger.LogCritical(ResourceStrings.GetString(384341847));
					logger.LogCritical(wordversion);
					LoggerFileRedirect.SwitchToFileLogger(logger);
				}

				try
				{
					stringResult = stringResult + ResourceStrings.GetString(384341689) + Environment.OSVersion.Version.ToString() + ResourceStrings.GetString(384341352);
				}
				catch (Exception osVersion)
				{
					logger.LogCritical(ResourceStrings.GetString(384341633));
					LoggerFileRedirect.SwitchToFileLogger(logger);
				}
				stringResult += ResourceStrings.GetString(384342158);

				// Text from Exception / Error
				stringResult = stringResult + ResourceStrings.GetString(384341746) + strLogText + ResourceStrings.GetString(384341838);

				// InstalledUICulture is the operating system's installed UI language, not the
				// current thread's culture. Its name is written in upper case.
				uiThread = System.Globalization.CultureInfo.InstalledUICulture;
				stringResult = stringResult + ResourceStrings.GetString(384341699) + uiThread.Name.ToUpper() + ResourceStrings.GetString(384341838);

				if (docTesting != null) stringResult = stringResult + ResourceStrings.GetString(384341716) + PerfectIt.Helpers.FileHelper.EscapeFilename(docTesting.Name) + ResourceStrings.GetString(384341838);
			}
			catch (Exception nonspecificerror)
			{
			}
			return stringResult;

		}

		/// <summary>
		/// Reads contents of log file and shows
		/// </summary>
		/// <param name="strLogText"></param>
		/// <param name="blnShowContinue"></param>
		public bool ShowErrorFormAndContinue(string strLogText, bool blnShowContinue)
		{
			#region "Logging"
			// Returns whether the user chose to continue. In MultiDoc mode it returns true with no
			// dialog, and it returns false if anything in the inner block throws.
			log.TraceEnter(ResourceStrings.GetString(384341619), null,
				new[] { ResourceStrings.GetString(384341530), ResourceStrings.GetString(384341609) },
				new object[] { strLogText, blnShowContinue });
			long trackStart = System.Diagnostics.Stopwatch.GetTimestamp();
			#endregion

			bool Return_ShowErrorFormAndContinue;
			try
			{
				bool blnContinue = false;
				string fileAddress;
				try
				{
					// Switching the logger to a file gives the log path. The whole file is read,
					// and non-empty contents replace the text the caller passed in.
					fileAddress = LoggerFileRedirect.SwitchToFileLogger(logger);
					var SR = new System.IO.StreamReader(fileAddress);
					string info = SR.ReadToEnd();
					SR.Close();
					if (!string.IsNullOrEmpty(info)) strLogText = string.Copy(info);

					// Text of version of Word and Windows relies on process - add now
					try
					{
						// The key searched for is the label MakeLogText writes before the Word
						// version, so environment details are appended only once.
						if (strLogText.IndexOf(ResourceStrings.GetString(384341828)) == -1)
						{
							strLogText = strLogText + MakeLogText(ResourceStrings.GetString(384340387));
						}
					}
					catch (Exception logAddText)
					{
						// Too complicated for caller to deal with
					}

					if (!string.IsNullOrEmpty(strLogText))
					{
						// Keeps only the text after the last occurrence of the marker, skipping 17
						// characters from where the marker starts. With Pos 100 in a 500-character
						// text, the result is the 383 characters from index 117. A marker at index
						// 0, or no marker, leaves the text unchanged.
						int Pos = strLogText.LastIndexOf(ResourceStrings.GetString(384340365));
						//  this is just to get the latest parts Of the exception, the stack Is too big for a 200 piece, so taking a piece from the exception.
						if (Pos > 0) strLogText = strLogText.Substring(Pos + 17, strLogText.Length - Pos - 17);
						// Rotates the text so that it starts at the first assembly-version label.
						// Everything before that label moves to the end, after a separator. For
						// "ABC" followed by the label, the result is the label part, then the
						// separator, then "ABC".
						int posOfFirstS = strLogText.IndexOf(ResourceStrings.GetString(384341864));
						if (posOfFirstS > 0)
						{
							string strEndCo = strLogText.Substring(posOfFirstS, strLogText.Length - posOfFirstS);
							strEndCo = strEndCo + ResourceStrings.GetString(384341352) + strLogText.Substring(0, posOfFirstS);
							strLogText = string.Copy(strEndCo);
						}
						// Six fixed strings are removed from the report before it is shown.
						strLogText = strLogText.Replace(ResourceStrings.GetString(384340336), string.Empty);
						strLogText = strLogText.Replace(ResourceStrings.GetString(384340120), string.Empty);
						strLogText = strLogText.Replace(ResourceStrings.GetString(384340026), string.Empty);
						strLogText = strLogText.Replace(ResourceStrings.GetString(384340056), string.Empty);
						strLogText = strLogText.Replace(ResourceStrings.GetString(384340915), string.Empty);
						strLogText = strLogText.Replace(ResourceStrings.GetString(384340960), string.Empty);
					}
					if (!PerfectIt.Properties.Settings.Default.MultiDoc)
					{
						// The dialog is modal and centred on its parent; Yes or OK means continue.
						using (var exceptionForm = new ExceptionForm(features, strLogText, blnShowContinue))
						{
							exceptionForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
							if (TorvoTor.Controls.Helpers.DialogHelper.IsYesOrOK(exceptionForm.ShowDialog())) blnContinue = true;
							else blnContinue = false;
						}
					}
					else blnContinue = true;

					// Screen updating is restored here as well, because this method can be called
					// from outside Revisions.
					if (WordApp != null) WordApp.ScreenUpdating = true;
				}
				catch (Exception exceptionShow)
				{
				}
				Return_ShowErrorFormAndContinue = blnContinue;
			}
			#region "Logging"
			catch (Exception __Exception)
			{
				log.TraceLeave(ResourceStrings.GetString(384341619), null, trackStart, System.Diagnostics.Stopwatch.GetTimestamp(),
					new[] { ResourceStrings.GetString(384349830) }, new object[] { __Exception });
				throw;
			}
			log.TraceLeave(ResourceStrings.GetString(384341619), null, trackStart, System.Diagnostics.Stopwatch.GetTimestamp(),
				new string[] { null }, new object[] { Return_ShowErrorFormAndContinue });
			#endregion
			return Return_ShowErrorFormAndContinue;
		}
	}
}
