/*
 * Turns style commands into style events and applies them to a style cache. ProcessCommand picks
 * the private Apply overload that matches the command's runtime type. That overload builds the
 * matching event from the command's fields, and a lambda feeds the event to the cache's Process
 * method. On success the caller gets one Right value holding the event and the cache Process
 * returned. A Left from Process, or an unrecognised command, comes back as a Left without
 * throwing, and the class keeps no state but its logger, so callers must pass each returned cache
 * into the next call to chain commands.
 */
using System;
using System.Diagnostics;
using System.Linq;

using LanguageExt;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using static LanguageExt.Prelude;

using static TorvoTor.PerfectIt.DataTypes.Styles.Events.StyleEventCon;

namespace TorvoTor.PerfectIt.Core.Styles
{
    /// <summary>
    /// Declared static so its members can be extension methods on StyleCache. ProcessCommand is the
    /// only public entry point, and every Apply overload is private.
    /// </summary>
    public static class StyleCommandBuilder
    {
        /// <summary>
        /// One logger shared by all calls. It is used only to trace entry to and exit from
        /// ProcessCommand, together with the arguments and then the result or exception.
        /// </summary>
        private static readonly Logging.NLog.Tracer.Adapters.LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(StyleCommandBuilder));

        /// <summary>
        /// Returns Right (event, cache) on success, and Left Failure when the cache rejects the
        /// event or the command type is not listed. For example, a DeleteStyleOptionCommand becomes
        /// a DeletedStyleOptionEvent with the same Id, CheckId and Option; if Process accepts it,
        /// the Right value pairs that event with the cache Process returned.
        /// </summary>
        public static Either<Failure, (StyleEvent,StyleCache)> ProcessCommand(this StyleCache cache, StyleCommand cmd)
        {
            Either<Failure, (StyleEvent, StyleCache)> result;
            // The entry trace logs both arguments by name before any work, so a later exception
            // can be matched to its input.
            Logger.TraceEnter(nameof(ProcessCommand), null, new[] { nameof(cache), nameof(cmd) }, new object[] { cache, cmd });
            // This is a raw Stopwatch tick count, not a running Stopwatch. Both exit traces pass
            // this start together with a fresh timestamp, so the logger receives both ends of the
            // call.
            var start = Stopwatch.GetTimestamp();
            try
            {
                // Type patterns are tried top to bottom, and each case calls the overload for that
                // exact command type. A new command type therefore needs both a case here and its
                // own Apply overload, or it falls through to the default.
                switch (cmd)
                {
                    case CreateStyleCommand ce: result = cache.Apply(ce); break;
                    case PublishStyleCommand pe: result = cache.Apply(pe); break;
                    case UpdateStyleCommand ue: result = cache.Apply(ue); break;
                    case CreateStyleChoiceCommand cc: result = cache.Apply(cc); break;
                    case CreateStyleOptionCommand co: result = cache.Apply(co); break;
                    case CreateStyleCustomOptionCommand cco: result = cache.Apply(cco); break;
                    case CreateStyleFineTuningCommand cft: result = cache.Apply(cft); break;
                    case CreateStyleCustomCheckCommand ccc: result = cache.Apply(ccc); break;
                    case CreateStyleGlobalSettingCommand cgs: result = cache.Apply(cgs); break;
                    case UpdateStyleChoiceCommand uc: result = cache.Apply(uc); break;
                    case UpdateStyleOptionCommand uo: result = cache.Apply(uo); break;
                    case UpdateStyleCustomOptionCommand uco: result = cache.Apply(uco); break;
                    case UpdateStyleFineTuningCommand uft: result = cache.Apply(uft); break;
                    case UpdateStyleCustomCheckCommand ucc: result = cache.Apply(ucc); break;
                    case UpdateStyleGlobalSettingCommand ugs: result = cache.Apply(ugs); break;
                    case DeleteStyleChoiceCommand dc: result = cache.Apply(dc); break;
                    case DeleteStyleOptionCommand doo: result = cache.Apply(doo); break;
                    case DeleteStyleCustomOptionCommand dco: result = cache.Apply(dco); break;
                    case DeleteStyleFineTuningCommand dft: result = cache.Apply(dft); break;
                    case DeleteStyleCustomCheckCommand dcc: result = cache.Apply(dcc); break;
                    case DeleteStyleGlobalSettingCommand dgs: result = cache.Apply(dgs); break;
                    // Reached for any command type not listed above, and also for a null cmd,
                    // since type patterns never match null. The failure is returned as a Left
                    // value, not thrown.
                    default: result = new Failure("Unrecognized style event"); break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the Apply overloads, including any from Process, are logged with
                // the same start timestamp and then rethrown with a bare throw, which keeps the
                // stack trace. They are not turned into a Left.
                Logger.TraceLeave(nameof(ProcessCommand), null, start, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }
            // A normal exit logs the Either result, Left or Right, under an unnamed slot. Failures
            // returned as values are therefore traced here, not in the catch block.
            Logger.TraceLeave(nameof(ProcessCommand), null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Every Apply overload below follows this shape: build one event from the command, then
        /// let f run it through the cache.
        /// </summary>
        private static Either<Failure, (StyleEvent, StyleCache)> Apply(this StyleCache a, CreateStyleCommand x)
        {
            // f is a LINQ query over the Either returned by Process. A Left failure skips the
            // select and is returned as is, while a Right cache s1 is paired with the event e that
            // produced it.
            Func<StyleEvent, Either<Failure, (StyleEvent, StyleCache)>> f = e => (from s1 in a.Process(e)
                                                                                  select (e, s1));
            // The created event carries the whole style object from the command, and Apply runs f
            // on the event to produce the final Either.
            return CreatedStyleEvent(x.Style).Apply(f);
        }

        private static Either<Failure, (StyleEvent, StyleCache)> Apply(this StyleCache a, PublishStyleCommand x)
        {
            Func<StyleEvent, Either<Failure, (StyleEvent, StyleCache)>> f = e => (from s1 in a.Process(e)
                                                                                  select (e, s1));

            // Publishing needs only the style Id and Edition, which go into the event unchanged.
            return PublishedStyleEvent(x.Id, x.Edition).Apply(f);
        }

        private static Either<Failure, (StyleEvent, StyleCache)> Apply(this StyleCache a, UpdateStyleCommand x)
        {
            Func<StyleEvent, Either<Failure, (StyleEvent, StyleCache)>> f = e => (from s1 in a.Process(e)
                                                                                  select (e, s1));

            // Every field of the update command is copied into the event, including both Id and
            // NewId, so Process sees the old and new identifiers together.
            return UpdatedStyleEvent(x.Id, x.NewId, x.Description, x.ParentStyle, x.ParentStyleId, x.IsBuiltInStyle, x.BrandingImage, x.PoweredByImage, x.IsProprietaryBranding)
                .Apply(f);
        }

        private static Either<Failure, (StyleEvent, StyleCache)> Apply(this StyleCache a, CreateStyleChoiceCommand x)
        {
            Func<StyleEvent, Either<Failure, (StyleEvent, StyleCache)>> f = e => (from s1 in a.Process(e)
                                                                                  select (e, s1));

            // Child items of a style are addressed by the style Id plus a CheckId, and the
            // command's Choice is passed through whole.
            return CreatedStyleChoiceEvent(x.Id, x.CheckId, x.Choice).Apply(f);
        }

        private static Either<Failure, (StyleEvent, StyleCache)> Apply(this StyleCache a, CreateStyleOptionCommand x)
        {
            Func<StyleEvent, Either<Failure, (StyleEvent, StyleCache)>> f = e => (from s1 in a.Process(e)
                                                                                  select (e, s1));

            return CreatedStyleOptionEvent(x.Id, x.CheckId, x.Option).Apply(f);
        }

        private static Either<Failure, (StyleEvent, StyleCache)> Apply(this StyleCache a, CreateStyleCustomOptionCommand x)
        {
            Func<StyleEvent, Either<Failure, (StyleEvent, StyleCache)>> f = e => (from s1 in a.Process(e)
                                                                                  select (e, s1));

            return CreatedStyleCustomOptionEvent(x.Id, x.CheckId, x.CustomOption).Apply(f);
        }

        private static Either<Failure, (StyleEvent, StyleCache)> Apply(this StyleCache a, CreateStyleFineTuningCommand x)
        {
            Func<StyleEvent, Either<Failure, (StyleEvent, StyleCache)>> f = e => (from s1 in a.Process(e)
                                                                                  select (e, s1));

            return CreatedStyleFineTuningEvent(x.Id, x.CheckId, x.FineTuning).Apply(f);
        }

        private static Either<Failure, (StyleEvent, StyleCache)> Apply(this StyleCache a, CreateStyleCustomCheckCommand x)
        {
            Func<StyleEvent, Either<Failure, (StyleEvent, StyleCache)>> f = e => (from s1 in a.Process(e)
                                                                                  select (e, s1));

            // Custom checks and global settings are keyed by the style Id alone, with no CheckId,
            // unlike choices, options, custom options and fine tunings.
            return CreatedStyleCustomCheckEvent(x.Id, x.CustomCheck).Apply(f);
        }

        private static Either<Failure, (StyleEvent, StyleCache)> Apply(this StyleCache a, CreateStyleGlobalSettingCommand x)
        {
            Func<StyleEvent, Either<Failure, (StyleEvent, StyleCache)>> f = e => (from s1 in a.Process(e)
                                                                                  select (e, s1));

            return CreatedStyleGlobalSettingEvent(x.Id, x.GlobalSetting).Apply(f);
        }

        private static Either<Failure, (StyleEvent, StyleCache)> Apply(this StyleCache a, UpdateStyleChoiceCommand x)
        {
            Func<StyleEvent, Either<Failure, (StyleEvent, StyleCache)>> f = e => (from s1 in a.Process(e)
                                                                                  select (e, s1));

            // Updating a choice uses the same Id, CheckId and item triple as creating one, so
            // Process receives the new Choice value for that check.
            return UpdatedStyleChoiceEvent(x.Id, x.CheckId, x.Choice).Apply(f);
        }

        private static Either<Failure, (StyleEvent, StyleCache)> Apply(this StyleCache a, UpdateStyleOptionCommand x)
        {
            Func<StyleEvent, Either<Failure, (StyleEvent, StyleCache)>> f = e => (from s1 in a.Process(e)
                                                                                  select (e, s1));

            return UpdatedStyleOptionEvent(x.Id, x.CheckId, x.Option).Apply(f);
        }

        private static Either<Failure, (StyleEvent, StyleCache)> Apply(this StyleCache a, UpdateStyleCustomOptionCommand x)
        {
            // From here on the lambda parameter is named e1 instead of e; the behaviour matches
            // the overloads above.
            Func<StyleEvent, Either<Failure, (StyleEvent, StyleCache)>> f = e1 => (from s1 in a.Process(e1)
                                                                                   select (e1, s1));
            return UpdatedStyleCustomOptionEvent(x.Id, x.CheckId, x.CustomOption).Apply(f);
        }

        private static Either<Failure, (StyleEvent, StyleCache)> Apply(this StyleCache a, UpdateStyleFineTuningCommand x)
        {
            Func<StyleEvent, Either<Failure, (StyleEvent, StyleCache)>> f = e1 => (from s1 in a.Process(e1)
                                                                                   select (e1, s1));
            return UpdatedStyleFineTuningEvent(x.Id, x.CheckId, x.FineTuning).Apply(f);
        }

        private static Either<Failure, (StyleEvent, StyleCache)> Apply(this StyleCache a, UpdateStyleCustomCheckCommand x)
        {
            Func<StyleEvent, Either<Failure, (StyleEvent, StyleCache)>> f = e1 => (from s1 in a.Process(e1)
                                                                                   select (e1, s1));
            // As at creation, a custom check update carries only the style Id and the CustomCheck
            // value.
            return UpdatedStyleCustomCheckEvent(x.Id, x.CustomCheck).Apply(f);
        }

        private static Either<Failure, (StyleEvent, StyleCache)> Apply(this StyleCache a, UpdateStyleGlobalSettingCommand x)
        {
            Func<StyleEvent, Either<Failure, (StyleEvent, StyleCache)>> f = e1 => (from s1 in a.Process(e1)
                                                                                   select (e1, s1));
            return UpdatedStyleGlobalSettingEvent(x.Id, x.GlobalSetting).Apply(f);
        }

        private static Either<Failure, (StyleEvent, StyleCache)> Apply(this StyleCache a, DeleteStyleChoiceCommand x)
        {
            Func<StyleEvent, Either<Failure, (StyleEvent, StyleCache)>> f = e1 => (from s1 in a.Process(e1)
                                                                                   select (e1, s1));
            // Delete events carry the full item from the command, here the Choice itself, rather
            // than a key alone.
            return DeletedStyleChoiceEvent(x.Id, x.CheckId, x.Choice).Apply(f);
        }

        private static Either<Failure, (StyleEvent, StyleCache)> Apply(this StyleCache a, DeleteStyleOptionCommand x)
        {
            Func<StyleEvent, Either<Failure, (StyleEvent, StyleCache)>> f = e1 => (from s1 in a.Process(e1)
                                                                                   select (e1, s1));
            return DeletedStyleOptionEvent(x.Id, x.CheckId, x.Option).Apply(f);
        }
        private static Either<Failure, (StyleEvent, StyleCache)> Apply(this StyleCache a, DeleteStyleCustomOptionCommand x)
        {
            Func<StyleEvent, Either<Failure, (StyleEvent, StyleCache)>> f = e1 => (from s1 in a.Process(e1)
                                                                                   select (e1, s1));
            return DeletedStyleCustomOptionEvent(x.Id, x.CheckId, x.CustomOption).Apply(f);
        }

        private static Either<Failure, (StyleEvent, StyleCache)> Apply(this StyleCache a, DeleteStyleFineTuningCommand x)
        {
            Func<StyleEvent, Either<Failure, (StyleEvent, StyleCache)>> f = e1 => (from s1 in a.Process(e1)
                                                                                   select (e1, s1));
            return DeletedStyleFineTuningEvent(x.Id, x.CheckId, x.FineTuning).Apply(f);
        }

        private static Either<Failure, (StyleEvent, StyleCache)> Apply(this StyleCache a, DeleteStyleCustomCheckCommand x)
        {
            Func<StyleEvent, Either<Failure, (StyleEvent, StyleCache)>> f = e1 => (from s1 in a.Process(e1)
                                                                                   select (e1, s1));
            // Deleting a custom check again uses only the style Id and the item, matching its
            // create and update overloads.
            return DeletedStyleCustomCheckEvent(x.Id, x.CustomCheck).Apply(f);
        }

        private static Either<Failure, (StyleEvent, StyleCache)> Apply(this StyleCache a, DeleteStyleGlobalSettingCommand x)
        {
            Func<StyleEvent, Either<Failure, (StyleEvent, StyleCache)>> f = e1 => (from s1 in a.Process(e1)
                                                                                   select (e1, s1));
            // Global settings follow the same Id-plus-item pattern for delete as for create and
            // update, so all three events for a setting share one key shape.
            return DeletedStyleGlobalSettingEvent(x.Id, x.GlobalSetting).Apply(f);
        }

    }
}
