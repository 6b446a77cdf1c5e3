/*
 * Turns help requests into documentation addresses and hands each one to a callback supplied by
 * the caller. Every public method picks an anchor, mostly a resource string looked up by numeric
 * id, and routes it through process. That method appends the anchor to the absolute form of the
 * base Uri given at construction. ForCheck maps a check's id to its anchor, and processCheck adds
 * a shared prefix to the anchors for individual checks. The empty check, id 57 and unlisted ids
 * fall back to general topics.
 */
using System;
using TorvoTor.PerfectIt.DataTypes.Checks;

namespace PerfectIt
{
    public class Help
    {
        /// <summary>
        /// Both arguments are stored without checks. A null docsUrl only fails later, when process
        /// reads AbsoluteUri, and a null callback only fails when it is invoked.
        /// </summary>
        public Help(Uri docsUrl, Action<string> process)
        {
            _docsUrl = docsUrl;
            _process = process;
        }

        public void GettingStarted()
        {
            process(ResourceStrings.GetString(384361708));
        }

        public void UsingPerfectIt()
        {
            process(ResourceStrings.GetString(384361528));
        }

        public void UnderstandingTheTests()
        {
            process(ResourceStrings.GetString(384362413));
        }

        public void FinalizationTasks()
        {
            process(ResourceStrings.GetString(384362446));
        }

        public void AutoFix()
        {
            // An empty anchor leaves the base address as it is, so the callback receives the
            // AbsoluteUri with nothing appended. Cleanup, Options and TextToExclude below do the
            // same.
            process(string.Empty);
        }

        public void Cleanup()
        {
            process(string.Empty);
        }

        public void Options()
        {
            process(string.Empty);
        }

        public void TextToExclude()
        {
            process(string.Empty);
        }

        public void ForCheck(CheckType checkType)
        {
            // The empty check is tested before its Id is read and goes to the getting-started
            // anchor. Any other check is switched on its Id cast to int.
            if (checkType == CheckType.Empty)
                GettingStarted();
            else switch ((int)checkType.Id)
            {
                // Paired cases share one anchor: ids 1 and 2 get the same address, as do 3 and 4,
                // 44 and 45, and 46 and 47. For id 2, processCheck receives this lookup and
                // prepends the shared check prefix, and process then appends the joined text to
                // the base AbsoluteUri.
                case 1:
                case 2:
                    processCheck(ResourceStrings.GetString(384362168));
                    break;

                case 3:
                case 4:
                    processCheck(ResourceStrings.GetString(384362138));
                    break;

                case 6:
                    processCheck(ResourceStrings.GetString(384362208));
                    break;

                case 7:
                    processCheck(ResourceStrings.GetString(384362188));
                    break;

                case 8:
                    processCheck(ResourceStrings.GetString(384362028));
                    break;

                case 9:
                    processCheck(ResourceStrings.GetString(384362035));
                    break;

                case 12:
                    processCheck(ResourceStrings.GetString(384362009));
                    break;

                case 13:
                    processCheck(ResourceStrings.GetString(384362091));
                    break;

                case 14:
                    processCheck(ResourceStrings.GetString(384362096));
                    break;

                case 16:
                    processCheck(ResourceStrings.GetString(384362077));
                    break;

                case 17:
                    processCheck(ResourceStrings.GetString(384360874));
                    break;

                case 18:
                    processCheck(ResourceStrings.GetString(384360842));
                    break;

                case 19:
                    processCheck(ResourceStrings.GetString(384360855));
                    break;

                case 20:
                    processCheck(ResourceStrings.GetString(384360930));
                    break;

                case 21:
                    processCheck(ResourceStrings.GetString(384360948));
                    break;

                case 23:
                    processCheck(ResourceStrings.GetString(384360915));
                    break;

                case 25:
                    processCheck(ResourceStrings.GetString(384360718));
                    break;

                case 27:
                    processCheck(ResourceStrings.GetString(384360803));
                    break;

                case 29:
                    processCheck(ResourceStrings.GetString(384360769));
                    break;

                case 31:
                    processCheck(ResourceStrings.GetString(384360633));
                    break;

                case 33:
                    processCheck(ResourceStrings.GetString(384360604));
                    break;

                case 35:
                    processCheck(ResourceStrings.GetString(384360697));
                    break;

                case 36:
                    processCheck(ResourceStrings.GetString(384360665));
                    break;

                case 39:
                    processCheck(ResourceStrings.GetString(384360504));
                    break;

                case 41:
                    processCheck(ResourceStrings.GetString(384360477));
                    break;

                case 42:
                    processCheck(ResourceStrings.GetString(384360569));
                    break;

                case 44:
                case 45:
                    processCheck(ResourceStrings.GetString(384360541));
                    break;

                case 46:
                case 47:
                    processCheck(ResourceStrings.GetString(384361407));
                    break;

                case 48:
                    processCheck(ResourceStrings.GetString(384361374));
                    break;

                case 49:
                    processCheck(ResourceStrings.GetString(384361442));
                    break;

                case 50:
                    processCheck(ResourceStrings.GetString(384361435));
                    break;

                case 51:
                    processCheck(ResourceStrings.GetString(384361230));
                    break;

                case 52:
                    processCheck(ResourceStrings.GetString(384361233));
                    break;

                case 54:
                    processCheck(ResourceStrings.GetString(384361291));
                    break;

                // Id 57 does not get a check anchor. It reuses the finalization-tasks topic, so no
                // check prefix is added.
                case 57:
                    FinalizationTasks();
                    break;

                // Ids without a case of their own, such as 5, 10 or 11, go straight through
                // process. This fallback anchor therefore lacks the prefix that processCheck adds.
                default:
                    process(ResourceStrings.GetString(384361131));
                    break;
            }
        }

        public void BuildingAStyle()
        {
            process(ResourceStrings.GetString(384360999));
        }

        #region Private

        /// <summary>
        /// Joins a common prefix looked up from resources with the anchor for a single check, so
        /// every check topic shares that prefix. The joined text still goes through process to gain
        /// the base address.
        /// </summary>
        private void processCheck(string check)
        {
            process(ResourceStrings.GetString(384361106) + check);
        }

        private void process(string anchor)
        {
            // This is plain string concatenation with no separator inserted, so the anchor itself
            // must supply whatever should follow the base address.
            var url = _docsUrl.AbsoluteUri + anchor;

            // The callback decides what to do with the finished address; Help does nothing else
            // with it.
            _process(url);
        }

        #endregion

        #region Fields

        /// <summary>
        /// These fields are set once in the constructor and only read afterwards. The instance
        /// holds no other state, so the request methods can be called in any order.
        /// </summary>
        readonly Uri _docsUrl;
        readonly Action<string> _process;

        #endregion
    }
}
