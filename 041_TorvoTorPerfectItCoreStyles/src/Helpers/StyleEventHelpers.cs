/*
 * Extension methods that read the EventId and the StyleId from any StyleEvent. Each method
 * switches on the runtime type of the event, matches it against one concrete event class per case,
 * and returns that class's own property. Both methods test the same 22 event classes in the same
 * order, and an event of any other type makes them throw ArgumentOutOfRangeException. Neither
 * method keeps state, so they can be called in any order.
 */
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using System;

namespace TorvoTor.PerfectIt.Core.Styles.Helpers
{
    /// <summary>
    /// Provides helper methods for accessing event data from Style events.
    /// </summary>
    public static class StyleEventHelpers
    {
        /// <summary>
        /// Gets the Event Id for a <see cref="StyleEvent"/>.
        /// (At present all Style Events have an EventId property.)
        /// </summary>
        /// <param name="evt">The Style event to get the EventId for.</param>
        /// <returns>The EventId of the event.</returns>
        public static Guid GetEventId(this StyleEvent evt)
        {
            // Cases are tested top to bottom and the first matching type pattern wins, so if one
            // listed class ever derived from another, the case listed earlier would handle it. A
            // null evt matches no type pattern and falls through to default, which throws rather
            // than returning an empty Guid.
            switch (evt)
            {
                // The seven Created cases cover choices, custom checks, custom options, the style
                // itself, fine tuning, global settings and options; the Deleted and Updated groups
                // below repeat this set.
                case CreatedStyleChoiceEvent createdStyleChoiceEvent:
                    return createdStyleChoiceEvent.EventId;
                case CreatedStyleCustomCheckEvent createdStyleCustomCheckEvent:
                    return createdStyleCustomCheckEvent.EventId;
                case CreatedStyleCustomOptionEvent createdStyleCustomOptionEvent:
                    return createdStyleCustomOptionEvent.EventId;
                // Each case binds a typed variable only to reach EventId on that concrete class,
                // so every case is a single return.
                case CreatedStyleEvent createdStyleEvent:
                    return createdStyleEvent.EventId;
                case CreatedStyleFineTuningEvent createdStyleFineTuningEvent:
                    return createdStyleFineTuningEvent.EventId;
                case CreatedStyleGlobalSettingEvent createdStyleGlobalSettingEvent:
                    return createdStyleGlobalSettingEvent.EventId;
                case CreatedStyleOptionEvent createdStyleOptionEvent:
                    return createdStyleOptionEvent.EventId;
                // For example, a DeletedStyleOptionEvent fails the first thirteen patterns,
                // matches here at DeletedStyleOptionEvent, and its EventId is returned unchanged.
                case DeletedStyleChoiceEvent deletedStyleChoiceEvent:
                    return deletedStyleChoiceEvent.EventId;
                case DeletedStyleCustomCheckEvent deletedStyleCustomCheckEvent:
                    return deletedStyleCustomCheckEvent.EventId;
                case DeletedStyleCustomOptionEvent deletedStyleCustomOptionEvent:
                    return deletedStyleCustomOptionEvent.EventId;
                case DeletedStyleEvent deletedStyleEvent:
                    return deletedStyleEvent.EventId;
                case DeletedStyleFineTuningEvent deletedStyleFineTuningEvent:
                    return deletedStyleFineTuningEvent.EventId;
                case DeletedStyleGlobalSettingEvent deletedStyleGlobalSettingEvent:
                    return deletedStyleGlobalSettingEvent.EventId;
                case DeletedStyleOptionEvent deletedStyleOptionEvent:
                    return deletedStyleOptionEvent.EventId;
                // PublishedStyleEvent is the only event class outside the Created, Deleted and
                // Updated groups.
                case PublishedStyleEvent publishedStyleEvent:
                    return publishedStyleEvent.EventId;
                // The Updated group follows the same order as the Created and Deleted groups,
                // which makes a case missing from any group easy to spot.
                case UpdatedStyleChoiceEvent updatedStyleChoiceEvent:
                    return updatedStyleChoiceEvent.EventId;
                case UpdatedStyleCustomCheckEvent updatedStyleCustomCheckEvent:
                    return updatedStyleCustomCheckEvent.EventId;
                case UpdatedStyleCustomOptionEvent updatedStyleCustomOptionEvent:
                    return updatedStyleCustomOptionEvent.EventId;
                case UpdatedStyleEvent updatedStyleEvent:
                    return updatedStyleEvent.EventId;
                case UpdatedStyleFineTuningEvent updatedStyleFineTuningEvent:
                    return updatedStyleFineTuningEvent.EventId;
                case UpdatedStyleGlobalSettingEvent updatedStyleGlobalSettingEvent:
                    return updatedStyleGlobalSettingEvent.EventId;
                case UpdatedStyleOptionEvent updatedStyleOptionEvent:
                    return updatedStyleOptionEvent.EventId;
                // Reached for null and for any StyleEvent subtype without a case, so a new event
                // class must get a case here and in GetStyleId, or both calls will throw for it.
                default:
                    throw new ArgumentOutOfRangeException("Style Event not supported.");
            }
        }

        /// <summary>
        /// Gets the Style Id for a <see cref="StyleEvent"/>.
        /// </summary>
        /// <param name="evt">The Style event to get the StyleId for.</param>
        /// <returns>The StyleId.</returns>
        public static StyleId GetStyleId(this StyleEvent evt)
        {
            // Same dispatch as GetEventId but returns the StyleId, which ties each event to the
            // style it acts on; adding or removing a case here without the same change in
            // GetEventId makes the two methods accept different sets of events.
            switch (evt)
            {
                // As above, the typed variable exists only to reach StyleId on the concrete class.
                case CreatedStyleChoiceEvent createdStyleChoiceEvent:
                    return createdStyleChoiceEvent.StyleId;
                case CreatedStyleCustomCheckEvent createdStyleCustomCheckEvent:
                    return createdStyleCustomCheckEvent.StyleId;
                case CreatedStyleCustomOptionEvent createdStyleCustomOptionEvent:
                    return createdStyleCustomOptionEvent.StyleId;
                case CreatedStyleEvent createdStyleEvent:
                    return createdStyleEvent.StyleId;
                case CreatedStyleFineTuningEvent createdStyleFineTuningEvent:
                    return createdStyleFineTuningEvent.StyleId;
                case CreatedStyleGlobalSettingEvent createdStyleGlobalSettingEvent:
                    return createdStyleGlobalSettingEvent.StyleId;
                case CreatedStyleOptionEvent createdStyleOptionEvent:
                    return createdStyleOptionEvent.StyleId;
                case DeletedStyleChoiceEvent deletedStyleChoiceEvent:
                    return deletedStyleChoiceEvent.StyleId;
                case DeletedStyleCustomCheckEvent deletedStyleCustomCheckEvent:
                    return deletedStyleCustomCheckEvent.StyleId;
                case DeletedStyleCustomOptionEvent deletedStyleCustomOptionEvent:
                    return deletedStyleCustomOptionEvent.StyleId;
                // A DeletedStyleEvent returns the StyleId of the style it deletes, the same way as
                // the events that act on parts of a style.
                case DeletedStyleEvent deletedStyleEvent:
                    return deletedStyleEvent.StyleId;
                case DeletedStyleFineTuningEvent deletedStyleFineTuningEvent:
                    return deletedStyleFineTuningEvent.StyleId;
                case DeletedStyleGlobalSettingEvent deletedStyleGlobalSettingEvent:
                    return deletedStyleGlobalSettingEvent.StyleId;
                case DeletedStyleOptionEvent deletedStyleOptionEvent:
                    return deletedStyleOptionEvent.StyleId;
                // PublishedStyleEvent also gives a StyleId, so publishing is tracked per style
                // like the other events.
                case PublishedStyleEvent publishedStyleEvent:
                    return publishedStyleEvent.StyleId;
                case UpdatedStyleChoiceEvent updatedStyleChoiceEvent:
                    return updatedStyleChoiceEvent.StyleId;
                case UpdatedStyleCustomCheckEvent updatedStyleCustomCheckEvent:
                    return updatedStyleCustomCheckEvent.StyleId;
                case UpdatedStyleCustomOptionEvent updatedStyleCustomOptionEvent:
                    return updatedStyleCustomOptionEvent.StyleId;
                // UpdatedStyleEvent sits between the custom-option and fine-tuning cases, matching
                // its place in the Created and Deleted groups.
                case UpdatedStyleEvent updatedStyleEvent:
                    return updatedStyleEvent.StyleId;
                case UpdatedStyleFineTuningEvent updatedStyleFineTuningEvent:
                    return updatedStyleFineTuningEvent.StyleId;
                case UpdatedStyleGlobalSettingEvent updatedStyleGlobalSettingEvent:
                    return updatedStyleGlobalSettingEvent.StyleId;
                case UpdatedStyleOptionEvent updatedStyleOptionEvent:
                    return updatedStyleOptionEvent.StyleId;
                // Null input and unlisted subtypes end here, just as in GetEventId, so callers get
                // an exception rather than a default StyleId.
                default:
                    throw new ArgumentOutOfRangeException("Style Event not supported.");
            }
        }
    }
}
