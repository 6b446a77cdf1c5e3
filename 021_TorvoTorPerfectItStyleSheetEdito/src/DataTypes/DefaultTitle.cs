/*
 * Holds an immutable title record made of an application title and a style id, as the case with
 * Tag 1 of a StyleSheetEditorTitle union. Match, value equality, ordering, hashing, serialization,
 * With copies and lenses all work from those two fields. Equality and ordering test
 * ApplicationTitle first, then StyleId, through LanguageExt's default type-class instances, and
 * order against other title cases by Tag. Most members open a trace scope on the shared static
 * logger, log their parameters and pass their result through TraceExitObj.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using LanguageExt;
using LanguageExt.ClassInstances;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.StyleSheetEditor.DataTypes
{
    /// <summary>
    /// The private serialization constructor reads back the keys "ApplicationTitle" and "StyleId"
    /// that GetObjectData writes, so renaming a key on one side only breaks deserialization.
    /// </summary>
    [Serializable]
    public sealed class DefaultTitle
        : _StyleSheetEditorTitleBase,
          IEquatable<DefaultTitle>, IComparable<DefaultTitle>, IComparable
    {
        /// <summary>
        /// The fields are readonly, so a changed value always means a new instance, made through
        /// With or the lenses.
        /// </summary>
        public readonly string ApplicationTitle;

        public readonly PerfectIt.DataTypes.Styles.StyleId StyleId;

        /// <summary>
        /// No argument is checked, so either field can be null, and the equality, ordering and
        /// ToString code handles null fields.
        /// </summary>
        public DefaultTitle(string ApplicationTitle, PerfectIt.DataTypes.Styles.StyleId StyleId) : base()
        {
            using (ud.TraceEnter2(
                ud.Param("ApplicationTitle", ApplicationTitle),
                ud.Param("StyleId", StyleId)))
            {
                this.ApplicationTitle = ApplicationTitle;
                this.StyleId = StyleId;
            }
        }

        /// <summary>
        /// Sets the fields straight from the stored values without opening a trace scope.
        /// </summary>
        private DefaultTitle(SerializationInfo info, StreamingContext context)
        {
            ApplicationTitle = (string)info.GetValue("ApplicationTitle", typeof(string));
            StyleId = (PerfectIt.DataTypes.Styles.StyleId)info.GetValue("StyleId", typeof(PerfectIt.DataTypes.Styles.StyleId));
        }

        /// <summary>
        /// A single static logger is shared by every instance and every static member.
        /// </summary>
        private static LoggerAdapter ud = LogManagerAdapter.GetLogger(typeof(DefaultTitle));

        /// <summary>
        /// CompareTo(StyleSheetEditorTitle) uses this case number to order a DefaultTitle against
        /// the other title cases.
        /// </summary>
        public override int Tag => 1;


        /// <summary>
        /// Only the DefaultTitle function is called, with this instance. The AutosavedTitle
        /// function is just logged, and a null DefaultTitle function throws when it is invoked.
        /// </summary>
        public override RETURN Match<RETURN>(Func<DefaultTitle, RETURN> DefaultTitle, Func<AutosavedTitle, RETURN> AutosavedTitle)
        {
            using (ud.TraceEnter2(
                ud.Param("DefaultTitle", DefaultTitle),
                ud.Param("AutosavedTitle", AutosavedTitle)))
            {
                return ud.TraceExitObj(DefaultTitle(this));
            }
        }


        public static DefaultTitle New(string ApplicationTitle, PerfectIt.DataTypes.Styles.StyleId StyleId)
        {
            using (ud.TraceEnter2(
                ud.Param("ApplicationTitle", ApplicationTitle),
                ud.Param("StyleId", StyleId)))
            {
                return ud.TraceExitObj(new DefaultTitle(ApplicationTitle, StyleId));
            }
        }
        /// <summary>
        /// Lets callers write `var (title, id) = t;` and logs both outputs before the scope closes.
        /// </summary>
        public void Deconstruct(out string ApplicationTitle, out PerfectIt.DataTypes.Styles.StyleId StyleId)
        {
            using (ud.TraceEnter())
            {
                (ApplicationTitle, StyleId) = (this.ApplicationTitle, this.StyleId);
                ud.TraceLeave(ud.Param("ApplicationTitle", ApplicationTitle), ud.Param("StyleId", StyleId));
            }
        }

        /// <summary>
        /// Writes the two keys that the private constructor reads back.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            using (ud.TraceEnter2(
                ud.Param("info", info),
                ud.Param("context", context)))
            {
                info.AddValue("ApplicationTitle", ApplicationTitle);
                info.AddValue("StyleId", StyleId);
            }
        }

        public static bool operator ==(DefaultTitle x, DefaultTitle y)
        {
            using (ud.TraceEnter2(
                ud.Param("x", x),
                ud.Param("y", y)))
            {
                // The cast to object keeps the null test from calling this operator again. Two
                // nulls are equal through ReferenceEquals, a null x with a non-null y gives false,
                // and a non-null x falls through to Equals.
                return ud.TraceExitObj(ReferenceEquals(x, y) || (object)x != null && x.Equals(y));
            }
        }

        public static bool operator !=(DefaultTitle x, DefaultTitle y)
        {
            using (ud.TraceEnter2(
                ud.Param("x", x),
                ud.Param("y", y)))
            {
                return ud.TraceExitObj(!(x == y));
            }
        }

        public static bool operator >(DefaultTitle x, DefaultTitle y)
        {
            using (ud.TraceEnter2(
                ud.Param("x", x),
                ud.Param("y", y)))
            {
                // A null x or the same reference gives false, so null is never greater than
                // anything.
                return ud.TraceExitObj(!ReferenceEquals(x, y) && (object)x != null && x.CompareTo(y) > 0);
            }
        }

        public static bool operator <(DefaultTitle x, DefaultTitle y)
        {
            using (ud.TraceEnter2(
                ud.Param("x", x),
                ud.Param("y", y)))
            {
                // A null x with a different y gives true, so null sorts lowest, which fits
                // CompareTo returning 1 for a null argument.
                return ud.TraceExitObj(!ReferenceEquals(x, y) && ((object)x == null || x.CompareTo(y) < 0));
            }
        }

        public static bool operator >=(DefaultTitle x, DefaultTitle y)
        {
            using (ud.TraceEnter2(
                ud.Param("x", x),
                ud.Param("y", y)))
            {
                // The same reference or two nulls give true, and a null x with a non-null y gives
                // false.
                return ud.TraceExitObj(ReferenceEquals(x, y) || ((object)x != null) && x.CompareTo(y) >= 0);
            }
        }

        public static bool operator <=(DefaultTitle x, DefaultTitle y)
        {
            using (ud.TraceEnter2(
                ud.Param("x", x),
                ud.Param("y", y)))
            {
                // A null x is less than or equal to anything, matching how < treats null.
                return ud.TraceExitObj(ReferenceEquals(x, y) || (object)x == null || x.CompareTo(y) <= 0);
            }
        }

        /// <summary>
        /// Both fields must match under their type's default equality. A null other is never equal,
        /// and the trailing `true` only ends the chain of `&amp;&amp;`.
        /// </summary>
        public bool Equals(DefaultTitle other)
        {
            using (ud.TraceEnter2(
                ud.Param("other", other)))
            {
                return ud.TraceExitObj(
           !ReferenceEquals(other, null) &&
                                               /* type-classes to test fields for equality */
           default(EqDefault<string>).Equals(ApplicationTitle, other.ApplicationTitle) &&
                                                          /* type-classes to test fields for equality */
           default(EqDefault<PerfectIt.DataTypes.Styles.StyleId>).Equals(StyleId, other.StyleId) &&
                                               true);
            }
        }

        public override bool Equals(object obj)
        {
            using (ud.TraceEnter2(
                ud.Param("obj", obj)))
            {
                return ud.TraceExitObj(
           obj is DefaultTitle a &&
                                               Equals(a));
            }
        }


        /// <summary>
        /// An instance of another title case is never equal, even with the same field values,
        /// because the type pattern fails first.
        /// </summary>
        public override bool Equals(StyleSheetEditorTitle obj)
        {
            using (ud.TraceEnter2(
                ud.Param("obj", obj)))
            {
                return ud.TraceExitObj(
           obj is DefaultTitle x &&
                                               Equals(x));
            }
        }

        public override int CompareTo(object obj)
        {
            using (ud.TraceEnter2(
                ud.Param("obj", obj)))
            {
                // Any object that is not a DefaultTitle, null included, makes this instance
                // compare greater (1).
                return ud.TraceExitObj(
           obj is DefaultTitle x
                                          ? CompareTo(x)
                                          : 1);
            }
        }

        public override int CompareTo(StyleSheetEditorTitle obj)
        {
            using (ud.TraceEnter2(
                ud.Param("obj", obj)))
            {
                // A null gives 1, and another case is ordered by Tag. For example, against a case
                // whose Tag is 2, 1.CompareTo(2) gives -1, so this instance sorts first.
                return ud.TraceExitObj(
           obj is DefaultTitle x
                                          ? CompareTo(x)
                                          : obj is null ? 1 : Tag.CompareTo(obj.Tag));
            }
        }

        /// <summary>
        /// Compares the fields in order: ApplicationTitle settles the result unless the titles are
        /// equal. For example, ("A", s9) against ("B", s1) is negative whatever the style ids are.
        /// </summary>
        public int CompareTo(DefaultTitle other)
        {
            using (ud.TraceEnter2(
                ud.Param("other", other)))
            {
                int res;
                /* special-case if `other` is null */
                if (ReferenceEquals(other, null)) return ud.TraceExitObj(1);

                res = 0;

                /* use the type-class to compare the structures fields */
                res = default(OrdDefault<string>).Compare(ApplicationTitle, other.ApplicationTitle);
                if (res != 0) return ud.TraceExitObj(res);

                /* use the type-class to compare the structures fields */
                res = default(OrdDefault<PerfectIt.DataTypes.Styles.StyleId>).Compare(StyleId, other.StyleId);
                if (res != 0) return ud.TraceExitObj(res);
                return ud.TraceExitObj(0);
            }
        }

        /// <summary>
        /// Hash code for current instance.
        /// </summary>
        public override int GetHashCode()
        {
            using (ud.TraceEnter())
            {
                unchecked
                {
                    // Uses the FNV-1a offset basis and prime (16777619), and the unchecked block
                    // lets the multiplications wrap. Equal instances hash alike because the same
                    // two fields feed both Equals and the hash.
                    var hash = -2128831035;

                    /* Use the type-class to get the hash of the 'ApplicationTitle */
                    hash = (default(HashableDefault<string>).GetHashCode(ApplicationTitle) ^ hash) * 16777619;

                    /* Use the type-class to get the hash of the 'StyleId */
                    hash = (default(HashableDefault<PerfectIt.DataTypes.Styles.StyleId>).GetHashCode(StyleId) ^ hash) * 16777619;

                    return ud.TraceExitObj(hash);
                }
            }
        }


        public override string ToString()
        {
            using (ud.TraceEnter2(
                ))
            {
                var res = new StringBuilder("DefaultTitle(");
                res.Append(ReferenceEquals(ApplicationTitle, null) ? "null" : "\"" + ApplicationTitle);
                res.Append(", ");
                // A null StyleId prints as the literal null, and any other value prints through
                // its own ToString via string.Format.
                res.Append(ReferenceEquals(StyleId, null) ? "null" : string.Format("{0}", StyleId));
                res.Append(')');
                return ud.TraceExitObj(res.ToString());
            }
        }

        /// <summary>
        /// A null argument means "keep the current value". For example, t.With(StyleId: s2) keeps
        /// t's title, so neither With nor the lenses built on it can set a field to null.
        /// </summary>
        public DefaultTitle With(string ApplicationTitle = null, PerfectIt.DataTypes.Styles.StyleId StyleId = null)
        {
            using (ud.TraceEnter2(
                ud.Param("ApplicationTitle", ApplicationTitle),
                ud.Param("StyleId", StyleId)))
            {
                return ud.TraceExitObj(new DefaultTitle(

               ApplicationTitle ?? this.ApplicationTitle,

               StyleId ?? this.StyleId));
            }
        }


        /// <summary>
        /// Lens for getting and setting ApplicationTitle
        /// </summary>
        public static Lens<DefaultTitle, string> applicationTitle { get; }
            = Lens<DefaultTitle, string>.New(m => m.ApplicationTitle, v => m => m.With(ApplicationTitle: v));

        /// <summary>
        /// Lens for getting and setting StyleId
        /// </summary>
        public static Lens<DefaultTitle, PerfectIt.DataTypes.Styles.StyleId> styleId { get; }
            = Lens<DefaultTitle, PerfectIt.DataTypes.Styles.StyleId>.New(m => m.StyleId, v => m => m.With(StyleId: v));
    }
}
