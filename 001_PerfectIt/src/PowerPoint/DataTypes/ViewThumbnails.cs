/*
 * Defines the thumbnails case of the closed set of presentation view types as a class with no
 * instance fields, so every instance carries the same meaning and differs only by reference.
 * Equality, ordering, hashing, matching and serialization are all written so that any two non-null
 * instances count as the same value, and null sorts below an instance. Against other cases of the
 * set, the ordering falls back to comparing each case's Tag number. Each public member wraps its
 * work in the same tracing envelope. It logs entry with its argument names and values, takes a
 * start timestamp, and logs the leave with both timestamps and either the result or the caught
 * exception, which is then rethrown.
 */
using System;
using System.Runtime.Serialization;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using LanguageExt;
using static LanguageExt.Prelude;

namespace PerfectIt.PowerPoint.DataTypes
{
    /// <summary>
    /// Sealed, so no subclass can add state, and the equality and ordering below can treat all
    /// non-null instances as one value.
    /// </summary>
    [Serializable()]
    public sealed class ViewThumbnails :
        _PresentationViewTypeBase,
        IEquatable<ViewThumbnails>,
        IComparable<ViewThumbnails>,
        IComparable
    {
        /// <summary>
        /// Fixed number for this case. CompareTo(PresentationViewType) compares it against another
        /// case's Tag to order mixed cases. A case with a smaller Tag makes this one sort after it.
        /// </summary>
        public override int
        Tag =>
            11;

        /// <summary>
        /// Exhaustive match over all twelve cases: a caller must supply one delegate per case, but
        /// only the ViewThumbnails delegate is ever invoked here, with this instance. The others
        /// are logged on entry and otherwise ignored. If the ViewThumbnails delegate is null,
        /// invoking it throws NullReferenceException, which takes the catch path below and is
        /// rethrown.
        /// </summary>
        public override RETURN
        Match<RETURN>(
            Func<ViewSlide, RETURN> ViewSlide,
            Func<ViewSlideMaster, RETURN> ViewSlideMaster,
            Func<ViewNotesPage, RETURN> ViewNotesPage,
            Func<ViewHandoutMaster, RETURN> ViewHandoutMaster,
            Func<ViewNotesMaster, RETURN> ViewNotesMaster,
            Func<ViewOutline, RETURN> ViewOutline,
            Func<ViewSlideSorter, RETURN> ViewSlideSorter,
            Func<ViewTitleMaster, RETURN> ViewTitleMaster,
            Func<ViewNormal, RETURN> ViewNormal,
            Func<ViewPrintPreview, RETURN> ViewPrintPreview,
            Func<ViewThumbnails, RETURN> ViewThumbnails,
            Func<ViewMasterThumbnails, RETURN> ViewMasterThumbnails)
        {
            // The two arrays are parallel: the name at each index pairs with the value at the same
            // index. Keep them in the same order as the parameter list if a case is added or
            // removed.
            logger.TraceEnter("Match(Func`2, Func`2, Func`2, Func`2, Func`2, Func`2, Func`2, Func`2, Func`2, Func`2, Func`2, Func`2)", null, new string[12]
            {
                "ViewSlide",
                "ViewSlideMaster",
                "ViewNotesPage",
                "ViewHandoutMaster",
                "ViewNotesMaster",
                "ViewOutline",
                "ViewSlideSorter",
                "ViewTitleMaster",
                "ViewNormal",
                "ViewPrintPreview",
                "ViewThumbnails",
                "ViewMasterThumbnails"
            }, new object[12]
            {
                ViewSlide,
                ViewSlideMaster,
                ViewNotesPage,
                ViewHandoutMaster,
                ViewNotesMaster,
                ViewOutline,
                ViewSlideSorter,
                ViewTitleMaster,
                ViewNormal,
                ViewPrintPreview,
                ViewThumbnails,
                ViewMasterThumbnails
            });
            // Raw Stopwatch ticks, not a duration. TraceLeave receives both the start and end tick
            // values to work out the elapsed time.
            var stopwatch = global::System.Diagnostics.Stopwatch.GetTimestamp();
            RETURN returns;
            try
            {
                // The only delegate called. Whatever it returns, or throws, becomes the result of
                // Match.
                returns = ViewThumbnails(this);
            }
            catch (Exception ex)
            {
                // Exceptions are reported under the single name "$exception", so the leave record
                // can be told apart from a normal return.
                string[] names = new string[1]
                {
                    "$exception"
                };
                object[] values = new object[1]
                {
                    ex
                };
                // Logs the leave even on failure, so every TraceEnter is matched by a TraceLeave.
                logger.TraceLeave("Match(Func`2, Func`2, Func`2, Func`2, Func`2, Func`2, Func`2, Func`2, Func`2, Func`2, Func`2, Func`2)", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), names, values);
                // A bare throw rethrows the same exception with its original stack trace, so
                // callers see the delegate's failure unchanged.
                throw;
            }
            // A normal return is logged under a null name with the result as its value, the same
            // shape every other member here uses for return values.
            logger.TraceLeave("Match(Func`2, Func`2, Func`2, Func`2, Func`2, Func`2, Func`2, Func`2, Func`2, Func`2, Func`2, Func`2)", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), new string[1]
            {
                null
            }, new object[1]
            {
                returns
            });
            return returns;
        }

        /// <summary>
        /// The class has no fields, so construction sets nothing. The body only records the enter
        /// and leave trace events.
        /// </summary>
        public
        ViewThumbnails()
        {
            // Null name and value arrays mean there are no arguments to record.
            logger.TraceEnter(".ctor()", null, null, null);
            var stopwatch = global::System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
            }
            catch (Exception ex)
            {
                string[] names = new string[1]
                {
                    "$exception"
                };
                object[] values = new object[1]
                {
                    ex
                };
                logger.TraceLeave(".ctor()", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), names, values);
                throw;
            }
            // Null arrays here mean there is no return value to record, unlike the members that
            // return a result.
            logger.TraceLeave(".ctor()", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
        }

        /// <summary>
        /// Static factory equivalent to the public constructor. The construction is traced twice:
        /// once inside the constructor and once here, with the new instance logged as the result.
        /// </summary>
        public static ViewThumbnails
        New()
        {
            logger.TraceEnter("New()", null, null, null);
            var stopwatch = global::System.Diagnostics.Stopwatch.GetTimestamp();
            ViewThumbnails result;
            try
            {
                // A constructor failure is caught and logged under New before being rethrown.
                result = new ViewThumbnails();
            }
            catch (Exception ex)
            {
                string[] names = new string[1]
                {
                    "$exception"
                };
                object[] values = new object[1]
                {
                    ex
                };
                logger.TraceLeave("New()", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), names, values);
                throw;
            }
            logger.TraceLeave("New()", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), new string[1]
            {
                null
            }, new object[1]
            {
                result
            });
            return result;
        }

        /// <summary>
        /// Deconstruct with no out parameters, since the case carries no data to take apart. It
        /// only emits trace events.
        /// </summary>
        public void
        Deconstruct()
        {
            // Traced the same way as every other member, even though there is no work between the
            // enter and leave events.
            logger.TraceEnter("Deconstruct()", null, null, null);
            var stopwatch = global::System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
            }
            catch (Exception ex)
            {
                string[] names = new string[1]
                {
                    "$exception"
                };
                object[] values = new object[1]
                {
                    ex
                };
                logger.TraceLeave("Deconstruct()", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), names, values);
                throw;
            }
            logger.TraceLeave("Deconstruct()", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
        }

        /// <summary>
        /// Deserialization constructor. With no fields to restore it reads nothing from info, and
        /// unlike the other members it logs no trace events.
        /// </summary>
        private
        ViewThumbnails(
            SerializationInfo info,
            StreamingContext context)
        {
        }

        /// <summary>
        /// Writes nothing into info because there is no state. The matching private constructor
        /// above likewise reads nothing back, so a round trip yields an equivalent instance.
        /// </summary>
        public void
        GetObjectData(
            SerializationInfo info,
            StreamingContext context)
        {
            logger.TraceEnter("GetObjectData(SerializationInfo, StreamingContext)", null, new string[2]
            {
                "info",
                "context"
            }, new object[2]
            {
                info,
                context
            });
            var stopwatch = global::System.Diagnostics.Stopwatch.GetTimestamp();
            // Nothing to serialize, so only the trace events wrap this empty step.
            try
            {
            }
            catch (Exception ex)
            {
                string[] names = new string[1]
                {
                    "$exception"
                };
                object[] values = new object[1]
                {
                    ex
                };
                logger.TraceLeave("GetObjectData(SerializationInfo, StreamingContext)", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), names, values);
                throw;
            }
            logger.TraceLeave("GetObjectData(SerializationInfo, StreamingContext)", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
        }

        /// <summary>
        /// Two references are equal if they are the same object (including both null), or if x is
        /// non-null and Equals accepts y. Since Equals(ViewThumbnails) is true for any non-null
        /// argument, any two non-null instances compare equal. Null on exactly one side gives
        /// false.
        /// </summary>
        public static bool
        operator ==(
            ViewThumbnails x,
            ViewThumbnails y)
        {
            logger.TraceEnter("op_Equality(ViewThumbnails, ViewThumbnails)", null, new string[2]
            {
                "x",
                "y"
            }, new object[2]
            {
                x,
                y
            });
            var stopwatch = global::System.Diagnostics.Stopwatch.GetTimestamp();
            bool result;
            try
            {
                // The object casts force reference comparison, so this check does not call the
                // operator again. The null-conditional call yields false when x is null and y is
                // not.
                result = ((object)x == y || (x?.Equals(y) ?? false));
            }
            catch (Exception ex)
            {
                string[] names = new string[1]
                {
                    "$exception"
                };
                object[] values = new object[1]
                {
                    ex
                };
                logger.TraceLeave("op_Equality(ViewThumbnails, ViewThumbnails)", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), names, values);
                throw;
            }
            logger.TraceLeave("op_Equality(ViewThumbnails, ViewThumbnails)", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), new string[1]
            {
                null
            }, new object[1]
            {
                result
            });
            return result;
        }

        /// <summary>
        /// Defined as the negation of ==, so both operators always agree, including for null
        /// operands.
        /// </summary>
        public static bool
        operator !=(
            ViewThumbnails x,
            ViewThumbnails y)
        {
            logger.TraceEnter("op_Inequality(ViewThumbnails, ViewThumbnails)", null, new string[2]
            {
                "x",
                "y"
            }, new object[2]
            {
                x,
                y
            });
            var stopwatch = global::System.Diagnostics.Stopwatch.GetTimestamp();
            bool result;
            try
            {
                // Delegates to the == operator above, which logs its own trace events nested
                // inside these.
                result = !(x == y);
            }
            catch (Exception ex)
            {
                string[] names = new string[1]
                {
                    "$exception"
                };
                object[] values = new object[1]
                {
                    ex
                };
                logger.TraceLeave("op_Inequality(ViewThumbnails, ViewThumbnails)", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), names, values);
                throw;
            }
            logger.TraceLeave("op_Inequality(ViewThumbnails, ViewThumbnails)", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), new string[1]
            {
                null
            }, new object[1]
            {
                result
            });
            return result;
        }

        /// <summary>
        /// True only when x is non-null and y is null: CompareTo returns 1 for a null argument and
        /// 0 otherwise. Example: instance &gt; null is true, while instance &gt; instance is false.
        /// </summary>
        public static bool
        operator >(
            ViewThumbnails x,
            ViewThumbnails y)
        {
            logger.TraceEnter("op_GreaterThan(ViewThumbnails, ViewThumbnails)", null, new string[2]
            {
                "x",
                "y"
            }, new object[2]
            {
                x,
                y
            });
            var stopwatch = global::System.Diagnostics.Stopwatch.GetTimestamp();
            bool result;
            try
            {
                // The reference check short-circuits identical and both-null operands to false
                // before CompareTo is reached, and the null check on x keeps the call from running
                // on a null receiver.
                result = ((object)x != y && (object)x != null && x.CompareTo(y) > 0);
            }
            catch (Exception ex)
            {
                string[] names = new string[1]
                {
                    "$exception"
                };
                object[] values = new object[1]
                {
                    ex
                };
                logger.TraceLeave("op_GreaterThan(ViewThumbnails, ViewThumbnails)", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), names, values);
                throw;
            }
            logger.TraceLeave("op_GreaterThan(ViewThumbnails, ViewThumbnails)", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), new string[1]
            {
                null
            }, new object[1]
            {
                result
            });
            return result;
        }

        /// <summary>
        /// Mirror of &gt;: true only when x is null and y is not. CompareTo(ViewThumbnails) never
        /// returns a negative value, so the final clause is always false for a non-null x.
        /// </summary>
        public static bool
        operator <(
            ViewThumbnails x,
            ViewThumbnails y)
        {
            logger.TraceEnter("op_LessThan(ViewThumbnails, ViewThumbnails)", null, new string[2]
            {
                "x",
                "y"
            }, new object[2]
            {
                x,
                y
            });
            var stopwatch = global::System.Diagnostics.Stopwatch.GetTimestamp();
            bool result;
            try
            {
                // Evaluation order matters. The first clause excludes both-null, and the second
                // catches null x with non-null y. The CompareTo call is reached only when x is
                // non-null, because null x and null y were already ruled out.
                result = ((object)x != y && (((object)x == null && (object)y != null) || x.CompareTo(y) < 0));
            }
            catch (Exception ex)
            {
                string[] names = new string[1]
                {
                    "$exception"
                };
                object[] values = new object[1]
                {
                    ex
                };
                logger.TraceLeave("op_LessThan(ViewThumbnails, ViewThumbnails)", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), names, values);
                throw;
            }
            logger.TraceLeave("op_LessThan(ViewThumbnails, ViewThumbnails)", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), new string[1]
            {
                null
            }, new object[1]
            {
                result
            });
            return result;
        }

        /// <summary>
        /// True for identical references, and for any non-null x, because CompareTo returns 0 or 1.
        /// False only when x is null and y is not. Example: null &gt;= instance is false.
        /// </summary>
        public static bool
        operator >=(
            ViewThumbnails x,
            ViewThumbnails y)
        {
            logger.TraceEnter("op_GreaterThanOrEqual(ViewThumbnails, ViewThumbnails)", null, new string[2]
            {
                "x",
                "y"
            }, new object[2]
            {
                x,
                y
            });
            var stopwatch = global::System.Diagnostics.Stopwatch.GetTimestamp();
            bool result;
            try
            {
                // When x is null and y is not, both clauses fail without calling CompareTo, so no
                // null receiver is dereferenced.
                result = ((object)x == y || ((object)x != null && x.CompareTo(y) >= 0));
            }
            catch (Exception ex)
            {
                string[] names = new string[1]
                {
                    "$exception"
                };
                object[] values = new object[1]
                {
                    ex
                };
                logger.TraceLeave("op_GreaterThanOrEqual(ViewThumbnails, ViewThumbnails)", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), names, values);
                throw;
            }
            logger.TraceLeave("op_GreaterThanOrEqual(ViewThumbnails, ViewThumbnails)", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), new string[1]
            {
                null
            }, new object[1]
            {
                result
            });
            return result;
        }

        /// <summary>
        /// False only when x is non-null and y is null, where CompareTo returns 1. Identical
        /// references, and null on the left, give true.
        /// </summary>
        public static bool
        operator <=(
            ViewThumbnails x,
            ViewThumbnails y)
        {
            logger.TraceEnter("op_LessThanOrEqual(ViewThumbnails, ViewThumbnails)", null, new string[2]
            {
                "x",
                "y"
            }, new object[2]
            {
                x,
                y
            });
            var stopwatch = global::System.Diagnostics.Stopwatch.GetTimestamp();
            bool result;
            try
            {
                // The last clause runs only when x is non-null: both-null is caught by the first
                // clause, and null x with non-null y by the second.
                result = ((object)x == y || ((object)x == null && (object)y != null) || x.CompareTo(y) <= 0);
            }
            catch (Exception ex)
            {
                string[] names = new string[1]
                {
                    "$exception"
                };
                object[] values = new object[1]
                {
                    ex
                };
                logger.TraceLeave("op_LessThanOrEqual(ViewThumbnails, ViewThumbnails)", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), names, values);
                throw;
            }
            logger.TraceLeave("op_LessThanOrEqual(ViewThumbnails, ViewThumbnails)", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), new string[1]
            {
                null
            }, new object[1]
            {
                result
            });
            return result;
        }

        /// <summary>
        /// With no fields to compare, any non-null ViewThumbnails is equal to this one, and null is
        /// not. This is what makes == treat all instances as one value.
        /// </summary>
        public bool
        Equals(
            ViewThumbnails other)
        {
            logger.TraceEnter("Equals(ViewThumbnails)", null, new string[1]
            {
                "other"
            }, new object[1]
            {
                other
            });
            var stopwatch = global::System.Diagnostics.Stopwatch.GetTimestamp();
            bool flag;
            bool result;
            try
            {
                // isnull from the LanguageExt Prelude reports whether the argument is null. The
                // negation turns it into the equality result.
                flag = !isnull(other);
                result = flag;
            }
            catch (Exception ex)
            {
                string[] names = new string[1]
                {
                    "$exception"
                };
                object[] values = new object[1]
                {
                    ex
                };
                logger.TraceLeave("Equals(ViewThumbnails)", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), names, values);
                throw;
            }
            logger.TraceLeave("Equals(ViewThumbnails)", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), new string[1]
            {
                null
            }, new object[1]
            {
                result
            });
            return result;
        }

        /// <summary>
        /// Accepts any object. Anything that is not a ViewThumbnails, including null and other view
        /// cases, is unequal. A ViewThumbnails is passed to the typed overload.
        /// </summary>
        public override bool
        Equals(object obj)
        {
            logger.TraceEnter("Equals(Object)", null, new string[1]
            {
                "obj"
            }, new object[1]
            {
                obj
            });
            var stopwatch = global::System.Diagnostics.Stopwatch.GetTimestamp();
            bool result;
            try
            {
                // The as cast yields null for other types instead of throwing, so a non-matching
                // type simply takes the false branch.
                var other = obj as ViewThumbnails;
                // The null check guards the typed overload. A non-null other always makes it
                // return true.
                result = ((object)other != null && Equals(other));
            }
            catch (Exception ex)
            {
                string[] names = new string[1]
                {
                    "$exception"
                };
                object[] values = new object[1]
                {
                    ex
                };
                logger.TraceLeave("Equals(Object)", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), names, values);
                throw;
            }
            logger.TraceLeave("Equals(Object)", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), new string[1]
            {
                null
            }, new object[1]
            {
                result
            });
            return result;
        }

        /// <summary>
        /// Overload for the shared base type of the view cases. It behaves like Equals(object):
        /// only another ViewThumbnails is equal, and every other case is not.
        /// </summary>
        public override bool
        Equals(PresentationViewType obj)
        {
            logger.TraceEnter("Equals(PresentationViewType)", null, new string[1]
            {
                "obj"
            }, new object[1]
            {
                obj
            });
            var stopwatch = global::System.Diagnostics.Stopwatch.GetTimestamp();
            bool result;
            try
            {
                var other = obj as ViewThumbnails;
                // The cast fails for every other case, giving false without consulting Tag.
                // Equality between cases never rests on their Tag numbers.
                result = ((object)other != null && Equals(other));
            }
            catch (Exception ex)
            {
                string[] names = new string[1]
                {
                    "$exception"
                };
                object[] values = new object[1]
                {
                    ex
                };
                logger.TraceLeave("Equals(PresentationViewType)", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), names, values);
                throw;
            }
            logger.TraceLeave("Equals(PresentationViewType)", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), new string[1]
            {
                null
            }, new object[1]
            {
                result
            });
            return result;
        }

        /// <summary>
        /// A ViewThumbnails argument is ordered by the typed overload (result 0). Anything else,
        /// including null and other view cases, returns 1, so this instance sorts after it. Unlike
        /// the PresentationViewType overload, Tag is not consulted here.
        /// </summary>
        public override int
        CompareTo(object obj)
        {
            logger.TraceEnter("CompareTo(Object)", null, new string[1]
            {
                "obj"
            }, new object[1]
            {
                obj
            });
            var stopwatch = global::System.Diagnostics.Stopwatch.GetTimestamp();
            int result;
            try
            {
                var other = obj as ViewThumbnails;
                // For a non-null ViewThumbnails, the typed CompareTo always yields 0, so the only
                // possible results here are 0 and 1.
                result = ((object)other != null) ? CompareTo(other) : 1;
            }
            catch (Exception ex)
            {
                string[] names = new string[1]
                {
                    "$exception"
                };
                object[] values = new object[1]
                {
                    ex
                };
                logger.TraceLeave("CompareTo(Object)", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), names, values);
                throw;
            }
            logger.TraceLeave("CompareTo(Object)", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), new string[1]
            {
                null
            }, new object[1]
            {
                result
            });
            return result;
        }

        /// <summary>
        /// Orders this case against any view case. Another ViewThumbnails compares as 0, null gives
        /// 1, and any other case is ordered by Tag. For example, a case whose Tag is larger than 11
        /// yields a negative result, so thumbnails sorts before it.
        /// </summary>
        public override int
        CompareTo(PresentationViewType obj)
        {
            logger.TraceEnter("CompareTo(PresentationViewType)", null, new string[1]
            {
                "obj"
            }, new object[1]
            {
                obj
            });
            var stopwatch = global::System.Diagnostics.Stopwatch.GetTimestamp();
            int result;
            try
            {
                var other = obj as ViewThumbnails;
                // Branch order: a successful cast goes to the typed CompareTo; otherwise a null
                // obj returns 1, and a non-null obj of another case compares the Tags with
                // int.CompareTo.
                int returns = ((object)other == null) ? ((!((object)obj == null)) ? Tag.CompareTo(obj.Tag) : 1) : CompareTo(other);
                result = returns;
            }
            catch (Exception ex)
            {
                string[] names = new string[1]
                {
                    "$exception"
                };
                object[] values = new object[1]
                {
                    ex
                };
                logger.TraceLeave("CompareTo(PresentationViewType)", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), names, values);
                throw;
            }
            logger.TraceLeave("CompareTo(PresentationViewType)", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), new string[1]
            {
                null
            }, new object[1]
            {
                result
            });
            return result;
        }

        /// <summary>
        /// Instances are indistinguishable, so any non-null other compares as equal (0). Null
        /// returns 1, placing null before every instance. Negative results never occur, which the
        /// &lt; and &lt;= operators rely on.
        /// </summary>
        public int
        CompareTo(
            ViewThumbnails other)
        {
            logger.TraceEnter("CompareTo(ViewThumbnails)", null, new string[1]
            {
                "other"
            }, new object[1]
            {
                other
            });
            var stopwatch = global::System.Diagnostics.Stopwatch.GetTimestamp();
            int returns;
            int result;
            try
            {
                // The result is 1 when other is null and 0 otherwise, which is consistent with
                // Equals returning true for every non-null argument.
                returns = (isnull(other) ? 1 : 0);
                result = returns;
            }
            catch (Exception ex)
            {
                string[] names = new string[1]
                {
                    "$exception"
                };
                object[] values = new object[1]
                {
                    ex
                };
                logger.TraceLeave("CompareTo(ViewThumbnails)", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), names, values);
                throw;
            }
            logger.TraceLeave("CompareTo(ViewThumbnails)", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), new string[1]
            {
                null
            }, new object[1]
            {
                result
            });
            return result;
        }

        /// <summary>
        /// Every instance hashes to 0. This is consistent with Equals treating all instances as
        /// equal, since equal values must share a hash code.
        /// </summary>
        public override int
        GetHashCode()
        {
            logger.TraceEnter("GetHashCode()", null, null, null);
            var stopwatch = global::System.Diagnostics.Stopwatch.GetTimestamp();
            int returns;
            try
            {
                // A constant is enough because there is no field that could distinguish two
                // instances.
                returns = 0;
            }
            catch (Exception ex)
            {
                string[] names = new string[1]
                {
                    "$exception"
                };
                object[] values = new object[1]
                {
                    ex
                };
                logger.TraceLeave("GetHashCode()", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), names, values);
                throw;
            }
            logger.TraceLeave("GetHashCode()", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), new string[1]
            {
                null
            }, new object[1]
            {
                returns
            });
            return returns;
        }

        /// <summary>
        /// Returns the case name as a constant, since there is no data to include.
        /// </summary>
        public override string
        ToString()
        {
            logger.TraceEnter("ToString()", null, null, null);
            var stopwatch = global::System.Diagnostics.Stopwatch.GetTimestamp();
            string returns;
            try
            {
                // Fixed text independent of the instance. Any instance prints the same.
                returns = "ViewThumbnails";
            }
            catch (Exception ex)
            {
                string[] names = new string[1]
                {
                    "$exception"
                };
                object[] values = new object[1]
                {
                    ex
                };
                logger.TraceLeave("ToString()", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), names, values);
                throw;
            }
            logger.TraceLeave("ToString()", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), new string[1]
            {
                null
            }, new object[1]
            {
                returns
            });
            return returns;
        }

        /// <summary>
        /// Copy-with-changes operation that takes no arguments, since there are no fields to
        /// change. It always returns a new instance rather than this one, which is still equal to
        /// this one under Equals and ==.
        /// </summary>
        public ViewThumbnails
        With()
        {
            logger.TraceEnter("With()", null, null, null);
            var stopwatch = global::System.Diagnostics.Stopwatch.GetTimestamp();
            ViewThumbnails result;
            try
            {
                // Goes through the traced constructor, so both the construction and this call
                // appear in the trace.
                result = new ViewThumbnails();
            }
            catch (Exception ex)
            {
                string[] names = new string[1]
                {
                    "$exception"
                };
                object[] values = new object[1]
                {
                    ex
                };
                logger.TraceLeave("With()", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), names, values);
                throw;
            }
            logger.TraceLeave("With()", null, stopwatch, global::System.Diagnostics.Stopwatch.GetTimestamp(), new string[1]
            {
                null
            }, new object[1]
            {
                result
            });
            return result;
        }

        /// <summary>
        /// One logger shared by all instances and static members of this type. It is named by the
        /// type and used by every trace call above.
        /// </summary>
        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(ViewThumbnails));
    }
}
