/*
 * Holds the fourteen fields of one style entry as an immutable, serializable value with
 * value-based equality, ordering and hashing. Instances come from the public constructor, New or
 * Empty. Later changes go through With or the static lenses, and each of these returns a fresh
 * instance instead of altering the current one. Equals, CompareTo, GetHashCode, ToString, With and
 * the serialization pair all walk the fields in the same declared order. A new field therefore has
 * to be added to every one of them to keep them consistent. Every public member logs its entry and
 * exit through the shared tracer.
 */
using System;

namespace TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy {
   using TorvoTor.PerfectIt.DataTypes.Styles;
   using TorvoTor.Logging.NLog.Tracer.Adapters;
   using LanguageExt;
   using LanguageExt.ClassInstances;
   using static LanguageExt.Prelude;
   using System.Text;

   /// <summary>
   /// The class is sealed and every property is get-only, so an instance never changes after
   /// construction. This lets it be compared, hashed and shared freely. Equality and ordering are
   /// both defined over all fourteen fields.
   /// </summary>
   [Serializable]
   public sealed class StyleItemViewModel : IEquatable<StyleItemViewModel>, IComparable<StyleItemViewModel>, IComparable {
      /// <summary>
      /// A single logger is shared by all instances. It records entry, the arguments, the result or
      /// the exception of each member.
      /// </summary>
      static readonly LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(StyleItemViewModel));

      /// <summary>
      /// These are the seed and multiplier for GetHashCode. Each field's hash is XORed into the
      /// running value, which is then multiplied by the prime.
      /// </summary>
      const int FnvOffsetBasis = -2128831035;
      const int FnvPrime = 16777619;

      /// <summary>
      /// This constructor only stores the arguments. It does no validation, so null strings and any
      /// int values are kept as given.
      /// </summary>
      public StyleItemViewModel(
         StyleUniqueId UniqueId,
         string SearchFor,
         string ReplaceWith,
         bool IgnoreWord,
         string StyleRuleDescription,
         string StyleRulePreferenceName,
         int StyleRulePreferenceId,
         string WordComment,
         string TestName,
         int TestNumber,
         bool CaseSensitive,
         string ReportDescription,
         string SectionToDisplay,
         bool Hidden) {

         log.TraceEnter(UniqueId, SearchFor, ReplaceWith, IgnoreWord, StyleRuleDescription, StyleRulePreferenceName, StyleRulePreferenceId, WordComment, TestName, TestNumber, CaseSensitive, ReportDescription, SectionToDisplay, Hidden);
         try {
            this.UniqueId = UniqueId;
            this.SearchFor = SearchFor;
            this.ReplaceWith = ReplaceWith;
            this.IgnoreWord = IgnoreWord;
            this.StyleRuleDescription = StyleRuleDescription;
            this.StyleRulePreferenceName = StyleRulePreferenceName;
            this.StyleRulePreferenceId = StyleRulePreferenceId;
            this.WordComment = WordComment;
            this.TestName = TestName;
            this.TestNumber = TestNumber;
            this.CaseSensitive = CaseSensitive;
            this.ReportDescription = ReportDescription;
            this.SectionToDisplay = SectionToDisplay;
            this.Hidden = Hidden;
         } catch (Exception e) {
            log.TraceLeave(e);
            // A bare rethrow keeps the original stack trace after the failure has been logged.
            throw;
         }
         log.TraceLeave();
      }

      /// <summary>
      /// This constructor rebuilds an instance from a SerializationInfo. Each value is read under
      /// the nameof key that GetObjectData writes, so renaming a property changes the key in both
      /// places at once. Data stored under the old name would then no longer load.
      /// </summary>
      StyleItemViewModel(
         System.Runtime.Serialization.SerializationInfo m,
         System.Runtime.Serialization.StreamingContext s) {

         // GetValue throws if a key is absent, so serialized data must hold all fourteen entries.
         // The casts require that each stored value has the expected type.
         UniqueId = (StyleUniqueId)m.GetValue(nameof(UniqueId), typeof(StyleUniqueId));
         SearchFor = (string)m.GetValue(nameof(SearchFor), typeof(string));
         ReplaceWith = (string)m.GetValue(nameof(ReplaceWith), typeof(string));
         IgnoreWord = (bool)m.GetValue(nameof(IgnoreWord), typeof(bool));
         StyleRuleDescription = (string)m.GetValue(nameof(StyleRuleDescription), typeof(string));
         StyleRulePreferenceName = (string)m.GetValue(nameof(StyleRulePreferenceName), typeof(string));
         StyleRulePreferenceId = (int)m.GetValue(nameof(StyleRulePreferenceId), typeof(int));
         WordComment = (string)m.GetValue(nameof(WordComment), typeof(string));
         TestName = (string)m.GetValue(nameof(TestName), typeof(string));
         TestNumber = (int)m.GetValue(nameof(TestNumber), typeof(int));
         CaseSensitive = (bool)m.GetValue(nameof(CaseSensitive), typeof(bool));
         ReportDescription = (string)m.GetValue(nameof(ReportDescription), typeof(string));
         SectionToDisplay = (string)m.GetValue(nameof(SectionToDisplay), typeof(string));
         Hidden = (bool)m.GetValue(nameof(Hidden), typeof(bool));
      }

      /// <summary>
      /// UniqueId is compared, hashed and ordered first, ahead of all the other fields.
      /// </summary>
      public StyleUniqueId UniqueId { get; }
      public string SearchFor { get; }
      public string ReplaceWith { get; }
      public bool IgnoreWord { get; }
      public string StyleRuleDescription { get; }
      public string StyleRulePreferenceName { get; }
      public int StyleRulePreferenceId { get; }
      public string WordComment { get; }
      public string TestName { get; }
      public int TestNumber { get; }
      public bool CaseSensitive { get; }
      public string ReportDescription { get; }
      public string SectionToDisplay { get; }
      public bool Hidden { get; }

      /// <summary>
      /// This is a computed property, so each access builds a new instance through New. Two Empty
      /// values are equal under == and Equals but are not the same reference.
      /// </summary>
      public static StyleItemViewModel Empty =>
         New(
            UniqueId: StyleUniqueId.Empty,
            SearchFor: string.Empty,
            ReplaceWith: string.Empty,
            IgnoreWord: false,
            StyleRuleDescription: string.Empty,
            StyleRulePreferenceName: string.Empty,
            StyleRulePreferenceId: 0,
            WordComment: string.Empty,
            TestName: string.Empty,
            TestNumber: 0,
            CaseSensitive: false,
            ReportDescription: string.Empty,
            SectionToDisplay: string.Empty,
            Hidden: false);

      /// <summary>
      /// New behaves like the public constructor, but it also logs the constructed result before
      /// returning it.
      /// </summary>
      public static StyleItemViewModel New(
         StyleUniqueId UniqueId,
         string SearchFor,
         string ReplaceWith,
         bool IgnoreWord,
         string StyleRuleDescription,
         string StyleRulePreferenceName,
         int StyleRulePreferenceId,
         string WordComment,
         string TestName,
         int TestNumber,
         bool CaseSensitive,
         string ReportDescription,
         string SectionToDisplay,
         bool Hidden) {

         log.TraceEnter(UniqueId, SearchFor, ReplaceWith, IgnoreWord, StyleRuleDescription, StyleRulePreferenceName, StyleRulePreferenceId, WordComment, TestName, TestNumber, CaseSensitive, ReportDescription, SectionToDisplay, Hidden);
         try {
            var result = new StyleItemViewModel(
               UniqueId: UniqueId,
               SearchFor: SearchFor,
               ReplaceWith: ReplaceWith,
               IgnoreWord: IgnoreWord,
               StyleRuleDescription: StyleRuleDescription,
               StyleRulePreferenceName: StyleRulePreferenceName,
               StyleRulePreferenceId: StyleRulePreferenceId,
               WordComment: WordComment,
               TestName: TestName,
               TestNumber: TestNumber,
               CaseSensitive: CaseSensitive,
               ReportDescription: ReportDescription,
               SectionToDisplay: SectionToDisplay,
               Hidden: Hidden);
            log.TraceLeave(result);
            return result;
         } catch (Exception e) {
            log.TraceLeave(e);
            throw;
         }
      }

      /// <summary>
      /// GetObjectData writes every property under its nameof key. The set and names of the keys
      /// must stay in step with the serialization constructor above.
      /// </summary>
      public void GetObjectData(
         System.Runtime.Serialization.SerializationInfo info,
         System.Runtime.Serialization.StreamingContext context) {

         log.TraceEnter(info, context);
         try {
            info.AddValue(nameof(UniqueId), UniqueId);
            info.AddValue(nameof(SearchFor), SearchFor);
            info.AddValue(nameof(ReplaceWith), ReplaceWith);
            info.AddValue(nameof(IgnoreWord), IgnoreWord);
            info.AddValue(nameof(StyleRuleDescription), StyleRuleDescription);
            info.AddValue(nameof(StyleRulePreferenceName), StyleRulePreferenceName);
            info.AddValue(nameof(StyleRulePreferenceId), StyleRulePreferenceId);
            info.AddValue(nameof(WordComment), WordComment);
            info.AddValue(nameof(TestName), TestName);
            info.AddValue(nameof(TestNumber), TestNumber);
            info.AddValue(nameof(CaseSensitive), CaseSensitive);
            info.AddValue(nameof(ReportDescription), ReportDescription);
            info.AddValue(nameof(SectionToDisplay), SectionToDisplay);
            info.AddValue(nameof(Hidden), Hidden);
         } catch (Exception e) {
            log.TraceLeave(e);
            throw;
         }
         log.TraceLeave();
      }

      /// <summary>
      /// The reference check makes null == null true without calling Equals. If only x is null,
      /// x?.Equals(y) is null, which compares unequal to true, so the result is false. If only y is
      /// null, Equals returns false.
      /// </summary>
      public static bool operator ==(StyleItemViewModel x, StyleItemViewModel y) {
         log.TraceEnter(x, y);
         try {
            var result = ReferenceEquals(x, y) || x?.Equals(y) == true;
            log.TraceLeave(result);
            return result;
         } catch (Exception e) {
            log.TraceLeave(e);
            throw;
         }
      }

      /// <summary>
      /// This is defined as the exact negation of ==, so the two operators can never disagree.
      /// </summary>
      public static bool operator !=(StyleItemViewModel x, StyleItemViewModel y) {
         log.TraceEnter(x, y);
         try {
            var result = !(x == y);
            log.TraceLeave(result);
            return result;
         } catch (Exception e) {
            log.TraceLeave(e);
            throw;
         }
      }

      public static bool operator >(StyleItemViewModel x, StyleItemViewModel y) {
         log.TraceEnter(x, y);
         try {
            // Same reference, or a null x, gives false. A non-null x against a null y gives true,
            // because CompareTo returns 1 for a null argument. In this ordering null sorts below
            // every instance.
            var result = !ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0;
            log.TraceLeave(result);
            return result;
         } catch (Exception e) {
            log.TraceLeave(e);
            throw;
         }
      }

      public static bool operator <(StyleItemViewModel x, StyleItemViewModel y) {
         log.TraceEnter(x, y);
         try {
            // A null x is less than any non-null y. A non-null x is never less than null, since
            // CompareTo(null) is 1 and not negative.
            var result = !ReferenceEquals(x, y) && (x is null || x.CompareTo(y) < 0);
            log.TraceLeave(result);
            return result;
         } catch (Exception e) {
            log.TraceLeave(e);
            throw;
         }
      }

      public static bool operator >=(StyleItemViewModel x, StyleItemViewModel y) {
         log.TraceEnter(x, y);
         try {
            // This is the mirror of <. It is true when both sides are the same reference,
            // including two nulls. It is also true when x is non-null and compares at or above y.
            var result = ReferenceEquals(x, y) || (!(x is null) && x.CompareTo(y) >= 0);
            log.TraceLeave(result);
            return result;
         } catch (Exception e) {
            log.TraceLeave(e);
            throw;
         }
      }

      public static bool operator <=(StyleItemViewModel x, StyleItemViewModel y) {
         log.TraceEnter(x, y);
         try {
            // A null x is at or below anything. Otherwise this defers to CompareTo, so it agrees
            // with < and == across all null combinations.
            var result = ReferenceEquals(x, y) || x is null || x.CompareTo(y) <= 0;
            log.TraceLeave(result);
            return result;
         } catch (Exception e) {
            log.TraceLeave(e);
            throw;
         }
      }

      /// <summary>
      /// Equality is field by field through LanguageExt's default Eq instances, and it stops at the
      /// first mismatch. A null other gives false before any field is read.
      /// </summary>
      public bool Equals(StyleItemViewModel other) {
         log.TraceEnter(other);
         try {
            // The fields are checked in declared order, and && stops at the first difference. Two
            // items that differ only in Hidden are therefore compared across all fourteen fields
            // before false is returned.
            var result =
               !isnull(other) &&
               default(EqDefault<StyleUniqueId>).Equals(UniqueId, other.UniqueId) &&
               default(EqDefault<string>).Equals(SearchFor, other.SearchFor) &&
               default(EqDefault<string>).Equals(ReplaceWith, other.ReplaceWith) &&
               default(EqDefault<bool>).Equals(IgnoreWord, other.IgnoreWord) &&
               default(EqDefault<string>).Equals(StyleRuleDescription, other.StyleRuleDescription) &&
               default(EqDefault<string>).Equals(StyleRulePreferenceName, other.StyleRulePreferenceName) &&
               default(EqDefault<int>).Equals(StyleRulePreferenceId, other.StyleRulePreferenceId) &&
               default(EqDefault<string>).Equals(WordComment, other.WordComment) &&
               default(EqDefault<string>).Equals(TestName, other.TestName) &&
               default(EqDefault<int>).Equals(TestNumber, other.TestNumber) &&
               default(EqDefault<bool>).Equals(CaseSensitive, other.CaseSensitive) &&
               default(EqDefault<string>).Equals(ReportDescription, other.ReportDescription) &&
               default(EqDefault<string>).Equals(SectionToDisplay, other.SectionToDisplay) &&
               default(EqDefault<bool>).Equals(Hidden, other.Hidden);

            log.TraceLeave(result);
            return result;

         } catch (Exception e) {
            log.TraceLeave(e);
            throw;
         }
      }

      /// <summary>
      /// An argument of any other type, or null, fails the pattern match and gives false without
      /// reaching the typed Equals.
      /// </summary>
      public override bool Equals(object obj) {
         log.TraceEnter(obj);
         try {
            var result = obj is StyleItemViewModel inst && Equals(inst);
            log.TraceLeave(result);
            return result;
         } catch (Exception e) {
            log.TraceLeave(e);
            throw;
         }
      }

      public int CompareTo(object obj) {
         log.TraceEnter(obj);
         try {
            // A null argument or one of another type sorts after nothing, so this instance counts
            // as greater and 1 is returned.
            var result = obj is StyleItemViewModel inst ? CompareTo(inst) : 1;
            log.TraceLeave(result);
            return result;
         } catch (Exception e) {
            log.TraceLeave(e);
            throw;
         }
      }

        /// <summary>
        /// Ordering is lexicographic over the fields in the same order as Equals, each compared by
        /// its LanguageExt default Ord instance. The first non-zero field result is returned as the
        /// answer. For example, if UniqueId compares equal and SearchFor differs, the SearchFor
        /// comparison decides the whole result.
        /// </summary>
        public int CompareTo(StyleItemViewModel other) {
            log.TraceEnter(other);
            try {
                // A null other counts as smaller, which matches the null handling in
                // CompareTo(object) and in the relational operators.
                if (other is null) {
                    log.TraceLeave(1);
                    return 1;
                }

                // The variable c is reused for each field in turn. It only escapes when it is
                // non-zero, so later fields act solely as tie-breakers.
                var c = 0;
                c = default(OrdDefault<StyleUniqueId>).Compare(UniqueId, other.UniqueId);
                if (c != 0) {
                    log.TraceLeave(c);
                    return c;
                }

                c = default(OrdDefault<string>).Compare(SearchFor, other.SearchFor);
                if (c != 0) {
                    log.TraceLeave(c);
                    return c;
                }

                c = default(OrdDefault<string>).Compare(ReplaceWith, other.ReplaceWith);
                if (c != 0) {
                    log.TraceLeave(c);
                    return c;
                }

                c = default(OrdDefault<bool>).Compare(IgnoreWord, other.IgnoreWord);
                if (c != 0) {
                    log.TraceLeave(c);
                    return c;
                }

                c = default(OrdDefault<string>).Compare(StyleRuleDescription, other.StyleRuleDescription);
                if (c != 0) {
                    log.TraceLeave(c);
                    return c;
                }

                c = default(OrdDefault<string>).Compare(StyleRulePreferenceName, other.StyleRulePreferenceName);
                if (c != 0) {
                    log.TraceLeave(c);
                    return c;
                }

                c = default(OrdDefault<int>).Compare(StyleRulePreferenceId, other.StyleRulePreferenceId);
                if (c != 0) {
                    log.TraceLeave(c);
                    return c;
                }

                c = default(OrdDefault<string>).Compare(WordComment, other.WordComment);
                if (c != 0) {
                    log.TraceLeave(c);
                    return c;
                }

                c = default(OrdDefault<string>).Compare(TestName, other.TestName);
                if (c != 0) {
                    log.TraceLeave(c);
                    return c;
                }

                c = default(OrdDefault<int>).Compare(TestNumber, other.TestNumber);
                if (c != 0) {
                    log.TraceLeave(c);
                    return c;
                }

                // The two boolean fields, CaseSensitive and Hidden, use the default bool ordering,
                // which places false before true.
                c = default(OrdDefault<bool>).Compare(CaseSensitive, other.CaseSensitive);
                if (c != 0) {
                    log.TraceLeave(c);
                    return c;
                }

                c = default(OrdDefault<string>).Compare(ReportDescription, other.ReportDescription);
                if (c != 0) {
                    log.TraceLeave(c);
                    return c;
                }

                c = default(OrdDefault<string>).Compare(SectionToDisplay, other.SectionToDisplay);
                if (c != 0) {
                    log.TraceLeave(c);
                    return c;
                }

                c = default(OrdDefault<bool>).Compare(Hidden, other.Hidden);
                if (c != 0) {
                    log.TraceLeave(c);
                    return c;
                }

                // Zero is returned only when all fourteen field comparisons tie, which is the same
                // condition under which Equals holds for the field values.
                log.TraceLeave(0);
                return 0;
            } catch (Exception e) {
                log.TraceLeave(e);
                throw;
            }
        }

        /// <summary>
        /// The hash combines the per-field hashes in the same order as Equals. Any two instances
        /// whose fields all hash alike therefore produce the same result.
        /// </summary>
        public override int GetHashCode() {
            log.TraceEnter();
            try {
                // The hash starts from the offset basis. Because the running value is multiplied
                // after each step, swapping two fields' values changes the result.
                var hash = FnvOffsetBasis;
                // Each step XORs in one field's hash and multiplies by the prime. Int arithmetic
                // here overflows and wraps by design of the mix rather than producing a larger
                // number.
                hash = (hash ^ default(HashableDefault<StyleUniqueId>).GetHashCode(UniqueId)) * FnvPrime;
                hash = (hash ^ default(HashableDefault<string>).GetHashCode(SearchFor)) * FnvPrime;
                hash = (hash ^ default(HashableDefault<string>).GetHashCode(ReplaceWith)) * FnvPrime;
                hash = (hash ^ default(HashableDefault<bool>).GetHashCode(IgnoreWord)) * FnvPrime;
                hash = (hash ^ default(HashableDefault<string>).GetHashCode(StyleRuleDescription)) * FnvPrime;
                hash = (hash ^ default(HashableDefault<string>).GetHashCode(StyleRulePreferenceName)) * FnvPrime;
                hash = (hash ^ default(HashableDefault<int>).GetHashCode(StyleRulePreferenceId)) * FnvPrime;
                hash = (hash ^ default(HashableDefault<string>).GetHashCode(WordComment)) * FnvPrime;
                hash = (hash ^ default(HashableDefault<string>).GetHashCode(TestName)) * FnvPrime;
                hash = (hash ^ default(HashableDefault<int>).GetHashCode(TestNumber)) * FnvPrime;
                hash = (hash ^ default(HashableDefault<bool>).GetHashCode(CaseSensitive)) * FnvPrime;
                hash = (hash ^ default(HashableDefault<string>).GetHashCode(ReportDescription)) * FnvPrime;
                hash = (hash ^ default(HashableDefault<string>).GetHashCode(SectionToDisplay)) * FnvPrime;
                hash = (hash ^ default(HashableDefault<bool>).GetHashCode(Hidden)) * FnvPrime;
                log.TraceLeave(hash);
                return hash;
            } catch (Exception e) {
                log.TraceLeave(e);
                throw;
            }
        }

        /// <summary>
        /// The output has the form StyleItemViewModel(UniqueId: x, SearchFor: y, ...), with the
        /// fields in declared order and separated by a comma and a space.
        /// </summary>
        public override string ToString() {
            log.TraceEnter();
            try {
                var rs = new StringBuilder($"{nameof(StyleItemViewModel)}(");
                rs.Append(isnull(UniqueId) ? nameof(UniqueId) : $"{nameof(UniqueId)}: {UniqueId}");
                rs.Append(", ");
                // A null string field is shown by its name alone, without a colon. For example, a
                // null SearchFor appears as just SearchFor, while an empty one appears as
                // SearchFor: with nothing after it.
                rs.Append(isnull(SearchFor) ? nameof(SearchFor) : nameof(SearchFor) + ": " + SearchFor);
                rs.Append(", ");
                rs.Append(isnull(ReplaceWith) ? nameof(ReplaceWith) : nameof(ReplaceWith) + ": " + ReplaceWith);
                rs.Append(", ");
                rs.Append(isnull(IgnoreWord) ? nameof(IgnoreWord) : $"{nameof(IgnoreWord)}: {IgnoreWord}");
                rs.Append(", ");
                rs.Append(isnull(StyleRuleDescription) ? nameof(StyleRuleDescription) : nameof(StyleRuleDescription) + ": " + StyleRuleDescription);
                rs.Append(", ");
                rs.Append(isnull(StyleRulePreferenceName) ? nameof(StyleRulePreferenceName) : nameof(StyleRulePreferenceName) + ": " + StyleRulePreferenceName);
                rs.Append(", ");
                rs.Append(isnull(StyleRulePreferenceId) ? nameof(StyleRulePreferenceId) : $"{nameof(StyleRulePreferenceId)}: {StyleRulePreferenceId}");
                rs.Append(", ");
                rs.Append(isnull(WordComment) ? nameof(WordComment) : nameof(WordComment) + ": " + WordComment);
                rs.Append(", ");
                rs.Append(isnull(TestName) ? nameof(TestName) : nameof(TestName) + ": " + TestName);
                rs.Append(", ");
                rs.Append(isnull(TestNumber) ? nameof(TestNumber) : $"{nameof(TestNumber)}: {TestNumber}");
                rs.Append(", ");
                rs.Append(isnull(CaseSensitive) ? nameof(CaseSensitive) : $"{nameof(CaseSensitive)}: {CaseSensitive}");
                rs.Append(", ");
                rs.Append(isnull(ReportDescription) ? nameof(ReportDescription) : nameof(ReportDescription) + ": " + ReportDescription);
                rs.Append(", ");
                rs.Append(isnull(SectionToDisplay) ? nameof(SectionToDisplay) : nameof(SectionToDisplay) + ": " + SectionToDisplay);
                rs.Append(", ");
                rs.Append(isnull(Hidden) ? nameof(Hidden) : $"{nameof(Hidden)}: {Hidden}");
                // The closing parenthesis ends the field list that the StringBuilder opened with
                // the type name.
                rs.Append(')');

                var result = rs.ToString();
                log.TraceLeave(result);
                return result;
            } catch (Exception e) {
                log.TraceLeave(e);
                throw;
            }
        }

        /// <summary>
        /// Every parameter defaults to null. A null or omitted argument keeps this instance's
        /// current value, and a non-null one replaces it. The nullable bool and int parameters let
        /// false, zero and the other plain values count as real replacements.
        /// </summary>
        public StyleItemViewModel With(
            StyleUniqueId UniqueId = default(StyleUniqueId),
            string SearchFor = default(string),
            string ReplaceWith = default(string),
            bool? IgnoreWord = default(bool?),
            string StyleRuleDescription = default(string),
            string StyleRulePreferenceName = default(string),
            int? StyleRulePreferenceId = default(int?),
            string WordComment = default(string),
            string TestName = default(string),
            int? TestNumber = default(int?),
            bool? CaseSensitive = default(bool?),
            string ReportDescription = default(string),
            string SectionToDisplay = default(string),
            bool? Hidden = default(bool?)) {

            log.TraceEnter(UniqueId, SearchFor, ReplaceWith, IgnoreWord, StyleRuleDescription, StyleRulePreferenceName, StyleRulePreferenceId, WordComment, TestName, TestNumber, CaseSensitive, ReportDescription, SectionToDisplay, Hidden);
            try {
                // The result is always a new instance built through the public constructor, and
                // the current one is left unchanged. Because null means "keep", With cannot set a
                // string field or UniqueId to null. For example, With(SearchFor: null) returns a
                // copy with the old SearchFor.
                var result = new StyleItemViewModel(
                UniqueId: UniqueId ?? this.UniqueId,
                SearchFor: SearchFor ?? this.SearchFor,
                ReplaceWith: ReplaceWith ?? this.ReplaceWith,
                IgnoreWord: IgnoreWord ?? this.IgnoreWord,
                StyleRuleDescription: StyleRuleDescription ?? this.StyleRuleDescription,
                StyleRulePreferenceName: StyleRulePreferenceName ?? this.StyleRulePreferenceName,
                StyleRulePreferenceId: StyleRulePreferenceId ?? this.StyleRulePreferenceId,
                WordComment: WordComment ?? this.WordComment,
                TestName: TestName ?? this.TestName,
                TestNumber: TestNumber ?? this.TestNumber,
                CaseSensitive: CaseSensitive ?? this.CaseSensitive,
                ReportDescription: ReportDescription ?? this.ReportDescription,
                SectionToDisplay: SectionToDisplay ?? this.SectionToDisplay,
                Hidden: Hidden ?? this.Hidden);
                log.TraceLeave(result);
                return result;
            } catch (Exception e) {
                log.TraceLeave(e);
                throw;
            }
        }

        /// <summary>
        /// Each lens is a static property, so every access builds a new Lens. Get reads the field.
        /// Set takes the new value first and then the instance, and returns a copy made through
        /// With.
        /// </summary>
        public static Lens<StyleItemViewModel, StyleUniqueId>
            uniqueId => Lens<StyleItemViewModel, StyleUniqueId>.New(
                Get: m => m.UniqueId,
                Set: m => x => x.With(UniqueId: m));

        /// <summary>
        /// Setting null through this lens leaves SearchFor unchanged, because it goes through With,
        /// where null means keep the current value.
        /// </summary>
        public static Lens<StyleItemViewModel, string>
            searchFor => Lens<StyleItemViewModel, string>.New(
                Get: m => m.SearchFor,
                Set: m => x => x.With(SearchFor: m));

        public static Lens<StyleItemViewModel, string>
            replaceWith => Lens<StyleItemViewModel, string>.New(
                Get: m => m.ReplaceWith,
                Set: m => x => x.With(ReplaceWith: m));

        public static Lens<StyleItemViewModel, bool>
            ignoreWord => Lens<StyleItemViewModel, bool>.New(
                Get: m => m.IgnoreWord,
                Set: m => x => x.With(IgnoreWord: m));

        public static Lens<StyleItemViewModel, string>
            styleRuleDescription => Lens<StyleItemViewModel, string>.New(
                Get: m => m.StyleRuleDescription,
                Set: m => x => x.With(StyleRuleDescription: m));

        public static Lens<StyleItemViewModel, string>
            styleRulePreferenceName => Lens<StyleItemViewModel, string>.New(
                Get: m => m.StyleRulePreferenceName,
                Set: m => x => x.With(StyleRulePreferenceName: m));

        /// <summary>
        /// The int and bool lenses pass their value through With's nullable parameters. Any value,
        /// including zero or false, is applied.
        /// </summary>
        public static Lens<StyleItemViewModel, int>
            styleRulePreferenceId => Lens<StyleItemViewModel, int>.New(
                Get: m => m.StyleRulePreferenceId,
                Set: m => x => x.With(StyleRulePreferenceId: m));

        public static Lens<StyleItemViewModel, string>
            wordComment => Lens<StyleItemViewModel, string>.New(
                Get: m => m.WordComment,
                Set: m => x => x.With(WordComment: m));

        public static Lens<StyleItemViewModel, string>
            testName => Lens<StyleItemViewModel, string>.New(
                Get: m => m.TestName,
                Set: m => x => x.With(TestName: m));

        public static Lens<StyleItemViewModel, int>
            testNumber => Lens<StyleItemViewModel, int>.New(
                Get: m => m.TestNumber,
                Set: m => x => x.With(TestNumber: m));

        public static Lens<StyleItemViewModel, bool>
            caseSensitive => Lens<StyleItemViewModel, bool>.New(
                Get: m => m.CaseSensitive,
                Set: m => x => x.With(CaseSensitive: m));

        public static Lens<StyleItemViewModel, string>
            reportDescription => Lens<StyleItemViewModel, string>.New(
                Get: m => m.ReportDescription,
                Set: m => x => x.With(ReportDescription: m));

        public static Lens<StyleItemViewModel, string>
            sectionToDisplay => Lens<StyleItemViewModel, string>.New(
                Get: m => m.SectionToDisplay,
                Set: m => x => x.With(SectionToDisplay: m));

        /// <summary>
        /// This is the last lens. Like the others, it never changes the instance it is given and
        /// always returns a fresh StyleItemViewModel.
        /// </summary>
        public static Lens<StyleItemViewModel, bool>
            hidden => Lens<StyleItemViewModel, bool>.New(
                Get: m => m.Hidden,
                Set: m => x => x.With(Hidden: m));
    }
}
