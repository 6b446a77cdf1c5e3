/*
 * Keeps a list of routable view models, an index-tagged checkable copy of it, the router's current
 * page and SelectedIndex in step, so that checking an item, changing SelectedIndex or running Next
 * or Back all lead to NavigateToViewModel. That command writes the page's index back to
 * SelectedIndex and then calls Router.Navigate on the main thread. Router changes in turn mark the
 * matching item checked. Next and Back work out the target index, schedule the SelectedIndex
 * change and return the index so previousIndex and the last-index confirmation can follow.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Ardalis.GuardClauses;
using DynamicData;
using PerfectIt.PowerPoint.Configuration;
using PerfectIt.PowerPoint.Models;
using PerfectIt.PowerPoint.Enums;
using PerfectIt.PowerPoint.Extensions;
using PerfectIt.Shared.Events;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Splat;

namespace PerfectIt.PowerPoint.ViewModels.Helpers;

/// <summary>
/// This class handles the logic for navigating views controlled by radio buttons,
/// although it doesn't directly control the radio buttons. It is similar to <see cref="LinkedNavigation"/>.
///
/// There is also a complex interplay here between navigating and keeping the radio button selection and navigation
/// in sync.
/// </summary>
public class RadioNavigation : ReactiveObject, IDisposable
{
    private readonly CompositeDisposable _compositeDisposable;

    /// <summary>
    /// Each entry pairs a view model with its position in viewModelsList when it was added; it is
    /// bound on the main thread by the list pipeline in the constructor.
    /// </summary>
    private readonly ReadOnlyObservableCollection<IndexedCheckValue<IRoutableViewModel>> indexedViewModels;

    private readonly SourceList<IRoutableViewModel> viewModelsList;
    private bool disposedValue;
    /// <summary>
    /// Holds the last index returned by Next or Back, and is reset to 0 when
    /// ConfirmedLastIndexCommand runs.
    /// </summary>
    private int previousIndex;
    /// <summary>
    /// Set by the first Next that lands on MaxIssuesIndex, so that a second Next there confirms.
    /// </summary>
    private bool atMaxIndex;
    [Reactive] public int SelectedIndex { get; set; }
    [Reactive] public bool BackEnabled { get; set; }

    public ReactiveCommand<Unit, Unit> ConfirmedLastIndexCommand { get; }
    public ReactiveCommand<Unit, int> NextCommand { get; }
    public ReactiveCommand<Unit, Unit> GoBackCommand { get; }
    public ReactiveCommand<Unit, int> BackCommand { get; }
    public IScreen HostScreen { get; }

    /// <summary>
    /// This is updated whenever the view models are set, and
    /// these can be checked to see if a radio button is checked, as navigating via LinkedNavigation
    /// will mean that the radio button won't already be checked.
    /// </summary>
    public ReadOnlyObservableCollection<IndexedCheckValue<IRoutableViewModel>> IndexedViewModels => indexedViewModels;

    public ReactiveCommand<IRoutableViewModel, Unit> NavigateToViewModel { get; }
    public IMessageBus MessageBus { get; }
    public AppModel AppModel { get; }

    public int MaxIssuesIndex { get; internal set; }

    public RadioNavigation(
        IScreen hostScreen,
        AppModel appModel,
        IEnumerable<IRoutableViewModel> viewModels,
        IMessageBus? messageBus = null)
    {
        atMaxIndex = false;

        Guard.Against.Null(hostScreen, nameof(hostScreen));
        HostScreen = hostScreen;

        _compositeDisposable = new CompositeDisposable();

        viewModelsList = new SourceList<IRoutableViewModel>();
        viewModelsList.AddRange(viewModels);

        MessageBus = Locator.Current.EnsureGetService(messageBus);
        AppModel = Locator.Current.EnsureGetService(appModel);

        ConfirmedLastIndexCommand = ReactiveCommand.Create(() => { });
        ConfirmedLastIndexCommand.Subscribe(_ => previousIndex = 0);

        GoBackCommand = ReactiveCommand.Create(() => { });

        NavigateToViewModel = ReactiveCommand.Create<IRoutableViewModel>(vm =>
        {
            RxApp.MainThreadScheduler.Schedule(() =>
            {
                // Falls back to the current SelectedIndex when the view model is not in the
                // indexed list.
                SelectedIndex = IndexedViewModels.FirstOrDefault(f => f.Value == vm)?.Index ?? SelectedIndex;
                HostScreen.Router.Navigate.Execute(vm).Subscribe();
            });
        });

        NextCommand = ReactiveCommand.Create(IncrementSelectedIndex);
        // Do runs ConfirmIfLastIndex before SetPreviousIndex for each index Next produces.
        NextCommand.Do(ConfirmIfLastIndex).Subscribe(SetPreviousIndex);

        BackCommand = ReactiveCommand.Create(DecrementSelectedIndexOrGoBack);
        BackCommand.Subscribe(SetPreviousIndex);

        // Marks the indexed item for whatever page the router shows as checked, so the radio state
        // follows navigation that started elsewhere.
        hostScreen.Router.CurrentViewModel.WhereNotNull()
                  .Select(vm => IndexedViewModels.FirstOrDefault(f => f.Value == vm))
                  .WhereNotNull()
                  .Subscribe(iValue =>
                  {
                      RxApp.MainThreadScheduler.Schedule(() => iValue.IsChecked = true);
                  }).DisposeWith(_compositeDisposable);

        // The index comes from IndexOf, so a repeated view model shares its first index. Only a
        // set with exactly one checked item navigates; none or several checked, as while
        // switching, is ignored.
        viewModelsList.Connect()
                      .Transform(vm => new IndexedCheckValue<IRoutableViewModel>(viewModelsList.Items.IndexOf(vm), vm))
                      .ObserveOn(RxApp.MainThreadScheduler)
                      .Bind(out indexedViewModels)
                      .OnItemAdded(SetCheckedAndNavigateIfZeroIndexAdded)
                      .AutoRefresh(x => x.IsChecked, scheduler: RxApp.TaskpoolScheduler)
                      .Filter(f => f.IsChecked)
                      .ToCollection()
                      .Where(col => col.Count == 1)
                      .Select(col => col.First().Value!)
                      .InvokeCommand(this, x => x.NavigateToViewModel)
                      .DisposeWith(_compositeDisposable);

        // An index outside the list gives null from ElementAtOrDefault and is dropped.
        this.ObservableForProperty(x => x.SelectedIndex)
            .Select(change => viewModelsList.Items.ElementAtOrDefault(change.Value))
            .WhereNotNull()
            .InvokeCommand(this, x => x.NavigateToViewModel)
            .DisposeWith(_compositeDisposable);

        // Only shortcut events tagged with this app instance's guid arrive here.
        MessageBus.Listen<KeyboardShortcutEventArgs>(AppModel.AppInstanceGuid)
                  .Subscribe(ShortcutPressed);
    }

    private void ShortcutPressed(KeyboardShortcutEventArgs ks)
    {
        if (ks.Shortcut == ShortcutType.TogglePreferred)
        {
            var currentItem = IndexedViewModels.ElementAtOrDefault(SelectedIndex);

            // Swaps the two selections: Top true and Bottom false becomes Bottom true and Top
            // false. If both are false, Top ends true.
            if (currentItem?.Value is CheckResults.ConsistencyResultViewModel cc)
            {
                cc.BottomSelected = cc.TopSelected;
                cc.TopSelected = cc.BottomSelected == false;
            }
        }
    }

    /// <inheritdoc />
    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }

    /// <inheritdoc />
    protected virtual void Dispose(bool disposing)
    {
        // Repeated calls do nothing after the first.
        if (!disposedValue)
        {
            if (disposing)
            {
                _compositeDisposable.Dispose();
            }

            disposedValue = true;
        }
    }

    /// <summary>
    /// Add or replace the current view models with a new collection.
    /// </summary>
    /// <param name="viewModels">The view models to add to this <see cref="RadioNavigation"/></param>
    public void SetViewModels(IEnumerable<IRoutableViewModel> viewModels)
    {
        // The list is replaced in a single Edit, so subscribers see one change set, and the
        // re-added index-0 item navigates to the first page.
        RxApp.MainThreadScheduler.Schedule(() => SelectedIndex = 0);
        viewModelsList.Edit(updater =>
        {
            updater.Clear();
            updater.AddRange(viewModels);
        });
    }

    private void ConfirmIfLastIndex(int newIndex)
    {
        // With MaxIssuesIndex 3, the first Next landing on 3 only sets the flag, and the next Next
        // returning 3 confirms and clears it. With MaxIssuesIndex 0, the first arrival confirms at
        // once.
        if (newIndex == MaxIssuesIndex && atMaxIndex == false)
        {
            atMaxIndex = true;

            if (MaxIssuesIndex == 0)
            {
                ConfirmedLastIndexCommand.Execute().Subscribe();
            }
        }
        else if (newIndex == MaxIssuesIndex && atMaxIndex)
        {
            ConfirmedLastIndexCommand.Execute().Subscribe();
            atMaxIndex = false;
        }
    }

    private int DecrementSelectedIndexOrGoBack()
    {
        // BackEnabled reflects the index after this step: stepping back from 1 reaches 0, where
        // there is nothing earlier.
        if (SelectedIndex == 1)
        {
            BackEnabled = false;
        }
        else
        {
            BackEnabled = true;
        }

        // At index 0, GoBackCommand runs and the index is returned unchanged.
        if (SelectedIndex == 0)
        {
            GoBackCommand.Execute().Subscribe();
            return SelectedIndex;
        }

        var indexToSet = SelectedIndex > 0 ? SelectedIndex - 1 : 0;

        RxApp.MainThreadScheduler.Schedule(() => SelectedIndex = indexToSet);

        return indexToSet;
    }

    private int IncrementSelectedIndex()
    {
        BackEnabled = true;
        // At the last index Next stays put: with five items, index 4 returns 4.
        var indexToSet = IsLastIndex(SelectedIndex) ? SelectedIndex : SelectedIndex + 1;

        RxApp.MainThreadScheduler.Schedule(() => SelectedIndex = indexToSet);

        return indexToSet;
    }

    private bool IsLastIndex(int index)
    {
        return index == viewModelsList.Count - 1;
    }

    private void SetCheckedAndNavigateIfZeroIndexAdded(IndexedCheckValue<IRoutableViewModel> indexedCheckValue)
    {
        // An added item with index 0 comes from the constructor or SetViewModels filling the list,
        // so the last-index and back state are reset and the first page is shown.
        if (indexedCheckValue.Index == 0)
        {
            atMaxIndex = false;
            BackEnabled = false;
            NavigateToViewModel.Execute(indexedCheckValue.Value).Subscribe();
        }
    }

    private void SetPreviousIndex(int newIndex)
    {
        previousIndex = newIndex;
    }
}
