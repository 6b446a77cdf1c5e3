/*
 * Drives the PowerPoint result view models against a real hyphenation issue. The constructor runs
 * the add-in's bootstrap by reflection, registering services in Splat's global locator with this
 * test's MessageBus. Issue opens a small text file as a presentation and runs the hyphenation
 * check through gather, check runner and range mapper, expecting exactly one issue. Tests wrap
 * that issue in ConsistencyResultViewModel pages under RadioNavigation, then poll with WaitUntil
 * because routing and list updates arrive asynchronously.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using LanguageExt;
using PerfectIt.PowerPoint.Configuration;
using PerfectIt.PowerPoint.Enums;
using PerfectIt.PowerPoint.Extensions;
using PerfectIt.PowerPoint.Models;
using PerfectIt.PowerPoint.Ranges;
using PerfectIt.PowerPoint.Services;
using PerfectIt.PowerPoint.ViewModels.CheckResults;
using PerfectIt.PowerPoint.ViewModels.Helpers;
using PerfectIt.Shared.Events;
using ReactiveUI;
using Splat;
using TorvoTor.Logging.NLog;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.Spelling;
using Xunit;
using Presentation = TorvoTor.PerfectIt.Interop.PowerPoint.Presentation;

namespace PerfectIt.Tests.PowerPoint
{
    // The result pages' view models follow their [Reactive] properties (woven by stubs/ReactiveUI.Fody).
    public class PowerPointViewModelTests
    {
        /// <summary>
        /// Minimal IScreen whose router the navigation drives and the tests inspect.
        /// </summary>
        private class Screen : IScreen
        {
            public RoutingState Router { get; } = new RoutingState();
        }

        /// <summary>
        /// Accepts every word, so spelling never adds issues of its own.
        /// </summary>
        private class Speller : ISpellingService
        {
            public bool TestWord(string word) => true;
        }

        /// <summary>
        /// Shared with the bootstrap and the navigation so shortcut messages sent here reach the
        /// view models.
        /// </summary>
        private readonly MessageBus bus = new MessageBus();
        private readonly Screen screen = new Screen();
        /// <summary>
        /// Holds the presentation under test and the AppInstanceGuid that messages are addressed
        /// with.
        /// </summary>
        private readonly AppModel appModel = new AppModel();

        public PowerPointViewModelTests()
        {
            // Bootstrap is looked up by name in the add-in assembly and its static method invoked.
            // The arguments are the mutable locator, the bus, null and false.
            typeof(AddinModule).Assembly.GetType("PerfectIt.Bootstrap").GetMethod("InitializePerfectItServices")
                .Invoke(null, new object[] { Locator.CurrentMutable, bus, null, false });
        }

        // The hyphenation check's issue on slides: "e-mail" once (main), "email" twice (reverse).
        private IssueModel Issue()
        {
            // A new temp file per call. The text holds one hyphenated e-mail and two closed email
            // forms.
            var path = Path.GetTempFileName();
            File.WriteAllText(path, "We send e-mail daily.\n\nAn email came.\n\nOur email works.");
            // The host application opens the text file, which is then wrapped in the interop
            // Presentation.
            var presentation = new Presentation(new PowerPointHost.Application().Presentations.Open(path));
            appModel.PresentationTesting = presentation;
            var features = PowerPointFeaturesService.New(PowerPointFeatures.CoreFeatures.Features);
            // RunImpl gets the gather, a check runner using an in-memory logger and the accepting
            // speller, and a mapper from issue ranges to slide locations built from an empty cache
            // seed. A Left failure becomes an exception, and Single fails unless exactly one issue
            // returns.
            return GatherCheckRunnerPowerPointService.RunImpl(PowerPointGather.RunGather,
                    (s, c, d, a) => PowerPointCheckRunner.RunCheckImpl(new MemoryLoggerService(), new Speller(), features, s, c, d, a),
                    (i, d) => RangesMapperBuilder.Build(presentation, presentation.BuildCache(Seq<TorvoTor.PerfectIt.Interop.PowerPoint.TextRange>.Empty)).MapRangesToLocations(i, d),
                    StyleDefinition.Empty, CheckTypes.HyphenationWords, presentation, appModel)
                .IfLeft(f => throw new Exception(f.Message)).Single();
        }

        /// <summary>
        /// Polls every 20 ms for up to 5 seconds and returns quietly on timeout, so the assertion
        /// that follows reports the failure.
        /// </summary>
        private static void WaitUntil(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 5000) Thread.Sleep(20);
        }

        // Next moves the selection to the following issue's page, and the router shows it.
        [Fact]
        public void Next_MovesToTheNextIssue()
        {
            var issue = Issue();
            // Both pages share one issue, so only their identity tells them apart during
            // navigation.
            var first = new ConsistencyResultViewModel(screen, appModel, issue);
            var second = new ConsistencyResultViewModel(screen, appModel, issue);
            var navigation = new RadioNavigation(screen, appModel, new IRoutableViewModel[] { first, second }, bus);
            // Building RadioNavigation routes to the first page by itself.
            WaitUntil(() => screen.Router.GetCurrentViewModel() == first);

            // Execute returns a cold observable, so Subscribe is what runs the command.
            navigation.NextCommand.Execute().Subscribe();
            WaitUntil(() => screen.Router.GetCurrentViewModel() == second);

            Assert.Equal(1, navigation.SelectedIndex);
            Assert.Same(second, screen.Router.GetCurrentViewModel());
        }

        // A consistency result lists the preferred form's locations; the prefer toggle shows the other form's.
        [Fact]
        public void ConsistencyResult_ListsLocations_AndThePreferToggleSwitchesThem()
        {
            var issue = Issue();
            var result = new ConsistencyResultViewModel(screen, appModel, issue);
            new RadioNavigation(screen, appModel, new IRoutableViewModel[] { result }, bus);
            // Activation starts loading the page's locations.
            result.Activator.Activate();
            WaitUntil(() => result.Locations?.Count == 1);
            Assert.Equal(issue.MainLocations, result.Locations.Select(l => l.Location));

            // TogglePreferred, addressed to this app instance, switches the list from the one main
            // location to the two reverse ones.
            bus.SendMessage(KeyboardShortcutEventArgs.New(ShortcutType.TogglePreferred), appModel.AppInstanceGuid);
            WaitUntil(() => result.Locations.Count == 2);

            Assert.True(result.BottomSelected);
            Assert.False(result.TopSelected);
            Assert.Equal(issue.ReverseLocations, result.Locations.Select(l => l.Location));
        }

        // Fix All is disabled while nothing is selected and enabled once the list selects its first item.
        [Fact]
        public void FixAll_IsEnabledOnceAnItemIsSelected()
        {
            var result = new ConsistencyResultViewModel(screen, appModel, Issue());
            var canFixAll = false;
            // Records each CanExecute value. It is false before activation.
            result.FixAllCommand.CanExecute.Subscribe(can => canFixAll = can);
            Assert.False(canFixAll);

            result.Activator.Activate();
            WaitUntil(() => canFixAll);

            // Activation selects the first location, and that selection enables Fix All.
            Assert.Same(result.Locations.First(), result.SelectedListViewItem);
            Assert.True(canFixAll);
        }
    }
}
