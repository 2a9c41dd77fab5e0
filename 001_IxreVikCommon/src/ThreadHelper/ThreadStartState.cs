/*
 * Holds either a parameterless delegate or a delegate with its state argument; each constructor
 * sets one and leaves the other null, which SafeWrapper uses to choose the call.
 */
using System.Threading;

namespace IxreVik.Common.ThreadHelper
{
    class ThreadStartState
    {
        public readonly ThreadStart Action;
        public readonly System.Action<object> ParameterAction;
        public readonly object State;
        public ThreadStartState(ThreadStart action)
        {
            this.Action = action;
        }
        public ThreadStartState(System.Action<object> parameterAction, object state)
        {
            this.ParameterAction = parameterAction;
            this.State = state;
        }
    }
}
