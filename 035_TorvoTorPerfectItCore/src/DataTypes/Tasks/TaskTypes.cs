/*
 * Defines a fixed set of eight document tasks. Each is a TaskType built once, on first read, from
 * a numeric id, an ordering number, and name, display-name and description text fetched through
 * o.gy. All gathers the cached tasks into a list sorted by each task's Order, and GetById searches
 * that list. Lookups through All or GetById therefore return the same instances as reading the
 * properties directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.PerfectIt.DataTypes.Tasks;
using TorvoTor.Utilities;
using LanguageExt;
#pragma warning disable 1591

namespace TorvoTor.PerfectIt.Core.DataTypes.Tasks
{
    [Serializable]
    public static class TaskTypes
    {
        /// <summary>
        /// Builds a new list on every read, so a caller may edit the result without affecting later
        /// reads. The order comes from each task's Order, not from the declaration order here or
        /// from the ids.
        /// </summary>
        public static List<TaskType> All => new List<TaskType>{AcceptTrackedChanges, RemoveCommentBoxes, UpdateToc, UpdateCrossReferences, TwoSpacesToOne, RemoveSpacesBeforePunctuation, RemoveSpacesAtEndOfParagraphs, ClearDocumentProperties}.OrderBy(a=>a.Order).ToList();

        /// <summary>
        /// Each backing field stays null until its property is first read. From then on the
        /// property keeps returning that same object.
        /// </summary>
        static TaskType acceptTrackedChanges;
        public static TaskType AcceptTrackedChanges => acceptTrackedChanges ?? (acceptTrackedChanges =  new TaskType(TaskId.New(1),6, TaskName.New(o.gy(-151126040)), TaskDisplayName.New(o.gy(-151126067)),TaskDescription.New(o.gy(-151126100))));

        static TaskType removeCommentBoxes;
        public static TaskType RemoveCommentBoxes => removeCommentBoxes ?? (removeCommentBoxes = new TaskType(TaskId.New(2),7, TaskName.New(o.gy(-151126947)), TaskDisplayName.New(o.gy(-151126988)),TaskDescription.New(o.gy(-151127019))));

        static TaskType updateToc;
        public static TaskType UpdateToc => updateToc ?? (updateToc = new TaskType(TaskId.New(3), 1, TaskName.New(o.gy(-151126826)), TaskDisplayName.New(o.gy(-151126842)),TaskDescription.New(o.gy(-151126873))));

        static TaskType updateCrossReferences;
        public static TaskType UpdateCrossReferences => updateCrossReferences ?? (updateCrossReferences = new TaskType(TaskId.New(4),2, TaskName.New(o.gy(-151126671)), TaskDisplayName.New(o.gy(-151126699)),TaskDescription.New(o.gy(-151126709))));

        static TaskType twoSpacesToOne;
        public static TaskType TwoSpacesToOne => twoSpacesToOne ?? (twoSpacesToOne = new TaskType(TaskId.New(5), 3, TaskName.New(o.gy(-151126573)), TaskDisplayName.New(o.gy(-151126578)),TaskDescription.New(o.gy(-151126635))));

        static TaskType removeSpacesBeforePunctuation;
        public static TaskType RemoveSpacesBeforePunctuation => removeSpacesBeforePunctuation ?? (removeSpacesBeforePunctuation = new TaskType(TaskId.New(6),5, TaskName.New(o.gy(-151133610)), TaskDisplayName.New(o.gy(-151133646)),TaskDescription.New(o.gy(-151133666))));

        static TaskType removeSpacesAtEndOfParagraphs;
        public static TaskType RemoveSpacesAtEndOfParagraphs => removeSpacesAtEndOfParagraphs ?? (removeSpacesAtEndOfParagraphs = new TaskType(TaskId.New(7),4, TaskName.New(o.gy(-151133510)), TaskDisplayName.New(o.gy(-151133562)),TaskDescription.New(o.gy(-151133331))));

        static TaskType clearDocumentProperties;
        public static TaskType ClearDocumentProperties => clearDocumentProperties ?? (clearDocumentProperties = new TaskType(TaskId.New(8),8, TaskName.New(o.gy(-151133378)), TaskDisplayName.New(o.gy(-151133412)),TaskDescription.New(o.gy(-151133188))));

        /// <summary>
        /// Searches a freshly built All list one item at a time. List.Find yields null when no id
        /// matches, and the implicit conversion to Option turns that into None rather than
        /// Some(null).
        /// </summary>
        public static Option<TaskType> GetById(TaskId id) => All.Find(a => a.Id == id);
    }
}
