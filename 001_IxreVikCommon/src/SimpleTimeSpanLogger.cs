/*
 * Concrete timing logger that writes the base class's begin and end lines to the console, to
 * Trace, or to both, each prefixed with a clock time and thread id.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace IxreVik.Common
{
    /// <summary>
    /// 一个简单的在控制台或者触发器上打印时间的实现类
    /// 使用方法如下：
    /// using(new SimpleTimeSpanLogger("your name"))
    /// {
    ///    ///////
    /// }
    /// </summary>
    public class SimpleTimeSpanLogger : TimeSpanLoggerBase
    {
        public enum LoggerType
        {
            Console,
            Trace,
            All,
        }
        LoggerType _loggerType;
        public SimpleTimeSpanLogger(string name, LoggerType loggerType)
            : base(name)
        {
            _loggerType = loggerType;
            // Begin is called from the constructor, so timing starts at construction and the
            // matching end line comes from Dispose.
            Begin();
        }

        protected override void LogMessage(string message)
        {
            // Example: a message logged at 09:05:03.042 on managed thread 7 becomes "09:05:03.042
            // [7]: message".
            message = DateTime.Now.ToString("HH:mm:ss.fff") + " [" + Thread.CurrentThread.ManagedThreadId + "]: " + message;
            if (_loggerType == LoggerType.Console)
            {
                Console.WriteLine(message);
            }
            else if (_loggerType == LoggerType.Trace)
            {
                Trace.WriteLine(message);
            }
            else
            {
                Console.WriteLine(message);
                Trace.WriteLine(message);
            }
        }
    }
}
