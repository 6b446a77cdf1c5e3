/*
 * Coordinates style management on top of a reader/writer service: exporting, importing from two
 * file formats, combining, cleaning, hiding and creating styles. Each public method traces entry
 * and exit, logs and rethrows any exception, and chains LanguageExt Either values so the first
 * Failure skips every later step. Changes are sent as style commands to the reader/writer, and the
 * stored style is then read back by id, yielding StyleDefinition.Empty if it cannot be found.
 * Import tries the PFT format first and falls back to CSV. Shared static helpers build the
 * editing-permission global setting, reusing an existing setting's unique id when one exists.
 */
using System;
using System.Linq;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Services
{

    using TorvoTor.DataTypes;
    using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using TorvoTor.PerfectIt.DataTypes.Styles.Events;
    using TorvoTor.Logging.NLog.Tracer.Adapters;
    using TorvoTor.PerfectIt.Core.Checks.Configuration;
    using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
    using TorvoTor.PerfectIt.Styles.Helpers;
    using TorvoTor.PerfectIt.Styles.Transforms;
    using LanguageExt;
    using static LanguageExt.Prelude;

    public class ManageStylesService
    {
        private readonly IStyleReaderWriterService readerWriter;
        /// <summary>
        /// The PFT and CSV services share one interface, so only their constructor position tells
        /// them apart; swapping those arguments swaps the formats used by export and import.
        /// </summary>
        private readonly IStyleImportExportService pftImportExport;
        private readonly IStyleImportExportService csvImportExport;
        /// <summary>
        /// Passed to the create-command builder in NewStyle together with the requested parent
        /// style.
        /// </summary>
        private readonly StyleId defaultMyStyle;

        /// <summary>
        /// Stores the four dependencies as given, with no null checks.
        /// </summary>
        public ManageStylesService(IStyleReaderWriterService styleService, IStyleImportExportService pftStyleImportExportService, IStyleImportExportService csvStyleImportExportService, StyleId defaultMyStyle)
        {
            // The CSV service argument is traced under the label "csv" rather than its parameter
            // name.
            logger.TraceEnter(
                argsNames: new[] { nameof(styleService), nameof(pftStyleImportExportService), "csv", nameof(defaultMyStyle) },
                args: new object[] { styleService, pftStyleImportExportService, csvStyleImportExportService, defaultMyStyle});
            try 
            {
                this.readerWriter = styleService;
                this.pftImportExport = pftStyleImportExportService;
                this.csvImportExport = csvStyleImportExportService;
                this.defaultMyStyle = defaultMyStyle;
            }
            catch (Exception ex)
            {
                logger.TraceLeave(exception: ex);
                throw;
            }
            logger.TraceLeave();
        }

        /// <summary>
        /// Static, so it is initialised before any constructor runs and can be used inside the
        /// constructor even though it is declared below it.
        /// </summary>
        private static readonly LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(ManageStylesService));

        /// <summary>
        /// Exports a copy of the stored style with its editing permission set from isReadOnly. The
        /// change is made only on the in-memory definition, so the stored style keeps its own
        /// setting.
        /// </summary>
        public Either<Failure, StyleDefinition> ExportStyle(StyleId styleId, string filename, bool isReadOnly = false)
        {
            logger.TraceEnter(argsNames: new[] { nameof(styleId), nameof(filename), nameof(isReadOnly) }, args: new object[] { styleId, filename, isReadOnly });

            try
            {
                // A missing style yields the bare StyleDoesNotExist failure with no id attached.
                // Map(_ => x) discards the export result and returns the adjusted definition that
                // was written.
                var result = readerWriter.GetStyle(styleId).Match(
                    Some: definition => ManageStylesService.SetToReadOnlyIfRequired(definition, isReadOnly)
                        .Bind(x => pftImportExport.ExportStyle(x, filename).Map(_ => x)),
                    None: () =>
                        Left(StylesFailure.StyleDoesNotExist));

                logger.TraceLeave(result: result);
                return result;
            }
            catch (Exception ex)
            {
                logger.TraceLeave(exception: ex);
                throw;
            }
        }

        public Either<Failure, StyleDefinition> ImportStyle(StyleId styleId, string filename)
        {
            logger.TraceEnter(argsNames: new[] { nameof(styleId), nameof(filename) }, args: new object[] { styleId, filename });

            try
            {
                // BindLeft runs the CSV import only when the PFT import fails. It passes that
                // failure on so both messages can be reported; a successful PFT import never
                // touches the CSV service.
                var result = ImportPftStyle(styleId, filename).BindLeft(failure => ImportCsvStyle(styleId, filename, failure));

                logger.TraceLeave(result: result);
                return result;
            }
            catch (Exception ex)
            {
                logger.TraceLeave(exception: ex);
                throw;
            }
        }

        public Either<Failure, StyleDefinition> ImportPftStyle(StyleId styleId, string filename)
        {
            logger.TraceEnter(argsNames: new[] { nameof(styleId), nameof(filename) }, args: new object[] { styleId, filename });

            try
            {
                // The imported definition is re-keyed to styleId and marked editable. If it has no
                // ParentStyle, ToEither gives a Left, but BiBind maps both branches to Right, so a
                // missing parent becomes a None parent instead of a failure. Commands describing
                // its differences from the parent across all check types are then built and
                // processed, and the stored style is read back.
                var result =
                    pftImportExport.ImportStyle(filename)
                        .Bind(m => SetStyleIdOnDefinition(m, styleId, asReadOnly: false))
                        .Bind(readDef => readDef.ParentStyle.ToEither(StylesFailure.StyleDoesNotExist).BiBind(
                                checksum => Right<Failure, (StyleDefinition readDef, Option<StyleDefinition> parentDef)>((readDef, readerWriter.GetParentStyle(checksum, readDef.ParentStyleId))), 
                                failure => Right<Failure, (StyleDefinition readDef, Option<StyleDefinition> parentDef)>((readDef, Option<StyleDefinition>.None))))
                        .Bind(m => StyleDifferencesCommandsBuilder.Build(m.readDef, m.parentDef, () => CheckTypes.All)
                        .Map(y => (style: m.readDef, commands: y)))
                        .Bind(m =>
                            readerWriter.ProcessCommands(m.commands))
                        .Map(_ => readerWriter.GetStyle(styleId).IfNone(() => StyleDefinition.Empty));

                logger.TraceLeave(result: result);
                return result;
            }
            catch (Exception ex)
            {
                logger.TraceLeave(exception: ex);
                throw;
            }
        }

        public Either<Failure, StyleDefinition> ImportCsvStyle(StyleId styleId, string filename, Failure previousFailure)
        {
            logger.TraceEnter(argsNames: new[] { nameof(styleId), nameof(filename), nameof(previousFailure) }, args: new object[] { styleId, filename, previousFailure });

            try
            {
                // Unlike the PFT path, a CSV style is stored with a single create command and no
                // parent comparison, and ProcessCommand's result is returned directly. On failure
                // the CSV message comes first, then a newline, then the earlier message. For
                // example, "bad header" and "not pft" become "bad header\nnot pft", keeping the
                // earlier failure's type.
                var result =
                    csvImportExport.ImportStyle(filename)
                        .Bind(m => SetStyleIdOnDefinition(m, styleId, asReadOnly: false))
                        .Match(
                            Right: m =>
                                readerWriter.ProcessCommand(StyleCommandCon.CreateStyleCommand(m)),
                            Left: failure =>
                                Left(Failure.New(failure.Message + Environment.NewLine + previousFailure.Message, previousFailure.FailureType)));

                logger.TraceLeave(result: result);
                return result;
            }
            catch (Exception ex)
            {
                logger.TraceLeave(exception: ex);
                throw;
            }
        }

        /// <summary>
        /// Both callers in this class pass asReadOnly: false, so the default of true is not used
        /// here. The resulting definition is returned as a Right through implicit conversion.
        /// </summary>
        private Either<Failure, StyleDefinition> SetStyleIdOnDefinition(StyleDefinition m, StyleId s, bool asReadOnly = true)
        {
            m = m.With(Id: s);

            // Passes null for the seven positional parameters before asReadOnly, which goes in the
            // eighth position.
            return m.With(null, null, null, null, null, null, null, asReadOnly);
        }

        public Either<Failure, StyleDefinition> Combine(StyleId rootStyleId, StyleId additionalStyleId, StyleId combineStyleId, Lst<StyleCombiner.Combiner> combiners)
        {
            logger.TraceEnter(
                argsNames: new[] { nameof(rootStyleId), nameof(additionalStyleId), nameof(combineStyleId), nameof(combiners) },
                args: new object[] { rootStyleId, additionalStyleId, combineStyleId, combiners });

            try
            {
                // Both source styles must exist, and a missing one fails with its id in the
                // message. The combined definition is created under combineStyleId with editing
                // allowed, through the two commands from GetCommandsFromStyleDefinition, and is
                // then re-read from storage.
                var result = 
                    this.GetStyle(rootStyleId)
                        .Bind(rootDef => GetStyle(additionalStyleId).Map(additionalDef => (rootDef: rootDef, additionalDef: additionalDef)))
                            .Bind(m => StyleCombiner.Combine(combiners, m.rootDef, m.additionalDef, combineStyleId))
                    .Map(m => GetCommandsFromStyleDefinition(m))
                    .Bind(m => readerWriter.ProcessCommands(m))
                        .Map(_ => readerWriter.GetStyle(combineStyleId).IfNone(() => StyleDefinition.Empty));

                logger.TraceLeave(result: result);
                return result;
            }
            catch (Exception ex)
            {
                logger.TraceLeave(exception: ex);
                throw;
            }
        }

        /// <summary>
        /// The secondary style is cleaned of what it repeats from the root style, and the result is
        /// stored under the clean style's id.
        /// </summary>
        public Either<Failure, StyleDefinition> CleanStyle(StyleId rootStyleId, StyleId secondaryStyleId, StyleId cleanStyleId, Lst<StyleCombiner.Combiner> combiners)
        {
            logger.TraceEnter(
                argsNames: new[] { nameof(rootStyleId), nameof(secondaryStyleId), nameof(cleanStyleId), nameof(combiners) },
                args: new object[] { rootStyleId, secondaryStyleId, cleanStyleId, combiners });

            try
            {
                // The subtractor receives a combine function built from the given combiners, a
                // lookup of built-in styles by checksum, the secondary style already re-keyed to
                // cleanStyleId, and the root definition twice. The id is set again on its result,
                // so the generated commands target cleanStyleId whatever id the subtractor
                // returns.
                var result =
                    this.GetStyle(rootStyleId)
                        .Bind(rootDef => GetStyle(secondaryStyleId).Map(secondaryDef => (rootDef: rootDef, secondaryDef: secondaryDef)))
                            .Bind(m => TorvoTor.PerfectIt.Styles.Subtractor.StyleSubtractor.Subtract(
                                (root, additional, id) => StyleCombiner.Combine(combiners, root, additional, id),
                                s => StyleChecksumHelpers.BuiltInStyles.Find(s),
                                m.secondaryDef.With(Id: cleanStyleId),
                                m.rootDef,
                                m.rootDef))
                    .Map(m => GetCommandsFromStyleDefinition(m.With(Id: cleanStyleId)))
                    .Bind(m => readerWriter.ProcessCommands(m))
                        .Map(_ => readerWriter.GetStyle(cleanStyleId).IfNone(() => StyleDefinition.Empty));

                logger.TraceLeave(result: result);
                return result;
            }
            catch (Exception ex)
            {
                logger.TraceLeave(exception: ex);
                throw;
            }
        }

        /// <summary>
        /// Turns a missing style into a Failure whose message ends with the id in brackets, such as
        /// "&lt;not-found message&gt; [MyStyle]". Combine and CleanStyle use this to report which
        /// of their two inputs is missing.
        /// </summary>
        private Either<Failure, StyleDefinition> GetStyle(StyleId m)
        {
            StyleId s = m;

            return readerWriter.GetStyle(s).Match(
                Some: n => (Either<Failure, StyleDefinition>)n, // return what was found
                None: () =>
                   Failure.New(string.Format("{0} [{1}]", StylesFailure.StyleDoesNotExist.Message, s)));
        }

        public Either<Failure, StyleDefinition> DeleteStyle(StyleId styleId)
        {
            logger.TraceEnter(argsNames: new[] { nameof(styleId) }, args: new object[] { styleId });

            try
            {
                // The style is not removed from storage. It is first given the hidden-style global
                // setting with the "turn on" value, reusing the unique id of any existing hidden
                // setting so that setting is updated rather than duplicated. A second update
                // command is then built from m, the definition read before the first update, with
                // an option string made of the style id, a colon and a new Guid, so each call
                // produces a different string.
                var result =
                    StyleServiceExtensions.GetStyleAsEither(this.readerWriter, styleId)
                        .Bind(m => 
                            this.readerWriter.ProcessCommand(StyleCommandCon.UpdateStyleGlobalSettingCommand(styleId,
                                                                                   StyleGlobalSetting.Empty.With(
                                                                                       CheckOptionTypes.GlobalSettingsStyleOptions[GlobalSettingsKeys.HiddenStyle.Value].Key,
                                                                                       StyleGlobalSettingValue.New(CheckPreferenceTypes.OnOffStylePreferences.FromValue(
                                                                                           TorvoTor.PerfectIt.Core.Checks.CheckResource.OnOffStylePreferencesSelector_TurnOnThisCheck).Value.Value),
                                                                                       null,
                                                                                       null,
                                                                                       null,
                                                                                       m.GlobalSettings.GetHiddenStyleSetting().Match(
                                                                                            Some: n => n.UniqueId,
                                                                                            None: () => StyleUniqueId.New()))))
                                .Bind(n => readerWriter.ProcessCommand(
                                    readerWriter.NewUpdateStyleCommand(m,
                                        (Option<string>)string.Format("{1}:{0}", Guid.NewGuid(), m.Id)))));

                logger.TraceLeave(result: result);
                return result;
            }
            catch (Exception ex)
            {
                logger.TraceLeave(exception: ex);
                throw;
            }
        }

        public Either<Failure, StyleDefinition> NewStyle(StyleId newStyleId, StyleId parentStyleId) 
        {
            logger.TraceEnter(argsNames: new[] { nameof(newStyleId), nameof(parentStyleId)}, args: new object [] { newStyleId, parentStyleId });

            try
            {
                // The id is validated first, and nothing is created if it is rejected. After the
                // create command succeeds, a second command sets the editing permission on the
                // created style's id to the editable value, using index 0 of the read-only
                // preferences.
                var result =
                    ValidStyleIdHelper.CheckValidStyleId(this.readerWriter, newStyleId)
                        .Map(x => StyleServiceCommandsExtension.NewCreateStyleCommand(readerWriter, newStyleId, parentStyleId, defaultMyStyle))
                        .Bind(m => readerWriter.ProcessCommand(m))
                        .Bind(m => readerWriter.ProcessCommand(new UpdateStyleGlobalSettingCommand(m.Id, GetGlobalSettingDataToUpdate(m, false))));

                logger.TraceLeave(result: result);
                return result;
            }
            catch (Exception ex)
            {
                logger.TraceLeave(exception: ex);
                throw;
            }
        }

        public bool IsValidStyleName(StyleId styleId)
        {
            logger.TraceEnter(argsNames: new[] { nameof(styleId) }, args: new object[] { styleId });

            try
            {
                // Reduces the validation Either to a bool, so the failure's message is lost to
                // callers.
                var result =
                    ValidStyleIdHelper.CheckValidStyleId(readerWriter, styleId)
                                      .Match(m => true, failure => false);

                logger.TraceLeave(result: result);
                return result;
            }
            catch (Exception ex)
            {
                logger.TraceLeave(exception: ex);
                throw;
            }
        }

        /// <summary>
        /// Applies the editing setting for both true and false, because s only selects which value
        /// is written. It goes through StyleEventBuilder on the given definition rather than
        /// through the reader/writer, so nothing is stored.
        /// </summary>
        private static Either<Failure, StyleDefinition> SetToReadOnlyIfRequired(StyleDefinition m, bool s)
        {
            var globalSetting = ManageStylesService.GetGlobalSettingDataToUpdate(m, s);

            return StyleEventBuilder.Process(StyleEventCon.UpdatedStyleGlobalSettingEvent(m.Id, globalSetting), m);
        }

        private static StyleGlobalSetting GetGlobalSettingDataToUpdate(StyleDefinition m, bool s)
        {
            CheckOptionTypeKey key = CheckOptionTypes.GlobalSettingsStyleOptions[GlobalSettingsKeys.AllowStyleEditing.Value].Key;
            // Convert.ToInt32 maps false to 0 and true to 1, which index ReadOnlyStylePreferences;
            // that list therefore needs at least two entries.
            StyleGlobalSettingValue value = StyleGlobalSettingValue.New(CheckPreferenceTypes.ReadOnlyStylePreferences[Convert.ToInt32(s)].Value.Value);

            // Instructions and annotations are always empty. The unique id is taken from any
            // existing global setting with the same key, so an update replaces that setting;
            // otherwise a new id is generated.
            return new StyleGlobalSetting(key, value, StyleInstructions.Empty, StyleAnnotations.Empty, true,
                                          m.GlobalSettings.Find(n => n.Key == key).Match(
                                              Some: n => n.UniqueId,
                                              None: () => StyleUniqueId.New()));
        }

        /// <summary>
        /// Produces exactly two commands in order: create the style, then set its editing
        /// permission to the editable value. The setting update targets m.Id, the id the preceding
        /// create command uses.
        /// </summary>
        internal static Lst<StyleCommand> GetCommandsFromStyleDefinition(StyleDefinition m)
        {
            return List<StyleCommand>(
                StyleCommandCon.CreateStyleCommand(m),
                StyleCommandCon.UpdateStyleGlobalSettingCommand(m.Id, GetGlobalSettingDataToUpdate(m, false))
                );
        }
    }
}
