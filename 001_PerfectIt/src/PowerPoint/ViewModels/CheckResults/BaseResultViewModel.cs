/*
 * Abstract view model behind the results pane for one issue. It keeps the issue's locations in a
 * source list and, while activated, turns them into list-box item view models. It also keeps the
 * selection, option button texts, style tip and fix-all label in step with the selected item.
 * Callers load locations through SetLocations, which also records each range's text;
 * UpdateViewForChangedLocations later compares current range text against those records by index.
 * Fix all and undo all run each item's own fix-or-undo command, and keyboard shortcuts heard on
 * the message bus for this app instance are routed to these commands or to moving the selection.
 */
using Ardalis.GuardClauses;
using DynamicData;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Helpers;
using PerfectIt.PowerPoint.Configuration;
using PerfectIt.PowerPoint.Enums;
using PerfectIt.PowerPoint.Extensions;
using PerfectIt.PowerPoint.Helpers.UI;
using PerfectIt.PowerPoint.Models;
using PerfectIt.PowerPoint.Services;
using PerfectIt.PowerPoint.ViewModels.Helpers;
using PerfectIt.PowerPoint.ViewModels.UserControls;
using PerfectIt.Properties;
using PerfectIt.Services.Helpers;
using PerfectIt.Shared.Events;
using PerfectIt.Shared.ExceptionHandling;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Splat;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using PerfectIt.Services.DataTypes;
using System.Collections.Generic;

namespace PerfectIt.PowerPoint.ViewModels.CheckResults
{
    /// <summary>
    /// Most subscriptions are created inside WhenActivated and disposed with it, so the view-driven
    /// behaviour below runs only while the view model is active.
    /// </summary>
    public abstract class BaseResultViewModel : ReactiveObject, IActivatableViewModel
    {
        /// <summary>
        /// Mutable source of locations; Locations is the bound projection of it, and its backing
        /// field stays null until the first activation runs Bind.
        /// </summary>
        private readonly SourceList<LocationModel> locationsList = new SourceList<LocationModel>();
        private readonly IObservable<bool> canExecuteFixAll;
        private ReadOnlyObservableCollection<LocationListBoxItemViewModel> locations;
        /// <summary>
        /// Range text captured at load time, in the same order as locationsList;
        /// CheckForChangedLocations reads it by position in Locations, so both must keep the same
        /// order and count.
        /// </summary>
        private LanguageExt.Lst<string> originalRangesList = LanguageExt.Lst<string>.Empty;

        public IMessageBus MessageBus { get; }
        public AppModel AppModel { get; }
        public ReadOnlyObservableCollection<LocationListBoxItemViewModel> Locations => locations;
        
        /// <summary>
        /// Changes here drive canExecuteFixAll, the option and tip texts, text-range selection and
        /// the fix-all label.
        /// </summary>
        [Reactive] public LocationListBoxItemViewModel SelectedListViewItem { get; set; }

        public ViewModelActivator Activator { get; }
        public ReactiveCommand<Unit, Task> FixAllCommand { get; }
        public ReactiveCommand<Unit, Unit> GetFixAllTextCommand { get; }
        public ReactiveCommand<Unit, Unit> SeeMoreCommand { get; }
        public ReactiveCommand<Unit, Unit> UpdateViewForChangesCommand { get; }
        public ReactiveCommand<Unit, Unit> HideDetailedExplanationCommand { get; }
        public ReactiveCommand<LocationModel, Unit> SelectTextRangeCommand { get; }

        public IssueModel Issue { get; }

        public string CheckName { get; }
        public string CheckDecription { get; }
        
        public string Title { get; }

        [ObservableAsProperty] public string TopOptionButtonText { get; }

        [ObservableAsProperty] public string BottomOptionButtonText { get; }

        [ObservableAsProperty] public string StyleTipText { get; }

        [ObservableAsProperty] public string StyleTipOrInstructionText { get; }

        [Reactive] public string FixAllText { get; set; }

        [ObservableAsProperty] public DetailedExplanationViewModel DetailedExplanationViewModel { get; }

        [Reactive] public bool ShowDetailedExplanation { get; set; }
        
        [Reactive] public string FixAllButtonToolTip { get; internal set; }

        protected BaseResultViewModel(AppModel appModel, IssueModel issue, IMessageBus messageBus = null)
        {
            Guard.Against.Null(issue, nameof(issue));
            Guard.Against.Null(appModel, nameof(appModel));

            MessageBus = Locator.Current.EnsureGetService(messageBus);
            AppModel = appModel;
            Issue = issue;
            CheckName = WorkingAreaHelpers.GetCheckNameOrOverride(Issue);
            CheckDecription = WorkingAreaHelpers.GetDescription(Issue, Issue.MainLocations);
            Title = WorkingAreaHelpers.GetTitle(Issue);
            FixAllText = LocationService.GetFixAllText(Issue);
            FixAllButtonToolTip = String.Empty;
            Activator = new ViewModelActivator();
            
            // Fix all is enabled only when an item with a location is selected, its page type
            // allows fix all and its range is not a hyperlink; UpdateToolTipText turns a false
            // value into an explanation.
            canExecuteFixAll = this
                .WhenAnyValue(x => x.SelectedListViewItem)
                .Select(selectedLocation => selectedLocation != null && selectedLocation.Location != null 
                                                                     && LocationService.IsFixAllPageType(selectedLocation.Location, selectedLocation.PageType) 
                                                                     && IssueLocationsResultsHelper.IsNotAHyperlinkRange(selectedLocation.Location));

            FixAllCommand = ReactiveCommand.Create(() => FixAllImpl(), canExecuteFixAll);
            GetFixAllTextCommand = ReactiveCommand.Create(() => OnFixAllTextChanged());
            SeeMoreCommand = ReactiveCommand.Create(() => SeeMore());
            UpdateViewForChangesCommand = ReactiveCommand.Create(() => UpdateViewForChangedLocations());
            HideDetailedExplanationCommand = ReactiveCommand.Create(() => HideDetailedExplanation());
            SelectTextRangeCommand = ReactiveCommand.Create<LocationModel>(l => SelectLocation(l));

            // Starts at -1 so the first distinct selected location raises it to 0, which
            // SelectFirstFixableLocation treats as the initial page load; every later selection
            // gives a positive count.
            int locationChangedCount = -1;

            this.WhenActivated(d =>
            {
                // Each location becomes a LocationListBoxItemViewModel, is marshalled to the UI
                // thread and bound into Locations; the first item added becomes the selection if
                // nothing is selected yet.
                locationsList
                    .Connect()
                    .Transform(location => new LocationListBoxItemViewModel(location, Issue.CheckType, Issue.GetPage(), AppModel))
                    .ObserveOn(RxApp.MainThreadScheduler)
                    .Bind(out locations)
                    .OnItemAdded(item =>
                        {
                            if (SelectedListViewItem == null)
                            {
                                SelectedListViewItem = item;
                            };
                        })
                    .Subscribe()
                    .DisposeWith(d);

                // Rebuilt whenever the issue's detailed explanation changes to a non-null value.
                this.WhenAnyValue(x => x.Issue.DetailedExplanation)
                    .WhereNotNull()
                    .Select(expl => new DetailedExplanationViewModel(expl))
                    .ToPropertyEx(this, x => x.DetailedExplanationViewModel)
                    .DisposeWith(d);

                // Shared stream of the selected location with nulls and repeats dropped; the text
                // properties below recompute from it, so the style tip, which ignores the
                // location, also refreshes only on a selection change.
                var selectedLocation = this.WhenAnyValue(x => x.SelectedListViewItem.Location)
                    .WhereNotNull()
                    .DistinctUntilChanged();

                selectedLocation
                    .Select(location => WorkingAreaHelpers.GetTopOptionButtonText(Issue, location))
                    .ObserveOn(RxApp.MainThreadScheduler)
                    .ToPropertyEx(this, x => x.TopOptionButtonText)
                    .DisposeWith(d);

                selectedLocation
                    .Select(location => WorkingAreaHelpers.GetBottomOptionButtonText(Issue, location))
                    .ObserveOn(RxApp.MainThreadScheduler)
                    .ToPropertyEx(this, x => x.BottomOptionButtonText)
                    .DisposeWith(d);

                selectedLocation
                    .Select(location => WorkingAreaHelpers.GetStyleTip(Issue))
                    .ObserveOn(RxApp.MainThreadScheduler)
                    .ToPropertyEx(this, x => x.StyleTipText)
                    .DisposeWith(d);

                selectedLocation
                    .Select(location => WorkingAreaHelpers.GetStyleTipOrInstruction(Issue, location))
                    .ObserveOn(RxApp.MainThreadScheduler)
                    .ToPropertyEx(this, x => x.StyleTipOrInstructionText)
                    .DisposeWith(d);
                
                // Subscribed before the check below so the counter is already updated when
                // SelectFirstFixableLocation reads it.
                selectedLocation
                    .Subscribe(x => locationChangedCount++)
                    .DisposeWith(d);
                
                selectedLocation
                    .Subscribe(x => SelectFirstFixableLocation(locationChangedCount == 0))
                    .DisposeWith(d);

                // Every change of the selected location is passed to SelectTextRangeCommand.
                this.WhenAnyValue(x => x.SelectedListViewItem.Location)
                    .InvokeCommand(SelectTextRangeCommand)
                    .DisposeWith(d);

                // Exceptions thrown by that command are logged and forwarded on the bus as an
                // unhandled-exception message that lets the user continue.
                SelectTextRangeCommand
                    .ThrownExceptions
                    .Log(this)
                    .Subscribe(HandleError)
                    .DisposeWith(d);

                // Fixing or undoing the selected item changes its FixStatus, which recomputes the
                // fix-all label from the issue.
                this.WhenAnyValue(x => x.SelectedListViewItem.Location.FixStatus)
                    .Subscribe(x => OnFixAllTextChanged())
                    .DisposeWith(d);

                canExecuteFixAll.Subscribe(UpdateToolTipText);

                // Only shortcuts published under this app instance's GUID contract are handled.
                MessageBus
                    .Listen<KeyboardShortcutEventArgs>(AppModel.AppInstanceGuid)
                    .Subscribe(args => ShortcutPressed(args.Shortcut))
                    .DisposeWith(d);
            });



        }

        /// <summary>
        /// FixAll goes through the command so its can-execute gate still applies. Fix and Undo run
        /// the selected item's toggle command only when its button shows the matching action, so a
        /// Fix shortcut never undoes and an Undo shortcut never fixes.
        /// </summary>
        private void ShortcutPressed(ShortcutType shortcut)
        {
            switch (shortcut)
            {
                case ShortcutType.FixAll:
                    Observable.Return(Unit.Default).InvokeCommand(FixAllCommand);
                    break;
                case ShortcutType.Fix:
                    if (SelectedListViewItem != null && SelectedListViewItem.FixButtonText == StringResource.fix)
                    {
                        SelectedListViewItem?.FixOrUndoCommand.Execute().Subscribe();
                    }
                    break;
                case ShortcutType.Undo:
                    if (SelectedListViewItem != null && SelectedListViewItem.FixButtonText == StringResource.undo)
                    {
                        SelectedListViewItem?.FixOrUndoCommand.Execute().Subscribe();
                    }
                    break;
                case ShortcutType.SelectUp:
                    // The helpers work on a snapshot list of Locations and return the item to
                    // select.
                    SelectedListViewItem = ListBoxItemHelper.MoveUpList(Locations.ToList(), SelectedListViewItem);
                    break;
                case ShortcutType.SelectDown:
                    SelectedListViewItem = ListBoxItemHelper.MoveDownList(Locations.ToList(), SelectedListViewItem);
                    break;
            }
        }

        /// <summary>
        /// A Left (failure) result is only logged; nothing is thrown, so ThrownExceptions sees only
        /// exceptions raised by the call itself.
        /// </summary>
        private void SelectLocation(LocationModel location)
        {
            LocationService.SelectLocation(location)
                .IfLeft(f => LogHost.Log(this).Error(f.Message));
        }

        /// <summary>
        /// Example: when canExecute is false and the selected item's page type is Suggestion, the
        /// tip is cannot_fix_suggestion; with any other page type, or no selection, it is
        /// cannot_fix_hyperlinks; when canExecute is true it is empty.
        /// </summary>
        private void UpdateToolTipText(bool canExecute)
        {
            var cannotFixHyperLinks = StringResource.cannot_fix_hyperlinks;
            var cannotFixSuggestion = StringResource.cannot_fix_suggestion;
            var cannotFixText = SelectedListViewItem is not {PageType: CheckResultsPageType.Suggestion} ? cannotFixHyperLinks : cannotFixSuggestion;
            FixAllButtonToolTip = canExecute ? string.Empty : cannotFixText;
        }

        /// <summary>
        /// Statuses are first recomputed on the models from the stored range text, then copied onto
        /// each list item so the view reflects them.
        /// </summary>
        public void UpdateViewForChangedLocations()
        {
            CheckForChangedLocations();

            foreach (var loc in Locations.Where(loc => loc != null))
            {
                loc.FixStatus = loc.Location.FixStatus;
            }
        }

        /// <summary>
        /// Index i pairs Locations[i] with originalRangesList[i], which assumes Locations matches
        /// the order and count set by SetLocations. A location found Changed is recorded in both
        /// MainReportData and ReverseReportData.
        /// </summary>
        private void CheckForChangedLocations()
        {
            for (int i = 0; i < Locations.Count; i++)
            {
                var loc = Locations[i];
                string orginalRange = originalRangesList[i];
                loc.Location.FixStatus = LocationListboxHelpers.HasRangeTextChanged(loc.Location, orginalRange);

                if (loc.Location.FixStatus == FixStatusTypes.Changed)
                {
                    AppModel.MainReportData = ChangesReportService.ReportFixStatusForLocation(AppModel.MainReportData, loc.Location);
                    AppModel.ReverseReportData = ChangesReportService.ReportFixStatusForLocation(AppModel.ReverseReportData, loc.Location);
                }
            }
        }

        private void HandleError(Exception ex)
        {
            MessageBus.SendMessage(
                RxUnhandledExceptionEventArgs.New(this, ex, ExceptionFormResult.Continue),
                AppModel.AppInstanceGuid);
        }

        /// <summary>
        /// Clearing and reloading inside one Edit gives subscribers a single change set, and the
        /// range texts are captured in the same pass and order as the locations.
        /// </summary>
        public void SetLocations(IEnumerable<LocationModel> locations)
        {
            locationsList.Edit(updater =>
            {
                updater.Clear();
                originalRangesList = originalRangesList.Clear();
                updater.AddRange(locations);
                originalRangesList = originalRangesList.AddRange(locations.Map(x => x.Range.Text));
            });
        }

        private void HideDetailedExplanation()
        {
            ShowDetailedExplanation = false;
        }

        private void SeeMore()
        {
            ShowDetailedExplanation = true;
        }

        private void OnFixAllTextChanged()
        {
            FixAllText = LocationService.GetFixAllText(Issue);
        }

        private async Task FixAllImpl()
        {
            // The button text is the state: fix all runs FixAll and recomputes the label from the
            // issue, and undo all runs UndoAll and switches to fix all. Any other text does nothing.
            if (FixAllText == StringResource.fix_all)
            {
                await FixAll();
                OnFixAllTextChanged();
            }
            else if (FixAllText == StringResource.undo_all)
            {
                await UndoAll();
                FixAllText = StringResource.fix_all;
            }
        }

        /// <summary>
        /// Starts the fix command of each unfixed item that shows a fix button. The commands are
        /// subscribed inside Do and not awaited, so the await covers walking the items, not the
        /// fixes themselves. DefaultIfEmpty keeps the await from throwing when no item qualifies,
        /// because awaiting an empty observable raises InvalidOperationException. The label is then
        /// refreshed through GetFixAllTextCommand.
        /// </summary>
        private async Task FixAll()
        {
            await Locations
                .Where(x => x.Location.FixStatus == FixStatusTypes.None && LocationService.ShowFixButton(x.Location))
                .ToObservable()
                .Do(x => x.FixOrUndoCommand.Execute().Subscribe())
                .DefaultIfEmpty();

            await GetFixAllTextCommand.Execute();
        }

        /// <summary>
        /// Mirror of FixAll for items currently Fixed, using the same fire-and-forget commands and
        /// the same empty-sequence guard.
        /// </summary>
        private async Task UndoAll()
        {
            await Locations
                .Where(x => x.Location.FixStatus == FixStatusTypes.Fixed && LocationService.ShowFixButton(x.Location))
                .ToObservable()
                .Do(x => x.FixOrUndoCommand.Execute().Subscribe())
                .DefaultIfEmpty();

            await GetFixAllTextCommand.Execute();
        }

        /// <summary>
        /// Only on the initial load, an auto-selected item without a fix button moves the selection
        /// one item down. Example: if the first item is unfixable and the second is fixable, the
        /// second is selected. The move raises the counter to 1, so if the second item were also
        /// unfixable no further move happens.
        /// </summary>
        private void SelectFirstFixableLocation(bool initialPageLoad)
        {
            if (initialPageLoad && SelectedListViewItem is { } existingLocation && !LocationService.ShowFixButton(existingLocation.Location))
            {
                SelectedListViewItem = ListBoxItemHelper.MoveDownList(Locations.ToList(), SelectedListViewItem);
                return;
            }
        }
    }
}
