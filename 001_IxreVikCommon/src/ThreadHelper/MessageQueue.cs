/*
 * Single-consumer work queue: Enqueue adds items from any thread under a lock and sets a
 * manual-reset event, while one dedicated thread started by Start waits on that event, dequeues
 * one item at a time and hands it to the callback. The lock on the queue object guards both the
 * queue and the decision to reset the event. Dispose aborts the worker thread and sets the event;
 * Start should be called once, after construction.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace IxreVik.Common.ThreadHelper
{
    public class MessageQueue<T>
    {
        Queue<T> _queue = new Queue<T>();
        /// <summary>
        /// Kept set while items may be pending; the worker resets it only after seeing an empty
        /// queue under the lock.
        /// </summary>
        ManualResetEvent _hasMessageSignal = new ManualResetEvent(false);
        System.Action<T> _processCallBack;

        Thread _thProcess;
        string _name;
        bool _disposed = false;

        public MessageQueue(string name, System.Action<T> processCallBack)
        {
            _name = name;
            _processCallBack = processCallBack;
            _thProcess = new Thread(Process);
        }

        public void Start()
        {
            _thProcess.Start();
        }

        void Process()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        T obMessage;
                        lock (_queue)
                        {
                            // Resetting only when empty, inside the same lock Enqueue takes, means
                            // an item added after this check sets the event again, so the WaitOne
                            // below cannot miss it.
                            if (_queue.Count == 0)
                            {
                                _hasMessageSignal.Reset();
                            }
                        }

                        _hasMessageSignal.WaitOne();
                        Trace.WriteLine(_name + " _queue count:" + _queue.Count);
                        lock (_queue)
                        {
                            obMessage = _queue.Dequeue();
                        }

                        // The callback runs outside the lock, so producers are not blocked while
                        // an item is processed; an exception it throws is traced by the inner
                        // catch and the loop goes on to the next item.
                        _processCallBack(obMessage);
                        Thread.Sleep(0);
                    }
                    catch (ThreadAbortException ex)
                    {
                        Trace.WriteLine(_name + "Thread aborted:" + ex.Message);
                        // ResetAbort cancels the automatic rethrow of the abort, and break then
                        // leaves the loop so the thread ends normally.
                        Thread.ResetAbort();
                        break;
                    }
                    catch (System.Exception e)
                    {
                        Trace.WriteLine(_name + " PacketReceivedStart() " + e.ToString());
                    }
                }
                Trace.WriteLine(_name + " End PacketReceivedStart");
            }
            catch (ThreadAbortException ex)
            {
                Trace.WriteLine(_name + "Thread aborted:" + ex.Message);
                Thread.ResetAbort();
            }
            catch (System.Exception e)
            {
                Trace.WriteLine(_name + " PacketReceivedStart() " + e.ToString());
            }
        }
        public void Enqueue(T message)
        {
            lock (_queue)
            {
                _queue.Enqueue(message);
                _hasMessageSignal.Set();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    if (_thProcess != null)
                    {
                        _thProcess.Abort();
                    }
                    if (_hasMessageSignal != null)
                    {
                        _hasMessageSignal.Set();
                    }
                }
                _disposed = true;
            }
        }

        ~MessageQueue()
        {
            Dispose(false);
        }
    }
}
