/*
 * Each helper is run once, in a fixed order, and its result is printed to the console. The
 * threaded steps block on an event until their callback has run, so each step's output is finished
 * before the next step starts. The log4net steps come last because the console appender they print
 * through is configured only just before them.
 */
using System;
using System.Threading;
using IxreVik.Common;
using IxreVik.Common.ThreadHelper;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;

namespace Example
{
    /// <summary>
    /// Calls the libraries IxreVik.Common and IxreVik on input it makes itself and prints what
    /// comes back.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Public property, so the Reflector calls below can find it under the name "Name".
        /// </summary>
        public string Name { get; set; }

        static void Main(string[] args)
        {
            Console.WriteLine("GetConfigFilePath(\"example.config\") = " + ConfigFilePath.GetConfigFilePath("example.config"));

            Program sample = new Program();
            sample.SetPropertyValue("Name", "XiangQi");
            // GetPropertyValue returns null for a name that is not a property, so the ?? prints
            // the word null.
            Console.WriteLine("Reflector: Name = " + sample.GetPropertyValue("Name") + " (" + sample.GetPropertyType("Name")
                + "), Unknown = " + (sample.GetPropertyValue("Unknown") ?? "null"));

            using (new SimpleTimeSpanLogger("sleep 50 ms", SimpleTimeSpanLogger.LoggerType.Console))
            {
                Thread.Sleep(50);
            }

            // The count of three matches the three enqueued items, so Wait returns only after
            // every callback has run and the queue is then disposed.
            CountdownEvent queueDone = new CountdownEvent(3);
            MessageQueue<int> queue = new MessageQueue<int>("example", item =>
            {
                Console.WriteLine("MessageQueue: item " + item);
                queueDone.Signal();
            });
            // This item is enqueued before Start, yet it is still handed to the callback once the
            // queue starts.
            queue.Enqueue(1);
            queue.Start();
            queue.Enqueue(2);
            queue.Enqueue(3);
            queueDone.Wait();
            queue.Dispose();

            ManualResetEvent caught = new ManualResetEvent(false);
            SafeThreadHelper helper = new SafeThreadHelper(ex =>
            {
                Console.WriteLine("SafeThreadHelper Cather: " + ex.Message);
                caught.Set();
            });
            helper.QueueUserWorkItem(() => { throw new InvalidOperationException("work item failed"); });
            // Blocks until the handler has received the exception thrown on the pool thread.
            caught.WaitOne();

            // Raises the pool minimum to 16 only when it is lower, so the printed value can be
            // above 16.
            ThreadPoolHelper.SetThreadPoolMinWorkerThreads(16);
            int minWorkerThreads, minIoThreads;
            ThreadPool.GetMinThreads(out minWorkerThreads, out minIoThreads);
            Console.WriteLine("ThreadPoolHelper: minWorkerThreads = " + minWorkerThreads);

            // The %logger field in the layout shows the name each MyLogManager method chose.
            BasicConfigurator.Configure(new ConsoleAppender { Layout = new PatternLayout("MyLogManager: %logger - %message%newline") });
            MyLogManager.GetLogger("Example.Named").Info("GetLogger");
            MyLogManager.GetCurrentClassLogger().Info("GetCurrentClassLogger");
            MyLogManager.GetCurrentNamespaceLogger().Info("GetCurrentNamespaceLogger");
        }
    }
}
