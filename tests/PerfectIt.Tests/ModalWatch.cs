using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit.Sdk;

[assembly: PerfectIt.Tests.ModalWatch]

namespace PerfectIt.Tests
{
    // The run's safety net: a modal form (a message box, the error form) that is still open a minute after it was first seen
    // has nothing left to answer it, so it is cancelled on its own thread and named on stderr with the test running, which
    // then goes on (and fails) instead of hanging the run; a test still running after ten minutes is named there too, and so
    // is a test that leaves an async void running.
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ModalWatch : BeforeAfterTestAttribute
    {
        private static string test;
        private static DateTime started;
        private static bool named;
        private static int thread;
        private static readonly Dictionary<Form, DateTime> Seen = new Dictionary<Form, DateTime>();
        static ModalWatch() => new Thread(() =>
        {
            while (true)
            {
                Thread.Sleep(5000);
                try { Check(); }
                catch (Exception) { } // the forms changed meanwhile: the next pass looks again
            }
        }) { IsBackground = true }.Start();

        public override void Before(MethodInfo methodUnderTest)
        {
            test = methodUnderTest.DeclaringType?.FullName + "." + methodUnderTest.Name;
            thread = Thread.CurrentThread.ManagedThreadId;
            started = DateTime.UtcNow;
            named = false;
        }

        // xunit waits for an async void the test started that has not ended; it goes on on another thread, and the tests after
        // it too, while the windows made so far (WinForms' synchronization context posts to the first) get no more messages.
        public override void After(MethodInfo methodUnderTest)
        {
            if (Thread.CurrentThread.ManagedThreadId != thread)
                Console.Error.WriteLine($"[ModalWatch] {test} left an async void running: the tests after it run on thread {Thread.CurrentThread.ManagedThreadId}, not {thread}");
        }

        private static void Check()
        {
            var now = DateTime.UtcNow;
            if (!named && now - started > TimeSpan.FromMinutes(10))
            {
                named = true;
                Console.Error.WriteLine($"[ModalWatch] {test} is still running after 10 minutes");
            }
            var modal = Application.OpenForms.Cast<Form>().Where(f => f.Modal && !f.IsDisposed).ToList();
            foreach (var form in Seen.Keys.Except(modal).ToList()) Seen.Remove(form);
            foreach (var form in modal)
            {
                if (!Seen.ContainsKey(form)) Seen[form] = now;
                else if (now - Seen[form] > TimeSpan.FromMinutes(1))
                {
                    var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form);
                    Console.Error.WriteLine($"[ModalWatch] {test}: {form.GetType().FullName} \"{form.Text}\" {text} was left open, cancelled");
                    Seen[form] = now;
                    try { form.BeginInvoke(new Action(() => form.DialogResult = DialogResult.Cancel)); }
                    catch (Exception e) { Console.Error.WriteLine($"[ModalWatch] could not cancel it: {e.Message}"); }
                }
            }
        }
    }
}
