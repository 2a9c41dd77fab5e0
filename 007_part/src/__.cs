/*
 * Stamps log lines with the time and thread id and sends them to the console, to trace, or to
 * both; runs a frame walk that hands each frame to a caller callback; and enumerates a tree
 * depth-first with explicit stacks. The TRACE define keeps the Trace.WriteLine calls in this file
 * compiled in. The frame walker visits top-level frames and one level of their children, either on
 * the calling thread or on the thread pool, and writes every exception to trace instead of
 * throwing it.
 */
#define TRACE

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

internal sealed partial class DualLogger : LoggerBase
{
    protected override void Write(string message)
    {
        // The prefix is the current time, formatted with a table string, then a separator, the
        // managed thread id, another separator, and the message.
        message = string.Concat(new object[]
        {
            DateTime.Now.ToString(StringTable.qla(-1281440377)),
            StringTable.qla(-1281440334),
            Thread.CurrentThread.ManagedThreadId,
            StringTable.qla(-1281440341),
            message
        });

        // Any dby value other than Console or Trace falls through to write to both outputs.
        if (dby == LogTarget.Console)
        {
            Console.WriteLine(message);
            return;
        }
        if (dby == LogTarget.Trace)
        {
            Trace.WriteLine(message);
            return;
        }
        Console.WriteLine(message);
        Trace.WriteLine(message);
    }
}

internal sealed partial class ThreadFrameWalker
{
    public static void Start(Func<IntPtr, object, bool> callback, object state, bool synchronous)
    {
        try
        {
            ThreadFrameWalker walker = new ThreadFrameWalker();
            walker.dmq = callback;
            walker.dmr = state;
            walker.dms = synchronous;
            // When not synchronous, Start returns as soon as the work item is queued, so the
            // callback may run after Start has returned and on another thread.
            if (synchronous)
            {
                walker.Run(null);
            }
            else
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(walker.Run));
            }
        }
        catch (Exception ex)
        {
            Trace.WriteLine(ex);
        }
    }

    private void Run(object unused)
    {
        try
        {
            // A new state object is passed by ref to the top-level walk and then shared with each
            // child walk started from it.
            object state = new object();
            StackWalker.dmj(new StackWalker.FrameCallback(this.OnFrame), ref state);
        }
        catch (Exception ex)
        {
            Trace.WriteLine(ex);
        }
    }

    private bool OnFrame(IntPtr frame, ref object state)
    {
        try
        {
            return this.Visit(frame, ref state, true);
        }
        catch (Exception ex)
        {
            Trace.WriteLine(ex);
            // Returning true after a failure reports to dmj that the walk should go on rather than
            // stop.
            return true;
        }
    }

    private bool Visit(IntPtr frame, ref object state, bool descend)
    {
        try
        {
            // If the callback returns false, Visit returns false to dmj and does not visit that
            // frame's children.
            bool proceed = dmq(frame, dmr);
            if (!proceed)
            {
                return false;
            }
            // OnFrame passes true and OnChildFrame passes false, so children are walked only for
            // top-level frames, one level deep.
            if (descend)
            {
                StackWalker.dmj(frame, new StackWalker.FrameCallback(OnChildFrame), ref state);
            }
            return true;
        }
        catch (Exception ex)
        {
            Trace.WriteLine(ex);
            return true;
        }
    }

    private bool OnChildFrame(IntPtr frame, ref object state)
    {
        try
        {
            return this.Visit(frame, ref state, false);
        }
        catch (Exception ex)
        {
            Trace.WriteLine(ex);
            return true;
        }
    }
}

internal static partial class TreeTraversal
{
    private sealed partial class DepthFirstIterator<T> : IEnumerable<T>, IEnumerator<T>, IEnumerable, IEnumerator, IDisposable
    {
        /// <summary>
        /// state -2 marks an enumerable that no enumerator has been taken from yet; qln records the
        /// creating thread.
        /// </summary>
        public DepthFirstIterator(int state)
        {
            qlm = state;
            qln = Thread.CurrentThread.ManagedThreadId;
        }

        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            DepthFirstIterator<T> iterator;
            // Only the creating thread's first request reuses this object; later or cross-thread
            // requests get a fresh copy, so each enumeration keeps its own stacks.
            if (Thread.CurrentThread.ManagedThreadId == qln && qlm == -2)
            {
                qlm = 0;
                iterator = this;
            }
            else
            {
                iterator = new DepthFirstIterator<T>(0);
            }
            // qlp and qlr hold the root and the child selector, and they are copied into the
            // enumerator's working fields qlo and qlq.
            iterator.qlo = qlp;
            iterator.qlq = qlr;
            return iterator;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<T>)this).GetEnumerator();
        }

        bool IEnumerator.MoveNext()
        {
            // 0 is the first step, 1 follows a yielded item, and -1 is set while running. Any
            // other value, including -1 left behind after the stack empties, makes MoveNext return
            // false.
            switch (qlm)
            {
                case 0:
                    qlm = -1;
                    qls = qlo;
                    qlt = new Stack<T>();
                    qlu = new Stack<T>();
                    qlt.Push(qls);
                    break;
                case 1:
                    qlm = -1;
                    qlu.Clear();
                    // Children of the item yielded last are gathered in qlu, then qkf is given
                    // both stacks before the next pop.
                    foreach (T child in qlq(qls))
                    {
                        qlu.Push(child);
                    }
                    TreeTraversal.qkf<T>(qlt, qlu);
                    break;
                default:
                    return false;
            }

            // On the first call only the root is on qlt, so it is yielded and qlm becomes 1.
            if (qlt.Count > 0)
            {
                qls = qlt.Pop();
                qll = qls;
                qlm = 1;
                return true;
            }
            return false;
        }

        T IEnumerator<T>.Current
        {
            get
            {
                return qll;
            }
        }

        void IEnumerator.Reset()
        {
            throw new NotSupportedException();
        }

        void IDisposable.Dispose()
        {
        }

        object IEnumerator.Current
        {
            get
            {
                return qll;
            }
        }
    }
}
