/*
 * Checks that the Word and PowerPoint wrapper classes reach the object they wrap only through its
 * member names. Small plain classes here carry the host's names, and each test wraps one, acts
 * through the wrapper and reads the host's state or the returned values back. The ref-parameter
 * delegates and CallAndReadBack cover event handlers and out-style results: the handler or host
 * writes the ref values, and reflection copies them back into the argument array the test
 * inspects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using WordWrappers = TorvoTor.PerfectIt.Interop.Word;
using PptWrappers = TorvoTor.PerfectIt.Interop.PowerPoint;

namespace PerfectIt.Tests.Interop
{
    // Plain host objects with the host's member names; the wrappers reach them only by name.
    public class HostRange
    {
        public string Text { get; set; }
        /// <summary>
        /// Always null, so a wrapper reading it must give null and not a wrapper around null.
        /// </summary>
        public HostRange NextStoryRange => null;
    }

    public class HostCharacters
    {
        /// <summary>
        /// Item is 1-based: index 2 gives "abc".Substring(1, 1), which is "b". An index of 0 or
        /// above 3 throws.
        /// </summary>
        public HostRange Item(int index) => new HostRange { Text = "abc".Substring(index - 1, 1) };
    }

    public class HostParagraph
    {
        public HostRange Range { get; set; }
    }

    /// <summary>
    /// Only enumeration is offered, so the wrappers can reach the items only by iterating and must
    /// wrap each one they get.
    /// </summary>
    public class HostCollection : IEnumerable
    {
        /// <summary>
        /// A public field so that tests fill it directly before wrapping.
        /// </summary>
        public List<object> Items = new List<object>();
        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public class HostFind
    {
        /// <summary>
        /// Keeps the last call's arguments in parameter order, so a test can see which position
        /// each named wrapper argument landed in.
        /// </summary>
        public object[] Args;
        // Omitted arguments arrive as Missing, which reflection replaces by the parameter's default.
        public bool Execute(object a = null, object b = null, object c = null, object d = null, object e = null,
            object f = null, object g = null, object h = null, object i = null, object j = null, object k = null,
            object l = null, object m = null, object n = null, object o = null)
        {
            Args = new[] { a, b, c, d, e, f, g, h, i, j, k, l, m, n, o };
            return true;
        }
    }

    public class FailingRange
    {
        /// <summary>
        /// The getter always throws. Assert.Throws demands this exact type, so the test fails if
        /// the exception arrives inside reflection's TargetInvocationException.
        /// </summary>
        public string Text => throw new InvalidOperationException("host error");
    }

    public class HostSlide
    {
        public HostCollection Shapes { get; } = new HostCollection();
    }

    public class HostShape
    {
        public string Name { get; set; }
    }

    public class HostParagraphFormat
    {
        /// <summary>
        /// Starts at 2 rather than 0 so that a read of the host's value can't be mistaken for the
        /// enum's default.
        /// </summary>
        public int Alignment { get; set; } = 2;
    }

    /// <summary>
    /// Delegates shaped like the host's events, with ref flags. The tests' handlers set these flags
    /// to true and expect the wrapper's Invoke to pass the change back.
    /// </summary>
    public delegate void HostCancelHandler(object Sel, ref bool Cancel);
    public delegate void HostMergeHandler(object Doc, int StartRecord, int EndRecord, ref bool Cancel);
    public delegate void HostSaveHandler(object Doc, ref bool SaveAsUI, ref bool Cancel);

    public class HostChart
    {
        /// <summary>
        /// Ignores x and y and writes fixed values to all three ref parameters, so the test can
        /// tell they came from the host.
        /// </summary>
        public void GetChartElement(int x, int y, ref int ElementID, ref int Arg1, ref int Arg2)
        {
            ElementID = 4; Arg1 = 2; Arg2 = 3;
        }
    }

    public class HostFileConverter
    {
        /// <summary>
        /// A fixed integer that the wrapper must pass through unchanged.
        /// </summary>
        public int Creator => 1347571539;
    }

    public class WrapperForwardingTests
    {
        // Calls the wrapper's Invoke-style method through reflection, which copies ref arguments back into args.
        static object[] CallAndReadBack(object wrapper, string name, params object[] args)
        {
            // MethodInfo.Invoke writes ref results back into the args array, which is why that
            // same array is returned.
            wrapper.GetType().GetMethod(name).Invoke(wrapper, args);
            return args;
        }

        [Fact]
        public void RangeText_IsReadAndSetOnTheHostByName()
        {
            var host = new HostRange { Text = "before" };
            var range = new WordWrappers.Range(host);
            Assert.Equal("before", range.Text);
            range.Text = "after";
            Assert.Equal("after", host.Text);
        }

        [Fact]
        public void CharactersIndexer_ForwardsToItem()
        {
            // The indexer goes to the host's Item(2), which yields "b".
            Assert.Equal("b", new WordWrappers.Characters(new HostCharacters())[2].Text);
        }

        [Fact]
        public void ParagraphsForeach_WrapsEachHostItem()
        {
            var host = new HostCollection();
            host.Items.Add(new HostParagraph { Range = new HostRange { Text = "one\r" } });
            host.Items.Add(new HostParagraph { Range = new HostRange { Text = "two\r" } });
            var texts = new List<string>();
            // Each host item comes back as a Paragraph wrapper whose Range wraps the host's range,
            // so the texts keep their order and "\r" marks.
            foreach (WordWrappers.Paragraph paragraph in new WordWrappers.Paragraphs(host))
                texts.Add(paragraph.Range.Text);
            Assert.Equal(new[] { "one\r", "two\r" }, texts);
        }

        [Fact]
        public void SlideShapesForeach_WrapsEachHostShape()
        {
            var slide = new HostSlide();
            slide.Shapes.Items.Add(new HostShape { Name = "Title 1" });
            // One HostShape in the collection gives exactly one wrapped shape that carries its
            // Name.
            Assert.Equal(new[] { "Title 1" }, new PptWrappers.Slide(slide).Shapes.Select(s => s.Name));
        }

        [Fact]
        public void ParagraphAlignment_HostIntegerReadAndWrittenAsTheLayersEnum()
        {
            var host = new HostParagraphFormat();
            var format = new PptWrappers.ParagraphFormat(host);
            // The host's int 2 reads as the enum value 2, and writing enum value 3 stores int 3 on
            // the host.
            Assert.Equal(2, (int)format.Alignment);
            format.Alignment = (PptWrappers.PpParagraphAlignment)3;
            Assert.Equal(3, host.Alignment);
        }

        [Fact]
        public void HostError_ReachesTheCallerUnwrapped()
        {
            Assert.Throws<InvalidOperationException>(() => new WordWrappers.Range(new FailingRange()).Text);
        }

        [Fact]
        public void NullHostResult_GivesNullWrapper()
        {
            // The host returns null for NextStoryRange.
            Assert.Null(new WordWrappers.Range(new HostRange()).NextStoryRange);
        }

        [Fact]
        public void FindExecute_SendsArgumentsByPositionWithFindTextFirst()
        {
            var host = new HostFind();
            // The wrapper takes findText and MatchWildcards by name but must call the host by
            // position.
            Assert.True(new WordWrappers.Find(host).Execute(findText: "^13{2,}", MatchWildcards: true));
            Assert.Equal("^13{2,}", host.Args[0]);
            // MatchWildcards is Word's fourth Execute parameter, after FindText, MatchCase and
            // MatchWholeWord. The omitted MatchCase reaches the host as its null default.
            Assert.Equal(true, host.Args[3]);
            Assert.Null(host.Args[1]);
        }

        [Fact]
        public void EventHandlerInvocationList_GivesOneDelegateCallingEveryHandler()
        {
            var calls = new List<string>();
            Action first = () => calls.Add("first"), second = () => calls.Add("second");
            // The wrapper receives one multicast Action that combines two handlers.
            var handler = new WordWrappers.ApplicationEvents3_DocumentBeforeSaveEventHandler(first + second);
            // GetInvocationList on the wrapper yields one delegate, not an array, and invoking it
            // with no arguments must run both actions in order.
            handler.GetInvocationList().DynamicInvoke();
            Assert.Equal(new[] { "first", "second" }, calls);
        }

        [Fact]
        public void MailMergeBeforeMerge_HandlersCancelReachesTheCaller()
        {
            // The handler sets cancel, and Invoke gets a document, the records 1 to 2 and a false
            // cancel. args[3] must come back true.
            HostMergeHandler handler = (object doc, int start, int end, ref bool cancel) => cancel = true;
            var args = CallAndReadBack(new WordWrappers.ApplicationEvents4_MailMergeBeforeMergeEventHandler(handler), "Invoke",
                new WordWrappers.Document(new object()), 1, 2, false);
            Assert.Equal(true, args[3]);
        }

        [Fact]
        public void WindowBeforeRightClick_HandlersCancelReachesTheCaller()
        {
            // The same pattern applies with a selection and one ref flag, which ends up at
            // args[1].
            HostCancelHandler handler = (object sel, ref bool cancel) => cancel = true;
            var args = CallAndReadBack(new WordWrappers.ApplicationEvents4_WindowBeforeRightClickEventHandler(handler), "Invoke",
                new WordWrappers.Selection(new object()), false);
            Assert.Equal(true, args[1]);
        }

        [Fact]
        public void PowerPointWindowBeforeDoubleClick_HandlersCancelReachesTheCaller()
        {
            // The PowerPoint double-click event uses the same handler shape as Word's right-click.
            HostCancelHandler handler = (object sel, ref bool cancel) => cancel = true;
            var args = CallAndReadBack(new PptWrappers.EApplication_WindowBeforeDoubleClickEventHandler(handler), "Invoke",
                new PptWrappers.Selection(new object()), false);
            Assert.Equal(true, args[1]);
        }

        [Fact]
        public void DocumentBeforeSave_HandlersSaveAsUIAndCancelReachTheCaller()
        {
            // The handler sets both ref flags, so both must come back true.
            HostSaveHandler handler = (object doc, ref bool saveAsUI, ref bool cancel) => { saveAsUI = true; cancel = true; };
            var args = CallAndReadBack(new WordWrappers.ApplicationEvents3_DocumentBeforeSaveEventHandler(handler), "Invoke",
                new WordWrappers.Document(new object()), false, false);
            // Skipping the document leaves SaveAsUI and Cancel, in that order.
            Assert.Equal(new object[] { true, true }, args.Skip(1));
        }

        [Fact]
        public void MailMergeDataSourceValidate_HandlersHandledReachesTheCaller()
        {
            // The same delegate shape serves here, but the ref flag means handled instead of
            // cancel.
            HostCancelHandler handler = (object doc, ref bool handled) => handled = true;
            var args = CallAndReadBack(new WordWrappers.ApplicationEvents3_MailMergeDataSourceValidateEventHandler(handler), "Invoke",
                new WordWrappers.Document(new object()), false);
            Assert.Equal(true, args[1]);
        }

        [Fact]
        public void PowerPointPresentationBeforeSave_HandlersCancelReachesTheCaller()
        {
            // Here the first argument is a wrapped presentation rather than a document.
            HostCancelHandler handler = (object pres, ref bool cancel) => cancel = true;
            var args = CallAndReadBack(new PptWrappers.EApplication_PresentationBeforeSaveEventHandler(handler), "Invoke",
                new PptWrappers.Presentation(new object()), false);
            Assert.Equal(true, args[1]);
        }

        [Fact]
        public void PowerPointGetChartElement_GivesTheElementTheHostFound()
        {
            // x = 10 and y = 20 are followed by three zero placeholders for the ref outputs.
            // Afterwards they hold the host's 4, 2 and 3, while x and y are unchanged.
            var args = CallAndReadBack(new PptWrappers.Chart(new HostChart()), "GetChartElement", 10, 20, 0, 0, 0);
            Assert.Equal(new object[] { 10, 20, 4, 2, 3 }, args);
        }

        [Fact]
        public void PowerPointFileConverterCreator_IsTheHostsCode()
        {
            // Boxed as object, so Equal also requires the wrapper's result to be an int, because a
            // boxed long or enum would not compare equal.
            object creator = new PptWrappers.FileConverter(new HostFileConverter()).Creator;
            Assert.Equal(1347571539, creator);
        }
    }
}
