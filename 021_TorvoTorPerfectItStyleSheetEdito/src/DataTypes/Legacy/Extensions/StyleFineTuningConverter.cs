using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;

using LanguageExt;

using System;

namespace TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy.Extensions
{
    /// <summary>
    /// Converts a stored fine-tuning entry into an editor item; unlike custom options, the stored
    /// value is shown as is with no preference lookup.
    /// </summary>
    public static class StyleFineTuningConverter
    {
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof (StyleFineTuningConverter));

        public static Option<StyleItemViewModel> ToStyleItem(this StyleFineTuning fineTuning, CheckId checkId)
        {
            using (IDisposable __tracer = Logger.TraceMethod(null,new Object[] {                        "fineTuning",                        fineTuning,                        "checkId",                        checkId,}))
            {
                StyleFineTuning toConvert = fineTuning;
                // The result is None only when the check id matches no check type; every
                // fine-tuning item lands in the "Fine-tuning" section with no order.
                return CheckTypes
                    .GetById(checkId)
                    .Map(m => StyleItemViewModel.Empty.With(
                        toConvert.UniqueId,
                        options: null,
                        editors: null,
                        required: null,
                        key: toConvert.Key.Value,
                        value: toConvert.Value.Value,
                        order: null,
                        instructions: toConvert.Instructions.Value,
                        displayName: m.DisplayName.Value,
                        displayOrder: (int)m.Id,
                        displayEnabled: null,
                        annotations: toConvert.Annotations.Value,
                        section: "Fine-tuning",
                        hidden: toConvert.Hidden));
            }
        }
    }
}
