/*
 * Makes sure edits go to a custom style rather than a built-in one. For a built-in style, Prepare
 * works out the matching custom style id. It reuses that style if the service already has it;
 * otherwise it asks the service to create it and raises CustomStyleCreated. Any other style is
 * passed back unchanged. The style service and the default style id are fixed at construction and
 * shared by every call, and each result is tagged as existing, new or unchanged.
 */
using System;
using System.Diagnostics;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes;
using LanguageExt;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Presenters
{
    public class StyleCustomizationPreparer
    {
        private static LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(StyleCustomizationPreparer));
        private readonly IStyleReaderWriterService _styleService;
        private readonly StyleId _defaultStyle;

        public StyleCustomizationPreparer(IStyleReaderWriterService styleService, StyleId defaultStyle)
        {
            Log.TraceEnter(new
            {
                styleService,
                defaultStyle
            });

            long start = Stopwatch.GetTimestamp();
            try
            {
                _styleService = styleService;
                _defaultStyle = defaultStyle;
            }
            catch (Exception exception)
            {
                Log.TraceError(exception);

                throw;
            }
            finally
            {
                Log.TraceLeave(start);
            }
        }

        public event EventHandler CustomStyleCreated;

        public Either<Failure, CustomStyleReturnState> Prepare(StyleDefinition style)
        {
            Log.TraceEnter(new
            {
                style
            });

            long start = Stopwatch.GetTimestamp();
            
            try
            {
                if (style.IsBuiltInStyle)
                {
                    var existingCustomStyleId = RenameExistingCustomStyle(style.Id);

                    // A missing style becomes a Left (StyleDoesNotExist), and that branch ignores
                    // the failure and issues a create command. The command uses the derived id
                    // with Edition reset to 0.0M, based on the built-in style and the default
                    // style.
                    return _styleService.GetStyle(existingCustomStyleId)
                        .ToEither(StylesFailure.StyleDoesNotExist)
                        .Match(m => Either<Failure, CustomStyleReturnState>.Right(CustomStyleReturnStateCon.ExistingCustomStyle(m)),
                            m => _styleService.ProcessCommand(StyleServiceCommandsExtension.NewCreateStyleCommand(_styleService,
                                    existingCustomStyleId.With(Edition: 0.0M), style.Id, _defaultStyle))
                                .Bind(n =>
                                {
                                    // This runs inside Bind, so the event fires only after
                                    // ProcessCommand succeeds. A failed command returns its Left
                                    // without notifying anyone.
                                    OnCustomStyleCreated(n);

                                    return Either<Failure, CustomStyleReturnState>.Right(CustomStyleReturnStateCon.NewCustomStyle(n));
                                }));
                }

                return Either<Failure, CustomStyleReturnState>.Right(CustomStyleReturnStateCon.NoStyleChange(style));
            }
            catch (Exception exception)
            {
                Log.TraceError(exception);

                throw;
            }
            finally
            {
                Log.TraceLeave(start);
            }
        }

        private void OnCustomStyleCreated(StyleDefinition definition)
        {
            CustomStyleCreated?.Invoke(this, new StyleCreatedEventArgs{StyleDefinition = definition});
        }

        /// <summary>
        /// This derives the custom name from the resource prefix. A blank id, or a name found
        /// inside the default style's name, maps to the bare prefix. A name that already contains
        /// the prefix is kept as it is. Anything else becomes prefix + " " + name; for example,
        /// "Report" becomes the prefix followed by " Report".
        /// </summary>
        private StyleId RenameExistingCustomStyle(StyleId id)
        {
            // Contains is a substring test, so any name appearing within the default style's name
            // also gets the bare prefix.
            if (string.IsNullOrWhiteSpace(id.ToString()) || _defaultStyle.Name.Contains(id.Name))
            {
                return StyleId.New(Properties.Resources.DefaultTorroTra60Name);
            }
            
            // This keeps the prefix from being added twice when an id that is already custom is
            // passed in again.
            if (id.Name.Contains(Properties.Resources.DefaultTorroTra60Name))
            {
                return id;
            }
            
            return StyleId.New(Properties.Resources.DefaultTorroTra60Name + " " + id.Name);
        }
        
        /// <summary>
        /// Carries the newly created style definition to CustomStyleCreated handlers.
        /// </summary>
        public class StyleCreatedEventArgs : EventArgs
        {
            public StyleDefinition StyleDefinition { get; set; }
        }
    }
}
