/*
 * Runs delegates on a new thread or on the thread pool through one wrapper that packs the delegate
 * into a ThreadStartState and sends any exception it throws to the Cather handler, which by
 * default writes it to Trace and the console.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace IxreVik.Common.ThreadHelper
{
    public class SafeThreadHelper
    {
        public Action<Exception> Cather { get; set; }

        public SafeThreadHelper()
        {
            Cather = DefaultCather;
        }

        public SafeThreadHelper(Action<Exception> cather)
        {
            this.Cather = cather;
        }

        public SafeThread CreateSafeThread()
        {
            // The thread gets SafeWrapper as its entry point, so it must be started through
            // SafeThread.StartThread, which supplies the ThreadStartState.
            Thread thread = new Thread(SafeWrapper);
            return new SafeThread(thread);
        }

        public void QueueUserWorkItem(ThreadStart action)
        {
            ThreadPool.QueueUserWorkItem(SafeWrapper, new ThreadStartState(action));
        }
        public void QueueUserWorkItem(Action<object> parameterAction, object state)
        {
            ThreadPool.QueueUserWorkItem(SafeWrapper, new ThreadStartState(parameterAction, state));
        }

        void SafeWrapper(object ob)
        {
            try
            {
                var state = ob as ThreadStartState;
                // Action is tried first; a state built with a null delegate reaches the throw
                // below, which is then passed to Cather as well.
                if (state.Action != null)
                {
                    state.Action.Invoke();
                }
                else if (state.ParameterAction != null)
                {
                    state.ParameterAction.Invoke(state.State);
                }
                else
                {
                    throw new Exception("Error ThreadStartState");
                }

            }
            catch (System.Exception ex)
            {
                Cather(ex);
            }
        }

        void DefaultCather(Exception ex)
        {
            string strError = ex.ToString();
            Trace.WriteLine(strError);
            Console.WriteLine(strError);
        }
    }
}
