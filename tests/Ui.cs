/*
 * Queues each test body onto one long-lived STA thread, which creates, shows, uses and disposes
 * the form. The calling test thread blocks until the body finishes and then rethrows any exception
 * from it. The other helpers find controls by name, read list boxes as strings, press Start
 * Analyze on a chosen tab, poll while pumping messages, and prepare temp folders and executable
 * files.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BelvaVel.Tests
{
    /// <summary>
    /// Runs every test body on one thread, which creates, shows and pumps all the forms: Mono's
    /// WinForms is not made for many UI threads.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Bodies queued by WithForm, taken in order by the thread that the static constructor
        /// starts.
        /// </summary>
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            // The loop never ends; it takes one body at a time, so bodies never overlap.
            var thread = new Thread(() => { foreach (Action body in work.GetConsumingEnumerable()) body(); });
            // A background thread lets the test process exit while the loop still waits.
            thread.IsBackground = true;
            // STA is needed for WinForms and the clipboard.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>Creates and shows the form as the host does, runs the body with it, disposes it.</summary>
        public static void WithForm(Action<Scan_All> body)
        {
            // error is written on the UI thread and read here only after done is set, when the
            // body has finished.
            Exception error = null;
            var done = new ManualResetEventSlim();
            work.Add(() =>
            {
                var form = new Scan_All();
                try
                {
                    form.Show();
                    body(form);
                }
                catch (Exception e) { error = e; }
                // The form is disposed whether or not the body threw, before the caller is
                // released.
                form.Dispose();
                done.Set();
            });
            done.Wait();
            // ExceptionDispatchInfo keeps the original stack trace, so an assertion failing inside
            // the body fails the calling test.
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static T Find<T>(Scan_All form, string name) where T : Control
        {
            // Searches nested containers too; Single throws when the name matches no control or
            // more than one.
            return (T)form.Controls.Find(name, true).Single();
        }

        public static string[] Lines(Scan_All form, string list)
        {
            return Find<ListBox>(form, list).Items.Cast<object>().Select(item => item.ToString()).ToArray();
        }

        /// <summary>Picks a tab and presses Start Analyze.</summary>
        public static void Analyze(Scan_All form, int tab)
        {
            // The tab is chosen first because Start Analyze acts on the selected tab.
            Find<TabControl>(form, "Tabs_ALL").SelectedIndex = tab;
            Find<Button>(form, "But_Analyze").PerformClick();
        }

        public static void WaitUntil(Func<bool> condition)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                // After 60 seconds the Assert fails the test instead of letting it hang.
                Assert.True(clock.Elapsed < TimeSpan.FromSeconds(60), "timed out");
                // DoEvents lets queued Invoke calls and events run on this thread while it waits.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static string TempFolder()
        {
            // Creates a new, randomly named folder under the temp path; nothing removes it
            // afterwards.
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        }

        public static void MakeExecutable(string path)
        {
            // Single quotes keep the path as one argument, and waiting for chmod makes the file
            // executable before the caller starts it.
            Process.Start("chmod", "+x '" + path + "'").WaitForExit();
        }
    }
}
