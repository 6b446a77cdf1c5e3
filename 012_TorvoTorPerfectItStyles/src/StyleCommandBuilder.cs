/*
 * Turns a style command into the matching style event, applies that event to a style cache, and
 * returns either a failure or the event paired with the cache that results. The public
 * ProcessCommand picks a private overload of the same name based on the command's runtime type.
 * Each overload copies the command's fields into an event built by StyleEventCon and passes that
 * event to the cache's Process method. A rejected event yields only the failure. An accepted one
 * yields the event together with the cache Process returned, which is the cache to use afterwards.
 */
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using LanguageExt;

namespace TorvoTor.PerfectIt.Styles {
    /// <summary>
    /// Holds no state beyond the logger. Every method is a static extension on StyleCache, so calls
    /// read as cache.ProcessCommand(command).
    /// </summary>
    public static class StyleCommandBuilder {

        #region Implementation

        /// <summary>
        /// A single logger shared by all calls. Only the public entry point uses it, to trace the
        /// cache and command it receives.
        /// </summary>
        private static readonly LoggerAdapter _log = 
            LogManagerAdapter.GetLogger(typeof (StyleCommandBuilder));

        #endregion

        #region Methods

        /// <summary>
        /// Apply given StyleCommand
        /// </summary>
        public static Either<Failure, (StyleEvent,StyleCache)> ProcessCommand(this StyleCache cache, StyleCommand cmd) {

            // The scope from TraceLevelParams covers the whole dispatch, including the handler and
            // the cache update. It is disposed on whichever return leaves the block, including the
            // default failure.
            using (_log.TraceLevelParams(new { cache, cmd })) {
                
                // Type patterns are tested top to bottom and the first match wins. A null command
                // matches none of them and falls through to default. A new command type needs both
                // a case here and a private overload below, or it is reported as unsupported.
                switch (cmd) {
                    case CreateStyleCommand x:
                        // Here x has the concrete command type, so overload resolution picks the
                        // more specific private ProcessCommand instead of calling this public
                        // method again. Every case below relies on the same rule.
                        return cache.ProcessCommand(x);
                    case PublishStyleCommand x:
                        return cache.ProcessCommand(x);
                    case UpdateStyleCommand x:
                        return cache.ProcessCommand(x);
                    case DeleteStyleCommand x:
                        return cache.ProcessCommand(x);
                    case CreateStyleChoiceCommand x:
                        return cache.ProcessCommand(x);
                    case CreateStyleOptionCommand x:
                        return cache.ProcessCommand(x);
                    case CreateStyleCustomOptionCommand x:
                        return cache.ProcessCommand(x);
                    case CreateStyleFineTuningCommand x:
                        return cache.ProcessCommand(x);
                    case CreateStyleCustomCheckCommand x:
                        return cache.ProcessCommand(x);
                    case CreateStyleGlobalSettingCommand x:
                        return cache.ProcessCommand(x);
                    case UpdateStyleChoiceCommand x:
                        return cache.ProcessCommand(x);
                    case UpdateStyleOptionCommand x:
                        return cache.ProcessCommand(x);
                    case UpdateStyleCustomOptionCommand x:
                        return cache.ProcessCommand(x);
                    case UpdateStyleFineTuningCommand x:
                        return cache.ProcessCommand(x);
                    case UpdateStyleCustomCheckCommand x:
                        return cache.ProcessCommand(x);
                    case UpdateStyleGlobalSettingCommand x:
                        return cache.ProcessCommand(x);
                    case DeleteStyleChoiceCommand x:
                        return cache.ProcessCommand(x);
                    case DeleteStyleOptionCommand x:
                        return cache.ProcessCommand(x);
                    case DeleteStyleCustomOptionCommand x:
                        return cache.ProcessCommand(x);
                    case DeleteStyleFineTuningCommand x:
                        return cache.ProcessCommand(x);
                    case DeleteStyleCustomCheckCommand x:
                        return cache.ProcessCommand(x);
                    case DeleteStyleGlobalSettingCommand x:
                        return cache.ProcessCommand(x);

                    // Unmatched or null commands become a Failure, which converts implicitly to
                    // the Left side of the Either, so no exception escapes for them.
                    default:
                        return Failure.New("Style command not supported");
                }
            }
        }
        
        #endregion
        
        #region Extensions - private
        
        private static Either<Failure, (StyleEvent, StyleCache)> 
        ProcessCommand(this StyleCache styleCache, CreateStyleCommand command) {

            // Apply passes the new event into the lambda. Process yields either a failure or an
            // updated cache. Map runs only on success and pairs the event with that cache, while a
            // failure passes through unchanged, so an event is returned only if the cache accepted
            // it. The lambda parameter named cmd holds the event, not the command. Every overload
            // below follows this same shape.
            return            
                StyleEventCon.CreatedStyleEvent(command.Style)
                    .Apply(cmd => 
                        styleCache.Process(cmd).Map(cache => (cmd, cache)));
        }
        
        private static Either<Failure, (StyleEvent, StyleCache)> 
        ProcessCommand(this StyleCache styleCache, PublishStyleCommand command) {
            
            // The event carries only the style id and the edition, not the style itself.
            return            
                StyleEventCon.PublishedStyleEvent(command.StyleId, command.Edition)
                    .Apply(cmd => 
                        styleCache.Process(cmd).Map(cache => (cmd, cache)));
        }
        
        private static Either<Failure, (StyleEvent, StyleCache)> 
        ProcessCommand(this StyleCache styleCache, UpdateStyleCommand command) {
            
            // Copies StyleId, NewId and seven further fields in the order the factory takes them.
            // If two arguments of the same type were swapped here, the compiler would not catch
            // it, so keep this order in step with UpdatedStyleEvent.
            return            
                StyleEventCon.UpdatedStyleEvent(command.StyleId, command.NewId, command.Description, command.ParentStyle, command.ParentStyleId, command.IsBuiltInStyle, command.BrandingImage, command.PoweredByImage, command.IsProprietaryBranding)
                    .Apply(cmd => 
                        styleCache.Process(cmd).Map(cache => (cmd, cache)));
        }
        
        private static Either<Failure, (StyleEvent, StyleCache)> 
        ProcessCommand(this StyleCache styleCache, DeleteStyleCommand command) {
            // Deleting a whole style needs nothing but its id.
            return            
                StyleEventCon.DeletedStyleEvent(command.StyleId)
                    .Apply(cmd => 
                        styleCache.Process(cmd).Map(cache => (cmd, cache)));
        }
        
        private static Either<Failure, (StyleEvent, StyleCache)> 
        ProcessCommand(this StyleCache styleCache, CreateStyleChoiceCommand command) {
            
            // A choice is addressed by style, check and group, and the choice value goes into the
            // event as given.
            return            
                StyleEventCon.CreatedStyleChoiceEvent(command.StyleId, command.CheckId, command.Group, command.Choice)
                    .Apply(cmd => 
                        styleCache.Process(cmd).Map(cache => (cmd, cache)));
        }
        
        private static Either<Failure, (StyleEvent, StyleCache)> 
        ProcessCommand(this StyleCache styleCache, CreateStyleOptionCommand command) {
            
            // An option is addressed by style and check, and the option payload is copied
            // unchanged.
            return            
                StyleEventCon.CreatedStyleOptionEvent(command.StyleId, command.CheckId, command.Option)
                    .Apply(cmd => 
                        styleCache.Process(cmd).Map(cache => (cmd, cache)));
        }
        
        private static Either<Failure, (StyleEvent, StyleCache)> 
        ProcessCommand(this StyleCache styleCache, CreateStyleCustomOptionCommand command) {
            
            // Uses the same style-and-check addressing as plain options, with the custom option as
            // the payload.
            return            
                StyleEventCon.CreatedStyleCustomOptionEvent(command.StyleId, command.CheckId, command.CustomOption)
                    .Apply(cmd => 
                        styleCache.Process(cmd).Map(cache => (cmd, cache)));
        }
        
        private static Either<Failure, (StyleEvent, StyleCache)> 
        ProcessCommand(this StyleCache styleCache, CreateStyleFineTuningCommand command) {
            
            // Fine tuning entries follow the same style-and-check addressing as options.
            return            
                StyleEventCon.CreatedStyleFineTuningEvent(command.StyleId, command.CheckId, command.FineTuning)
                    .Apply(cmd => 
                        styleCache.Process(cmd).Map(cache => (cmd, cache)));
        }
        
        private static Either<Failure, (StyleEvent, StyleCache)> 
        ProcessCommand(this StyleCache styleCache, CreateStyleCustomCheckCommand command) {
            
            // No CheckId is passed for custom checks, only the style id and the custom check
            // itself.
            return            
                StyleEventCon.CreatedStyleCustomCheckEvent(command.StyleId, command.CustomCheck)
                    .Apply(cmd => 
                        styleCache.Process(cmd).Map(cache => (cmd, cache)));
        }
        
        private static Either<Failure, (StyleEvent, StyleCache)> 
        ProcessCommand(this StyleCache styleCache, CreateStyleGlobalSettingCommand command) {
            
            // Global settings also carry only the style id and the setting, with no check
            // involved.
            return            
                StyleEventCon.CreatedStyleGlobalSettingEvent(command.StyleId, command.GlobalSetting)
                    .Apply(cmd => 
                        styleCache.Process(cmd).Map(cache => (cmd, cache)));
        }
        
        private static Either<Failure, (StyleEvent, StyleCache)> 
        ProcessCommand(this StyleCache styleCache, UpdateStyleChoiceCommand command) {
            
            // Takes the same four arguments as the create-choice overload. Only the kind of event
            // differs, and how it changes the cache is up to Process.
            return            
                StyleEventCon.UpdatedStyleChoiceEvent(command.StyleId, command.CheckId, command.Group, command.Choice)
                    .Apply(cmd => 
                        styleCache.Process(cmd).Map(cache => (cmd, cache)));
        }
        
        private static Either<Failure, (StyleEvent, StyleCache)> 
        ProcessCommand(this StyleCache styleCache, UpdateStyleOptionCommand command) {
            
            // Mirrors the create-option overload, but produces an update event.
            return            
                StyleEventCon.UpdatedStyleOptionEvent(command.StyleId, command.CheckId, command.Option)
                    .Apply(cmd => 
                        styleCache.Process(cmd).Map(cache => (cmd, cache)));
        }
        
        private static Either<Failure, (StyleEvent, StyleCache)> 
        ProcessCommand(this StyleCache styleCache, UpdateStyleCustomOptionCommand command) {
            
            // Mirrors the create-custom-option overload, but produces an update event.
            return            
                StyleEventCon.UpdatedStyleCustomOptionEvent(command.StyleId, command.CheckId, command.CustomOption)
                    .Apply(cmd => 
                        styleCache.Process(cmd).Map(cache => (cmd, cache)));
        }
        
        private static Either<Failure, (StyleEvent, StyleCache)> 
        ProcessCommand(this StyleCache styleCache, UpdateStyleFineTuningCommand command) {
            
            // Mirrors the create-fine-tuning overload, but produces an update event.
            return            
                StyleEventCon.UpdatedStyleFineTuningEvent(command.StyleId, command.CheckId, command.FineTuning)
                    .Apply(cmd => 
                        styleCache.Process(cmd).Map(cache => (cmd, cache)));
        }
        
        private static Either<Failure, (StyleEvent, StyleCache)> 
        ProcessCommand(this StyleCache styleCache, UpdateStyleCustomCheckCommand command) {
            
            // As with creation, the update is keyed by style id alone and carries the whole custom
            // check.
            return            
                StyleEventCon.UpdatedStyleCustomCheckEvent(command.StyleId, command.CustomCheck)
                    .Apply(cmd => 
                        styleCache.Process(cmd).Map(cache => (cmd, cache)));
        }
        
        private static Either<Failure, (StyleEvent, StyleCache)> 
        ProcessCommand(this StyleCache styleCache, UpdateStyleGlobalSettingCommand command) {
            
            // Passes the whole global setting for the given style, as the create overload does.
            return            
                StyleEventCon.UpdatedStyleGlobalSettingEvent(command.StyleId, command.GlobalSetting)
                    .Apply(cmd => 
                        styleCache.Process(cmd).Map(cache => (cmd, cache)));
        }
        
        private static Either<Failure, (StyleEvent, StyleCache)> 
        ProcessCommand(this StyleCache styleCache, DeleteStyleChoiceCommand command) {
            
            // Deletion passes the full choice and its group, not just a key, so the event holds
            // the same four values used to create the choice.
            return            
                StyleEventCon.DeletedStyleChoiceEvent(command.StyleId, command.CheckId, command.Group, command.Choice)
                    .Apply(cmd => 
                        styleCache.Process(cmd).Map(cache => (cmd, cache)));
        }
        
        private static Either<Failure, (StyleEvent, StyleCache)> 
        ProcessCommand(this StyleCache styleCache, DeleteStyleOptionCommand command) {
            
            // Removal passes the option value itself alongside the style and check ids.
            return            
                StyleEventCon.DeletedStyleOptionEvent(command.StyleId, command.CheckId, command.Option)
                    .Apply(cmd => 
                        styleCache.Process(cmd).Map(cache => (cmd, cache)));
        }
        
        private static Either<Failure, (StyleEvent, StyleCache)> 
        ProcessCommand(this StyleCache styleCache, DeleteStyleCustomOptionCommand command) {
            
            // Removal passes the custom option value itself alongside the style and check ids.
            return            
                StyleEventCon.DeletedStyleCustomOptionEvent(command.StyleId, command.CheckId, command.CustomOption)
                    .Apply(cmd => 
                        styleCache.Process(cmd).Map(cache => (cmd, cache)));
        }
        
        private static Either<Failure, (StyleEvent, StyleCache)> 
        ProcessCommand(this StyleCache styleCache, DeleteStyleFineTuningCommand command) {
            
            // Removal passes the fine tuning value itself alongside the style and check ids.
            return            
                StyleEventCon.DeletedStyleFineTuningEvent(command.StyleId, command.CheckId, command.FineTuning)
                    .Apply(cmd => 
                        styleCache.Process(cmd).Map(cache => (cmd, cache)));
        }
        
        private static Either<Failure, (StyleEvent, StyleCache)> 
        ProcessCommand(this StyleCache styleCache, DeleteStyleCustomCheckCommand command) {
            
            // Removal is keyed by style id and carries the whole custom check, matching its create
            // and update overloads.
            return            
                StyleEventCon.DeletedStyleCustomCheckEvent(command.StyleId, command.CustomCheck)
                    .Apply(cmd => 
                        styleCache.Process(cmd).Map(cache => (cmd, cache)));
        }
        
        private static Either<Failure, (StyleEvent, StyleCache)> 
        ProcessCommand(this StyleCache styleCache, DeleteStyleGlobalSettingCommand command) {
            
            // The last overload removes a global setting, passing the style id and the setting.
            // Like every handler above, it returns the failure from Process if the cache rejects
            // the event.
            return            
                StyleEventCon.DeletedStyleGlobalSettingEvent(command.StyleId, command.GlobalSetting)
                    .Apply(cmd => 
                        styleCache.Process(cmd).Map(cache => (cmd, cache)));
        }
        
        
        #endregion

    }
}
