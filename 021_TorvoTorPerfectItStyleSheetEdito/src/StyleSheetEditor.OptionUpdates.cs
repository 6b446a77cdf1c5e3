/*
 * Edits the current style sheet from the editor form and then brings the form's data tables and
 * grids in line with the result. Each edit goes to a service together with CurrentStyle. The
 * service returns either a Failure, which goes to ErrorService or ShowSaveFailure, or a return
 * state paired with the stored option. That option is used to find and patch the matching row in
 * byi, found by check id and unique id. Style changes then flow through UpdateCurrentStyle, which
 * is the only place here that reassigns CurrentStyle and raises StyleNameChanged. Slow steps are
 * wrapped in CursorWait.
 */
using TorvoTor.Controls.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using LanguageExt;
using System;
using System.Linq;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor
{
	public partial class StyleSheetEditor : System.Windows.Forms.Form
	{
		/// <summary>
		/// Null instructions or annotations become their Empty values before the call. On success,
		/// the byi row matching checkId and the option's UniqueId gets its Description column set
		/// to the option's key value, and nothing happens if no row matches. The return state goes
		/// to a no-op action, so it changes neither CurrentStyle nor the screens. On failure, the
		/// failure is shown and the method returns.
		/// </summary>
		private void AddOrUpdatePrefix(PerfectIt.DataTypes.Checks.CheckId checkId, PerfectIt.DataTypes.Checks.CheckPreferenceTypeKey preferenceTypeKey, string value, PerfectIt.DataTypes.Styles.StyleUniqueId uniqueId, PerfectIt.DataTypes.Styles.StyleInstructions instructions, PerfectIt.DataTypes.Styles.StyleAnnotations annotations)
		{
			prefixesService.AddOrUpdate(this.CurrentStyle, checkId, preferenceTypeKey, value, uniqueId, instructions ?? PerfectIt.DataTypes.Styles.StyleInstructions.Empty, annotations ?? PerfectIt.DataTypes.Styles.StyleAnnotations.Empty).Match<Unit>(delegate((PerfectIt.StyleSheetEditor.DataTypes.CustomStyleReturnState returnState, PerfectIt.DataTypes.Styles.StyleCustomOption option) tuple)
			{
				// act turns the lambda into a function that returns Unit, and the trailing call
				// runs it at once on tuple.option.
				act<PerfectIt.DataTypes.Styles.StyleCustomOption>(delegate(PerfectIt.DataTypes.Styles.StyleCustomOption styleCustomOption)
				{
					PerfectIt.StyleSheetEditor.Helpers.DataTableExtensions.FindRowByUniqueId(this.byi, checkId, styleCustomOption.UniqueId).IfSome(delegate(System.Data.DataRow dataRow)
					{
						dataRow["Description"] = styleCustomOption.Key.Value;
					});
				})(tuple.option);
				act<PerfectIt.StyleSheetEditor.DataTypes.CustomStyleReturnState>(delegate(PerfectIt.StyleSheetEditor.DataTypes.CustomStyleReturnState _)
				{
				})(tuple.returnState);
				return Unit.Default;
			}, delegate(TorvoTor.DataTypes.Failure f)
			{
				PerfectIt.Core.Helpers.ErrorService.Show(f);
				return Unit.Default;
			}, null);
		}
		/// <summary>
		/// Follows the same path as AddOrUpdatePrefix, but sends the edit through italicsService.
		/// Only byi's Description column is patched on success.
		/// </summary>
		private void AddOrUpdateItalics(PerfectIt.DataTypes.Checks.CheckId checkId, PerfectIt.DataTypes.Checks.CheckPreferenceTypeKey preferenceTypeKey, string value, PerfectIt.DataTypes.Styles.StyleUniqueId uniqueId, PerfectIt.DataTypes.Styles.StyleInstructions instructions, PerfectIt.DataTypes.Styles.StyleAnnotations annotations)
		{
			italicsService.AddOrUpdate(this.CurrentStyle, checkId, preferenceTypeKey, value, uniqueId, instructions ?? PerfectIt.DataTypes.Styles.StyleInstructions.Empty, annotations ?? PerfectIt.DataTypes.Styles.StyleAnnotations.Empty).Match<Unit>(delegate((PerfectIt.StyleSheetEditor.DataTypes.CustomStyleReturnState returnState, PerfectIt.DataTypes.Styles.StyleCustomOption option) tuple)
			{
				act<PerfectIt.DataTypes.Styles.StyleCustomOption>(delegate(PerfectIt.DataTypes.Styles.StyleCustomOption styleCustomOption)
				{
					PerfectIt.StyleSheetEditor.Helpers.DataTableExtensions.FindRowByUniqueId(this.byi, checkId, styleCustomOption.UniqueId).IfSome(delegate(System.Data.DataRow dataRow)
					{
						dataRow["Description"] = styleCustomOption.Key.Value;
					});
				})(tuple.option);
				act<PerfectIt.StyleSheetEditor.DataTypes.CustomStyleReturnState>(delegate(PerfectIt.StyleSheetEditor.DataTypes.CustomStyleReturnState _)
				{
				})(tuple.returnState);
				return Unit.Default;
			}, delegate(TorvoTor.DataTypes.Failure f)
			{
				PerfectIt.Core.Helpers.ErrorService.Show(f);
				return Unit.Default;
			}, null);
		}
		/// <summary>
		/// Follows the same path as AddOrUpdatePrefix, but sends the edit through
		/// superscriptService.
		/// </summary>
		private void AddOrUpdateSuperscript(PerfectIt.DataTypes.Checks.CheckId checkId, PerfectIt.DataTypes.Checks.CheckPreferenceTypeKey preferenceTypeKey, string value, PerfectIt.DataTypes.Styles.StyleUniqueId uniqueId, PerfectIt.DataTypes.Styles.StyleInstructions instructions, PerfectIt.DataTypes.Styles.StyleAnnotations annotations)
		{
			superscriptService.AddOrUpdate(this.CurrentStyle, checkId, preferenceTypeKey, value, uniqueId, instructions ?? PerfectIt.DataTypes.Styles.StyleInstructions.Empty, annotations ?? PerfectIt.DataTypes.Styles.StyleAnnotations.Empty).Match<Unit>(delegate((PerfectIt.StyleSheetEditor.DataTypes.CustomStyleReturnState returnState, PerfectIt.DataTypes.Styles.StyleCustomOption option) tuple)
			{
				act<PerfectIt.DataTypes.Styles.StyleCustomOption>(delegate(PerfectIt.DataTypes.Styles.StyleCustomOption styleCustomOption)
				{
					PerfectIt.StyleSheetEditor.Helpers.DataTableExtensions.FindRowByUniqueId(this.byi, checkId, styleCustomOption.UniqueId).IfSome(delegate(System.Data.DataRow dataRow)
					{
						dataRow["Description"] = styleCustomOption.Key.Value;
					});
				})(tuple.option);
				act<PerfectIt.StyleSheetEditor.DataTypes.CustomStyleReturnState>(delegate(PerfectIt.StyleSheetEditor.DataTypes.CustomStyleReturnState _)
				{
				})(tuple.returnState);
				return Unit.Default;
			}, delegate(TorvoTor.DataTypes.Failure f)
			{
				PerfectIt.Core.Helpers.ErrorService.Show(f);
				return Unit.Default;
			}, null);
		}
		/// <summary>
		/// Writes a summary of how the preference types are set up into the Configuration column of
		/// the row matching checkId and the option's UniqueId. If no row matches, nothing is
		/// written.
		/// </summary>
		private void UpdateCustomOptionConfiguration(System.Data.DataTable table, LanguageExt.Lst<PerfectIt.DataTypes.Checks.CheckPreferenceType> preferenceTypes, PerfectIt.DataTypes.Checks.CheckId checkId, PerfectIt.DataTypes.Styles.StyleCustomOption customOption)
		{
			PerfectIt.StyleSheetEditor.Helpers.DataTableExtensions.FindRowByUniqueId(table, checkId, customOption.UniqueId).IfSome(delegate(System.Data.DataRow dataRow)
			{
				// The two counts split the list by ContainsConfiguration, so together they add up
				// to preferenceTypes.Count.
				int configuredCount = preferenceTypes.Count<PerfectIt.DataTypes.Checks.CheckPreferenceType>((PerfectIt.DataTypes.Checks.CheckPreferenceType t) => t.ContainsConfiguration());
				int unconfiguredCount = preferenceTypes.Count<PerfectIt.DataTypes.Checks.CheckPreferenceType>((PerfectIt.DataTypes.Checks.CheckPreferenceType t) => !t.ContainsConfiguration());
				// For 3 preference types with 2 configured, the text is "Used in 2 ", then the
				// word SingularOrPlural picks for the total of 3, then "; 1".
				dataRow["Configuration"] = string.Concat(new string[]
				{
					"Used in",
					" ",
					configuredCount.ToString(),
					" ",
					SingularOrPlural(preferenceTypes.Count, "situation", "situations"),
					"; ",
					unconfiguredCount.ToString()
				});
			});
		}
		/// <summary>
		/// On success, the stored fine tuning is passed on to UpdateFineTuningConfiguration, which
		/// refreshes its byi row. The return state is ignored, and a failure is shown.
		/// </summary>
		private void AddOrUpdateCheckToInclude(PerfectIt.DataTypes.Checks.CheckId checkId, PerfectIt.DataTypes.Checks.CheckPreferenceType preferenceType, PerfectIt.DataTypes.Styles.StyleUniqueId uniqueId, PerfectIt.DataTypes.Styles.StyleInstructions instructions)
		{
			checksToIncludeService.AddOrUpdate(this.CurrentStyle, checkId, uniqueId, preferenceType, instructions).Match<Unit>(delegate((PerfectIt.StyleSheetEditor.DataTypes.CustomStyleReturnState returnState, PerfectIt.DataTypes.Styles.StyleFineTuning option) result)
			{
				act<PerfectIt.DataTypes.Styles.StyleFineTuning>(delegate(PerfectIt.DataTypes.Styles.StyleFineTuning fineTuning)
				{
					this.UpdateFineTuningConfiguration(this.byi, checkId, fineTuning);
				})(result.option);
				act<PerfectIt.StyleSheetEditor.DataTypes.CustomStyleReturnState>(delegate(PerfectIt.StyleSheetEditor.DataTypes.CustomStyleReturnState _)
				{
				})(result.returnState);
				return Unit.Default;
			}, delegate(TorvoTor.DataTypes.Failure f)
			{
				PerfectIt.Core.Helpers.ErrorService.Show(f);
				return unit;
			}, null);
		}
		/// <summary>
		/// Turns the fine tuning's stored value into an include-preference key and writes the
		/// matching preference into the row's configuration.
		/// </summary>
		private void UpdateFineTuningConfiguration(System.Data.DataTable table, PerfectIt.DataTypes.Checks.CheckId checkId, PerfectIt.DataTypes.Styles.StyleFineTuning fineTuning)
		{
			// An unknown checkId falls back to CheckType.Empty. value.Id is then used for the row
			// lookup below in place of checkId.
			PerfectIt.DataTypes.Checks.CheckType value = PerfectIt.Core.Checks.Configuration.CheckTypes.GetById(checkId).IfNone(PerfectIt.DataTypes.Checks.CheckType.Empty);
			// The True predicate lets any int become a key.
			Func<int, PerfectIt.DataTypes.Checks.CheckPreferenceTypeKey> newPreferenceTypeKey = LanguageExt.NumType<PerfectIt.DataTypes.Checks.CheckPreferenceTypeKey, LanguageExt.ClassInstances.TInt, int, LanguageExt.ClassInstances.Pred.True<int>>.New;
			// A value such as "2" gives key 2. A value that does not parse, such as "yes", gives
			// key 0.
			int preferenceTypeKeyValue = parseInt(fineTuning.Value.Value).IfNone(0);
			PerfectIt.DataTypes.Checks.CheckPreferenceTypeKey checkPreferenceTypeKey = newPreferenceTypeKey(preferenceTypeKeyValue);
			PerfectIt.DataTypes.Checks.CheckPreferenceType checkPreferenceType = value.IncludeCheckPreferences.FromKey(checkPreferenceTypeKey);
			// Only a row that is found gets updated. When no row matches, the configuration is
			// left alone.
			PerfectIt.StyleSheetEditor.Helpers.DataTableExtensions.FindRowByUniqueId(table, value.Id, fineTuning.UniqueId).BiBind<System.Data.DataRow>((System.Data.DataRow row) => (LanguageExt.Option<System.Data.DataRow>)row, () => None).IfSome(delegate(System.Data.DataRow dataRow)
			{
				PerfectIt.StyleSheetEditor.Helpers.DataTableExtensions.UpdateConfiguration(dataRow, checkPreferenceType, fineTuning.UniqueId);
			});
		}
		/// <summary>
		/// Looks up the row whose rule description matches the given text, then sends the value of
		/// the input control for that option to fineTuningService.
		/// </summary>
		private LanguageExt.Either<TorvoTor.DataTypes.Failure, (PerfectIt.StyleSheetEditor.DataTypes.CustomStyleReturnState, PerfectIt.DataTypes.Styles.StyleFineTuning)> UpdateFineTuning(string description)
		{
			PerfectIt.DataTypes.Styles.StyleUniqueId styleUniqueId = null;
			PerfectIt.DataTypes.Checks.CheckId checkId = null;
			// The scan does not stop at the first hit, so when several rows match, the last one
			// wins. With no match, checkId and styleUniqueId stay null when they reach Update.
			foreach (System.Data.DataRow dataRow in this.byi.Rows)
			{
				// The row match ignores case, but the switch below compares the exact text.
				if (PerfectIt.StyleSheetEditor.Helpers.DataTableExtensions.RuleDescription(dataRow, null).ToString().ToLower() == description.ToLower())
				{
					checkId = (PerfectIt.DataTypes.Checks.CheckId)PerfectIt.StyleSheetEditor.Helpers.DataTableExtensions.CheckId(dataRow).ToString();
					styleUniqueId = PerfectIt.StyleSheetEditor.Helpers.DataTableExtensions.UniqueId(dataRow);
				}
			}
			// Each case reads its own control. Text boxes send their Text, check boxes send
			// Checked as "True" or "False", and numeric inputs send Value as a string.
			switch (description)
			{
				case "Apostrophe index":
					return this.fineTuningService.Update(this.CurrentStyle, checkId, styleUniqueId, PerfectIt.DataTypes.Styles.StyleFineTuningKey.New(description), PerfectIt.DataTypes.Styles.StyleFineTuningValue.New(this.ccn.Text), PerfectIt.DataTypes.Styles.StyleInstructions.Empty);
				case "Ignore an apostrophe index from":
					return this.fineTuningService.Update(this.CurrentStyle, checkId, styleUniqueId, PerfectIt.DataTypes.Styles.StyleFineTuningKey.New(description), PerfectIt.DataTypes.Styles.StyleFineTuningValue.New(this.ccr.Text), PerfectIt.DataTypes.Styles.StyleInstructions.Empty);
				case "Treat \"undefined\" as a German-hyphenation element":
					return this.fineTuningService.Update(this.CurrentStyle, checkId, styleUniqueId, PerfectIt.DataTypes.Styles.StyleFineTuningKey.New(description), PerfectIt.DataTypes.Styles.StyleFineTuningValue.New(this.cco.Text), PerfectIt.DataTypes.Styles.StyleInstructions.Empty);
				case "Create an exclusion list of exact-case matches":
					return this.fineTuningService.Update(this.CurrentStyle, checkId, styleUniqueId, PerfectIt.DataTypes.Styles.StyleFineTuningKey.New(description), PerfectIt.DataTypes.Styles.StyleFineTuningValue.New(this.cct.Checked.ToString()), PerfectIt.DataTypes.Styles.StyleInstructions.Empty);
				case "Fine tuning option 1":
					return this.fineTuningService.Update(this.CurrentStyle, checkId, styleUniqueId, PerfectIt.DataTypes.Styles.StyleFineTuningKey.New(description), PerfectIt.DataTypes.Styles.StyleFineTuningValue.New(this.ccl.Text), PerfectIt.DataTypes.Styles.StyleInstructions.Empty);
				case "Fine tuning option 2":
					return this.fineTuningService.Update(this.CurrentStyle, checkId, styleUniqueId, PerfectIt.DataTypes.Styles.StyleFineTuningKey.New(description), PerfectIt.DataTypes.Styles.StyleFineTuningValue.New(this.ccv.Text), PerfectIt.DataTypes.Styles.StyleInstructions.Empty);
				case "Ignore hyphenations if the second element ends in \"er\"":
					return this.fineTuningService.Update(this.CurrentStyle, checkId, styleUniqueId, PerfectIt.DataTypes.Styles.StyleFineTuningKey.New(description), PerfectIt.DataTypes.Styles.StyleFineTuningValue.New(this.cdl.Text), PerfectIt.DataTypes.Styles.StyleInstructions.Empty);
				case "Ignore hyphenations if the second element is at least":
					return this.fineTuningService.Update(this.CurrentStyle, checkId, styleUniqueId, PerfectIt.DataTypes.Styles.StyleFineTuningKey.New(description), PerfectIt.DataTypes.Styles.StyleFineTuningValue.New(this.cdo.Value.ToString()), PerfectIt.DataTypes.Styles.StyleInstructions.Empty);
				case "Require a reciprocal hyphen (use with caution)":
					return this.fineTuningService.Update(this.CurrentStyle, checkId, styleUniqueId, PerfectIt.DataTypes.Styles.StyleFineTuningKey.New(description), PerfectIt.DataTypes.Styles.StyleFineTuningValue.New(this.ccx.Checked.ToString()), PerfectIt.DataTypes.Styles.StyleInstructions.Empty);
				case "Ignore hyphenations if the second element is capitalized":
					return this.fineTuningService.Update(this.CurrentStyle, checkId, styleUniqueId, PerfectIt.DataTypes.Styles.StyleFineTuningKey.New(description), PerfectIt.DataTypes.Styles.StyleFineTuningValue.New(this.cdp.Checked.ToString()), PerfectIt.DataTypes.Styles.StyleInstructions.Empty);
				case "Fine tuning option 3":
					return this.fineTuningService.Update(this.CurrentStyle, checkId, styleUniqueId, PerfectIt.DataTypes.Styles.StyleFineTuningKey.New(description), PerfectIt.DataTypes.Styles.StyleFineTuningValue.New(this.cdr.Value.ToString()), PerfectIt.DataTypes.Styles.StyleInstructions.Empty);
				case "Require a reciprocal hyphen in suspensive hyphenations":
					return this.fineTuningService.Update(this.CurrentStyle, checkId, styleUniqueId, PerfectIt.DataTypes.Styles.StyleFineTuningKey.New(description), PerfectIt.DataTypes.Styles.StyleFineTuningValue.New(this.ccz.Value.ToString()), PerfectIt.DataTypes.Styles.StyleInstructions.Empty);
				case "Ignore hyphenations of digits with equal or fewer digits than":
					return this.fineTuningService.Update(this.CurrentStyle, checkId, styleUniqueId, PerfectIt.DataTypes.Styles.StyleFineTuningKey.New(description), PerfectIt.DataTypes.Styles.StyleFineTuningValue.New(this.cdj.Value.ToString()), PerfectIt.DataTypes.Styles.StyleInstructions.Empty);
			}
			// Any description not listed here comes back as a ParameterInvalid failure. The
			// failure converts to the Left side of the returned Either.
			return TorvoTor.DataTypes.Failure.New("Unable to find a fine tuning implementation for " + description, TorvoTor.DataTypes.FailureType.ParameterInvalid);
		}
		/// <summary>
		/// Runs action while the handler is detached, so cell writes made inside it do not fire
		/// that handler. The finally block re-attaches the handler even if action throws. As a
		/// result, the handler is attached after the call whether or not it was before.
		/// </summary>
		private void WithoutColumnChangedHandler(System.Data.DataTable table, System.Data.DataColumnChangeEventHandler handler, Action action)
		{
			try
			{
				table.ColumnChanged -= handler;
				action();
			}
			finally
			{
				table.ColumnChanged += handler;
			}
		}
		/// <summary>
		/// Returns the first ccd row whose rule-description value has the same prefix values as the
		/// text typed in bya. It returns null if none does.
		/// </summary>
		private System.Windows.Forms.DataGridViewRow FindPrefixRow()
		{
			System.Windows.Forms.DataGridViewRow dataGridViewRow = null;
			string text = this.bya.Text;
			foreach (System.Windows.Forms.DataGridViewRow row in this.ccd.Rows)
			{
				// The text is wrapped only when it has no "|". It is rebuilt from the input box
				// on every pass, so a single-value entry is wrapped exactly once. The wrapping is
				// still only tested inside the loop, so an empty grid returns null without
				// touching the text.
				if (text.IndexOf("|") == -1)
				{
					text = "[" + this.bya.Text.Trim() + "]";
				}
				if (PerfectIt.StyleSheetEditor.Helpers.PrefixHelper.IsPrefixValuesSame(DataGridViewExtensions.ToValue(DataGridViewExtensions.RuleDescription(row)), text))
				{
					dataGridViewRow = row;
					break;
				}
			}
			return dataGridViewRow;
		}
		private TorvoTor.Controls.CustomComboBoxItemInt GetSelectedComboBoxItem()
		{
			return this.bxv.SelectedItem as TorvoTor.Controls.CustomComboBoxItemInt;
		}
		/// <summary>
		/// Nothing happens when the returned style id equals CurrentStyle. Otherwise CurrentStyle
		/// is set first, so SetComponentData and the StyleNameChanged event both see the new id.
		/// </summary>
		private void UpdateCurrentStyle(PerfectIt.StyleSheetEditor.DataTypes.CustomStyleReturnState returnState)
		{
			PerfectIt.DataTypes.Styles.StyleId styleId = returnState.GetStyleId();
			if (this.CurrentStyle != styleId)
			{
				this.CurrentStyle = styleId;
				this.SetComponentData(returnState);
				this.RaiseStyleNameChanged();
			}
		}
		/// <summary>
		/// Switches to the returned style if it differs, repopulates the screens for that id, then
		/// saves the title and shows the balloon.
		/// </summary>
		private void RefreshAfterStyleChange(PerfectIt.StyleSheetEditor.DataTypes.CustomStyleReturnState returnState)
		{
			PerfectIt.DataTypes.Styles.StyleId styleId = returnState.GetStyleId();
			this.UpdateCurrentStyle(returnState);
			this.PopulateScreens(styleId, this.bym);
			this.SaveTitleAndShowBalloon(this);
		}
		/// <summary>
		/// beforeUpdate runs before UpdateCurrentStyle. Any CurrentStyle it reads is therefore
		/// still the id from before this change.
		/// </summary>
		private void CompleteStyleChange(PerfectIt.StyleSheetEditor.DataTypes.CustomStyleReturnState returnState, Action beforeUpdate)
		{
			if (beforeUpdate != null)
			{
				beforeUpdate();
			}
			this.UpdateCurrentStyle(returnState);
			this.SaveTitleAndShowBalloon(this);
		}
		/// <summary>
		/// The action under the wait cursor runs only when VerifyEntry accepts the sender.
		/// </summary>
		private void OnVerifiedEntry(object sender, System.EventArgs e)
		{
			if (this.VerifyEntry(sender))
			{
				this.CursorWait(delegate
				{
					this.cpi();
				});
			}
		}
		/// <summary>
		/// Applies update to the row selected in bxy and then reselects the row the update returns.
		/// Nothing happens when no row is selected.
		/// </summary>
		private void UpdateSelectedRow(Func<PerfectIt.DataTypes.Styles.StyleId, PerfectIt.DataTypes.Checks.CheckId, PerfectIt.DataTypes.Styles.StyleUniqueId, PerfectIt.DataTypes.Styles.StyleChoiceGroup, Either<TorvoTor.DataTypes.Failure, (PerfectIt.StyleSheetEditor.DataTypes.CustomStyleReturnState, PerfectIt.DataTypes.Styles.StyleUniqueId)>> update, System.Data.DataTable table, System.Data.DataColumnChangeEventHandler columnChangedHandler)
		{
			System.Windows.Forms.DataGridViewRow dataGridViewRow = this.bxy.SelectedRow();
			if (dataGridViewRow != null)
			{
				// A unique id that does not parse as a Guid becomes StyleUniqueId.Empty instead of
				// failing.
				PerfectIt.DataTypes.Styles.StyleUniqueId styleUniqueId = GuidHelper.Parse(dataGridViewRow.UniqueId().ToValue()).Match<PerfectIt.DataTypes.Styles.StyleUniqueId>(new Func<Guid, PerfectIt.DataTypes.Styles.StyleUniqueId>(PerfectIt.DataTypes.Styles.StyleUniqueId.New), PerfectIt.DataTypes.Styles.StyleUniqueId.Empty);
				PerfectIt.DataTypes.Checks.CheckId checkId = (PerfectIt.DataTypes.Checks.CheckId)dataGridViewRow.CheckId().ToValue();
				PerfectIt.DataTypes.Styles.StyleChoiceGroup choiceGroup = StyleSheetEditorDataTableHelper.GetChoiceGroupOrEmptyFromRow(dataGridViewRow);
				// Both input boxes are cleared before the update runs, whether or not it succeeds.
				this.bya.Text = string.Empty;
				this.byb.Text = string.Empty;
				// On success, everything runs with columnChangedHandler detached from table. The
				// cell in the returned row is selected, the screens are repopulated, and the style
				// is switched. The row is searched in byi, which need not be the table whose
				// handler is detached.
				update(this.CurrentStyle, checkId, styleUniqueId, choiceGroup).Match(delegate((PerfectIt.StyleSheetEditor.DataTypes.CustomStyleReturnState returnState, PerfectIt.DataTypes.Styles.StyleUniqueId styleValUniqueId) returnResult)
				{
					this.WithoutColumnChangedHandler(table, columnChangedHandler, delegate
					{
						PerfectIt.StyleSheetEditor.Helpers.DataTableExtensions.FindRowByUniqueId(this.byi, checkId, returnResult.styleValUniqueId).IfSome(delegate(System.Data.DataRow tableUpdated)
						{
							this.bxy.SelectCellInRow(nbiAutocorrect, tableUpdated);
						});
						this.CompleteStyleChange(returnResult.returnState, delegate
						{
							this.CursorWait(delegate
							{
								this.PopulateScreens(this.CurrentStyle, this.bym);
							});
						});
					});
				}, delegate(TorvoTor.DataTypes.Failure f)
				{
					PerfectIt.Core.Helpers.ErrorService.Show(f);
				}, null);
			}
		}
		/// <summary>
		/// The event carries CurrentStyle, so callers must set it before raising the event.
		/// </summary>
		private void RaiseStyleNameChanged()
		{
			if (this.StyleNameChanged != null)
			{
				this.StyleNameChanged(this, new StyleNameChangedEventArgs
				{
					NewStyleId = this.CurrentStyle
				});
			}
		}
		/// <summary>
		/// Stops quietly unless the dialog returns Yes or OK.
		/// </summary>
		private void LoadBrandingImage()
		{
			if (!this.openFileDialog.ShowDialog().IsYesOrOK())
			{
				return;
			}
			// The bitmap read from the file is disposed when the block ends. It is still alive
			// during Resize, which scales it to the picLogo size.
			using (System.Drawing.Bitmap dataToResize = new System.Drawing.Bitmap(this.openFileDialog.FileName))
			{
				this.cfv(PerfectIt.Core.Helpers.GraphicHelpers.Resize(dataToResize, this.picLogo.Size));
			}
		}
		/// <summary>
		/// Renames only in Edit mode, and does nothing when the text box holds the current style
		/// id.
		/// </summary>
		private void RenameStyle()
		{
			if (this.StyleSheetEditMode != PerfectIt.StyleSheetEditor.DataTypes.Legacy.EditorMode.Edit)
			{
				return;
			}
			PerfectIt.DataTypes.Styles.StyleId styleId = PerfectIt.DataTypes.Styles.StyleId.New(this.txtStyleName.Text);
			if (this.CurrentStyle == styleId)
			{
				return;
			}
			this.CursorWait(delegate
			{
				// The two null arguments are passed through to the service as they are. On
				// success, the details are shown and the style sheet is reloaded. On failure, the
				// save failure is shown.
				this.styleDetailsService.Update(this.CurrentStyle, styleId, null, null).Match(delegate((PerfectIt.StyleSheetEditor.DataTypes.CustomStyleReturnState returnState, PerfectIt.StyleSheetEditor.ViewModels.StyleDetailsViewModel styleStyleDetails) result)
				{
					this.ShowStyleDetails(result, delegate
					{
						this.ReloadStyleSheet();
					});
				}, new Action<TorvoTor.DataTypes.Failure>(this.ShowSaveFailure), null);
			});
		}
		/// <summary>
		/// Runs the refresh under the wait cursor.
		/// </summary>
		private void RefreshFineTunings()
		{
			this.CursorWait(delegate
			{
				this.cpm();
			});
		}
		private void ReloadWithWaitCursor()
		{
			this.CursorWait(delegate
			{
				this.cpq();
			});
		}
	}
}
