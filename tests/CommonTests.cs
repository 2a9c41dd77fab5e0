/*
 * Tests the IxreVik.Common helpers: config path resolution, property access by name, the timing
 * logger, the message queue, the safe thread helper and the pool minimum. Capture swaps
 * Console.Out and adds a Trace listener around an action, so output can be checked on both
 * targets. Most threaded tests wait on events or a blocking collection with a timeout, so a stuck
 * consumer fails the test instead of hanging the run.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using IxreVik.Common;
using IxreVik.Common.ThreadHelper;
using Xunit;

// Console, Trace and the thread pool's minimum are shared by all tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QualerelChess.Tests
{
    public class CommonTests
    {
        /// <summary>
        /// Public int property that the Reflector test reads and writes by name.
        /// </summary>
        public class Sample
        {
            public int Number { get; set; }
        }

        [Fact]
        public void ConfigFilePathKeepsExistingAndRootedPathsAndResolvesMissingRelativeOnes()
        {
            // The Guid makes the name unique, so the file cannot already exist from another run.
            // It is created under that relative name so that GetConfigFilePath sees an existing
            // file.
            string existing = "existing-" + Guid.NewGuid() + ".config";
            File.WriteAllText(existing, "");
            try
            {
                Assert.Equal(existing, ConfigFilePath.GetConfigFilePath(existing));
            }
            finally
            {
                File.Delete(existing);
            }
            // This rooted path does not exist, yet it must come back exactly as given, without
            // being joined to the base directory.
            string rooted = Path.Combine(Path.GetTempPath(), "missing", "rooted.config");
            Assert.Equal(rooted, ConfigFilePath.GetConfigFilePath(rooted));
            // A relative name with no file behind it is joined to the app's base directory.
            Assert.Equal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "missing.config"),
                ConfigFilePath.GetConfigFilePath("missing.config"));
        }

        [Fact]
        public void ReflectorReachesPublicPropertiesByNameAndPassesOverUnknownNames()
        {
            Sample sample = new Sample();
            sample.SetPropertyValue("Number", 7);
            Assert.Equal(7, sample.Number);
            Assert.Equal(7, sample.GetPropertyValue("Number"));
            Assert.Equal(typeof(int), sample.GetPropertyType("Number"));

            // Setting an unknown name neither throws nor changes Number, and both getters return
            // null for that name.
            sample.SetPropertyValue("Unknown", 8);
            Assert.Equal(7, sample.Number);
            Assert.Null(sample.GetPropertyValue("Unknown"));
            Assert.Null(sample.GetPropertyType("Unknown"));
        }

        [Fact]
        public void SimpleTimeSpanLoggerWritesBeginAndEndToItsTarget()
        {
            // Every LoggerType value is tried. Console writes only to the console and Trace only
            // to trace. Any other value must write to both.
            foreach (SimpleTimeSpanLogger.LoggerType type in Enum.GetValues(typeof(SimpleTimeSpanLogger.LoggerType)))
            {
                string console, trace;
                Capture(() => { using (new SimpleTimeSpanLogger("load", type)) { } }, out console, out trace);
                bool toConsole = type != SimpleTimeSpanLogger.LoggerType.Trace;
                bool toTrace = type != SimpleTimeSpanLogger.LoggerType.Console;
                Assert.Equal(toConsole, IsSpan(console));
                Assert.Equal(toTrace, IsSpan(trace));
            }
        }

        // A Begin line, then an End line whose TimeSpan is measured from the Begin.
        static bool IsSpan(string text)
        {
            // RemoveEmptyEntries drops the blank entry after the final newline, so a correct span
            // gives exactly two lines.
            string[] lines = text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            // "End" plus three spaces is six characters, the same as "Begin ". The text after this
            // marker is parsed as the TimeSpan.
            const string end = "End   [----load----]; TimeSpan=";
            // EndsWith and Contains allow a prefix before the markers. The one-minute bound
            // rejects a value that cannot be the short elapsed time.
            return lines.Length == 2 && lines[0].EndsWith("Begin [----load----]") && lines[1].Contains(end)
                && TimeSpan.Parse(lines[1].Substring(lines[1].IndexOf(end) + end.Length)) < TimeSpan.FromMinutes(1);
        }

        static void Capture(Action action, out string console, out string trace)
        {
            // The original writer is saved so the finally block restores it even if the action
            // throws.
            TextWriter originalOut = Console.Out;
            StringWriter consoleWriter = new StringWriter();
            StringWriter traceWriter = new StringWriter();
            TextWriterTraceListener listener = new TextWriterTraceListener(traceWriter);
            Console.SetOut(consoleWriter);
            Trace.Listeners.Add(listener);
            try
            {
                action();
            }
            finally
            {
                // The listener is removed and Console is restored before the buffers are read, so
                // later tests do not write into them.
                Trace.Listeners.Remove(listener);
                Console.SetOut(originalOut);
            }
            // Flush pushes buffered Trace output into traceWriter before it is read.
            listener.Flush();
            console = consoleWriter.ToString();
            trace = traceWriter.ToString();
        }

        [Fact]
        public void MessageQueueRunsItemsInOrderOnOneThreadPastAThrowingCallback()
        {
            // Only the callback writes these collections. The test reads them after lastDone is
            // set and the queue is disposed.
            List<int> seen = new List<int>();
            HashSet<int> threads = new HashSet<int>();
            ManualResetEvent lastDone = new ManualResetEvent(false);
            MessageQueue<int> queue = new MessageQueue<int>("test", item =>
            {
                seen.Add(item);
                threads.Add(Thread.CurrentThread.ManagedThreadId);
                // Item 2 throws, and items 3 and 4 must still arrive afterwards.
                if (item == 2)
                {
                    throw new InvalidOperationException("item 2");
                }
                if (item == 4)
                {
                    lastDone.Set();
                }
            });
            // Enqueued before Start yet expected first in seen, so items queued early are kept in
            // order.
            queue.Enqueue(1);
            queue.Start();
            queue.Enqueue(2);
            queue.Enqueue(3);
            queue.Enqueue(4);
            // The five-second timeout turns a stalled consumer into a failure rather than a hang.
            Assert.True(lastDone.WaitOne(5000));
            queue.Dispose();
            Assert.Equal(new[] { 1, 2, 3, 4 }, seen);
            // One thread id across all four items, including those after the exception, shows a
            // single consumer thread.
            Assert.Single(threads);
        }

        [Fact]
        public void MessageQueueDisposeEndsTheConsumerThread()
        {
            ManualResetEvent ran = new ManualResetEvent(false);
            MessageQueue<int> queue = new MessageQueue<int>("test", item => ran.Set());
            queue.Start();
            // The sleeps give the consumer time to start, and then to stop after Dispose, before
            // the late Enqueue.
            Thread.Sleep(100);
            queue.Dispose();
            Thread.Sleep(100);
            queue.Enqueue(1);
            // No callback within half a second is taken to mean the consumer thread has ended.
            Assert.False(ran.WaitOne(500));
        }

        [Fact]
        public void SafeThreadHelperHandsExceptionsFromThreadsAndThePoolToCather()
        {
            BlockingCollection<Exception> caught = new BlockingCollection<Exception>();
            // Both worker threads add to the BlockingCollection, and the test takes from it with a
            // timeout.
            SafeThreadHelper helper = new SafeThreadHelper(caught.Add);
            helper.CreateSafeThread().StartThread(() => { throw new InvalidOperationException("thread"); });
            helper.QueueUserWorkItem(state => { throw new InvalidOperationException((string)state); }, "pool");
            Exception first, second;
            Assert.True(caught.TryTake(out first, 5000));
            Assert.True(caught.TryTake(out second, 5000));
            // The messages are sorted because the thread and the pool item can finish in either
            // order.
            Assert.Equal(new[] { "pool", "thread" }, new[] { first.Message, second.Message }.OrderBy(m => m));
        }

        [Fact]
        public void SafeThreadHelperDefaultCatherWritesToConsoleAndTrace()
        {
            string console, trace;
            Capture(() =>
            {
                SafeThread thread = new SafeThreadHelper().CreateSafeThread();
                thread.StartThread(() => { throw new InvalidOperationException("default cather"); });
                // Join makes the handler's output land inside Capture, before Console and Trace
                // are restored.
                thread.InternalThread.Join();
            }, out console, out trace);
            Assert.Contains("default cather", console);
            Assert.Contains("default cather", trace);
        }

        [Fact]
        public void ThreadPoolHelperRaisesTheMinimumButNeverLowersIt()
        {
            int before, io, now, ioNow;
            ThreadPool.GetMinThreads(out before, out io);
            try
            {
                // For example, with before = 8 this asks for 12, and the minimum must become
                // exactly 12. The later request for 1 must leave it at 12.
                ThreadPoolHelper.SetThreadPoolMinWorkerThreads(before + 4);
                ThreadPool.GetMinThreads(out now, out ioNow);
                Assert.Equal(before + 4, now);
                ThreadPoolHelper.SetThreadPoolMinWorkerThreads(1);
                ThreadPool.GetMinThreads(out now, out ioNow);
                Assert.Equal(before + 4, now);
                // Only the worker minimum is set, so the IO minimum must be unchanged.
                Assert.Equal(io, ioNow);
            }
            finally
            {
                // The pool minimum applies to the whole process, so both original values are put
                // back for the other tests.
                ThreadPool.SetMinThreads(before, io);
            }
        }
    }
}
