/*
 * Tests the start page's big button against two style definitions: one carrying the partner-style
 * global setting, and the empty style. The page takes a start callback that returns a Task and an
 * activation callback. Counters captured in those closures show which callback each click reached.
 * RefreshStartScreenImages runs before each click, so the button's text and action follow the
 * style just given.
 */
using System.Linq;
using System.Threading.Tasks;
using PerfectIt.Shared.Licensing;
using PerfectIt.Word.TaskPaneUI.Pages;
using TorvoTor.Logging.NLog;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.UI.Winforms.Components;
using Xunit;
using static LanguageExt.Prelude;

namespace PerfectIt.Tests.WordTaskPane
{
    // The Word pane's start page: a style the licence does not unlock turns Start into Activate,
    // and the big button then activates instead of checking.
    public class StartPageTests
    {
        [Fact]
        public void AStyleTheLicenceDoesNotUnlockActivatesInsteadOfStarting()
        {
            // The key is looked up from the partner-style entry, so the locked style carries
            // exactly that one global setting.
            var key = CheckOptionTypes.GlobalSettingsStyleOptions[GlobalSettingsKeys.PartnerStyle.Value].Key;
            var locked = StyleDefinition.Empty.With(GlobalSettings: List(StyleGlobalSetting.Empty.With(Key: key, Value: new StyleGlobalSettingValue("CMOS"), UniqueId: StyleUniqueId.New())));
            int starts = 0, activations = 0;
            using (var page = new StartPage(new MemoryLoggerService(), () => { starts++; return Task.CompletedTask; }, () => activations++))
            {
                var button = (RoundedButton)page.Controls.Find("BigStartButton", true).Single();

                page.RefreshStartScreenImages(new LicenseDataModel(), locked);
                button.PerformClick();
                Assert.Equal(("Activate", 0, 1), (button.Text, starts, activations));

                // The counters are cumulative, so after this click the expected counts are one
                // start and still one activation.
                page.RefreshStartScreenImages(new LicenseDataModel(), StyleDefinition.Empty);
                button.PerformClick();
                Assert.Equal(("Start", 1, 1), (button.Text, starts, activations));
            }
        }
    }
}
