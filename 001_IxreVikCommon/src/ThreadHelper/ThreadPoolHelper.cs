/*
 * Raises the thread pool's minimum worker thread count to at least the requested value, leaving
 * the I/O minimum as it was, and traces the resulting minimums.
 */
using System.Diagnostics;
using System.Threading;

namespace IxreVik.Common.ThreadHelper
{
    public class ThreadPoolHelper
    {
        /// <summary>
        /// Set min thread number in thread pool
        /// </summary>
        public static void SetThreadPoolMinWorkerThreads(int minWorkerThreads)
        {
            int minWorkerThreadsCur;
            int minIoThreads;
            ThreadPool.GetMinThreads(out minWorkerThreadsCur, out minIoThreads);
            // A lower request never shrinks the minimum: with a current 8 and a request of 4, 8 is
            // kept.
            if (minWorkerThreadsCur < minWorkerThreads)
            {
                minWorkerThreadsCur = minWorkerThreads;
            }
            ThreadPool.SetMinThreads(minWorkerThreadsCur, minIoThreads);

            ThreadPool.GetMinThreads(out minWorkerThreadsCur, out minIoThreads);
            Trace.WriteLine("minWorkerThreads=" + minWorkerThreadsCur + " minIoThreads=" + minIoThreads);
        }
    }
}
