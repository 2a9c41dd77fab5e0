/*
 * Base for timing loggers used with using: Begin records the start time and logs a begin line, and
 * Dispose calls End, which logs the time elapsed since Begin through LogMessage.
 */
using System;

namespace IxreVik.Common
{
    public abstract class TimeSpanLoggerBase:IDisposable
    {
        string _name;
        DateTime _dtBegin;
        protected abstract void LogMessage(string message);

        public TimeSpanLoggerBase(string name) 
        {
            _name = name;
        }

        public void Dispose()
        {
            End();
        }

        protected void Begin()
        {
            _dtBegin = DateTime.Now;
           LogMessage("Begin [----" + _name + "----]");
        }

        protected void End()
        {
            TimeSpan ts = DateTime.Now - _dtBegin;
            LogMessage("End   [----" + _name + "----]; TimeSpan=" + ts);
        }
    }
}
