/*
 * Logs a begin line and, on disposal, an end line with elapsed time for a named span; subclasses
 * choose the output through LogMessage.
 */
using System;

namespace IxreVik.MyLog4net
{
    public abstract class TimeSpanLoggerBase2 : IDisposable
    {
        private string _name;
        private DateTime _dtBegin;

        public TimeSpanLoggerBase2(string name)
        {
            _name = name;
        }

        protected abstract void LogMessage(string message);

        public void Dispose()
        {
            this.End();
        }

        /// <summary>
        /// Subclasses must call this before disposal, or the elapsed time is measured from
        /// DateTime.MinValue.
        /// </summary>
        protected void Begin()
        {
            _dtBegin = DateTime.Now;
            LogMessage("Begin [----" + _name + "----]");
        }

        protected void End()
        {
            TimeSpan dt = DateTime.Now - _dtBegin;
            LogMessage("End   [----" + _name + "----]; TimeSpan=" + dt);
        }
    }
}
