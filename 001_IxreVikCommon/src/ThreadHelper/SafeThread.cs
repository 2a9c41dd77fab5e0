/*
 * Wraps a thread built by SafeThreadHelper, whose entry point expects a ThreadStartState, and
 * starts it with either a parameterless delegate or a delegate plus its state object.
 */
using System.Threading;

namespace IxreVik.Common.ThreadHelper
{
    public class SafeThread
    {
        public Thread InternalThread { get; private set; }

        internal SafeThread(Thread internalThread)
        {
            this.InternalThread = internalThread;
        }
        public void StartThread(ThreadStart start)
        {
            InternalThread.Start(new ThreadStartState(start));
        }
        public void StartThread(System.Action<object> start, object state)
        {
            InternalThread.Start(new ThreadStartState(start, state));
        }
    }
}
