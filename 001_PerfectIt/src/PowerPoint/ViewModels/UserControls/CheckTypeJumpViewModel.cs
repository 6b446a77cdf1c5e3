/*
 * Represents one check type as a jump target: executing RequestNavigateToCheckType emits that same
 * CheckType, and whatever subscribes to the command's results carries out the navigation.
 */
using Ardalis.GuardClauses;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Tasks;
using ReactiveUI;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.PowerPoint.ViewModels.UserControls
{
    public class CheckTypeJumpViewModel : ReactiveObject
    {
        //---------------------------------------------------------------------------------------------
        private static LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(CheckTypeJumpViewModel));
        //-------------------------------------------------------------------------------------------------------------
        public CheckTypeJumpViewModel(CheckType checkType)
        {
            // A null check type throws, so neither CheckType nor the command's output is ever
            // null.
            Guard.Against.Null(checkType, nameof(checkType));
            CheckType = checkType;
            // The lambda captures the constructor argument, so every execution yields the same
            // instance that CheckType holds.
            RequestNavigateToCheckType = ReactiveCommand.Create(() => checkType);
        }

        //-------------------------------------------------------------------------------------------------------------
        public CheckType CheckType { get; }
        //-------------------------------------------------------------------------------------------------------------
        // Returns the check type. Used by command to request navigation to the check type.
        public ReactiveCommand<System.Reactive.Unit, CheckType> RequestNavigateToCheckType { get; }
    }
}
