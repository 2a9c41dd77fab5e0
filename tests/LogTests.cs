/*
 * Checks how MyLogManager names its loggers and what messages TimeSpanLoggerBase2 emits. A
 * subclass records those messages in a list instead of writing them.
 */
using System;
using System.Collections.Generic;
using IxreVik.MyLog4net;
using log4net;
using Xunit;

namespace QualerelChess.Tests
{
    public class LogTests
    {
        /// <summary>
        /// Begin is called in the constructor, so the Begin message is already in Lines when the
        /// using block opens.
        /// </summary>
        class ListLogger : TimeSpanLoggerBase2
        {
            public readonly List<string> Lines = new List<string>();

            public ListLogger(string name) : base(name)
            {
                Begin();
            }

            protected override void LogMessage(string message)
            {
                Lines.Add(message);
            }
        }

        [Fact]
        public void MyLogManagerNamesLoggersByNameCallingClassAndCallingNamespace()
        {
            Assert.Equal("chess.engine", MyLogManager.GetLogger("chess.engine").Logger.Name);
            // With no name given, the logger name is taken from the caller, LogTests: its full
            // name for the class logger and its namespace for the namespace logger.
            Assert.Equal(typeof(LogTests).FullName, MyLogManager.GetCurrentClassLogger().Logger.Name);
            Assert.Equal(typeof(LogTests).Namespace, MyLogManager.GetCurrentNamespaceLogger().Logger.Name);
        }

        [Fact]
        public void TimeSpanLoggerBase2LogsBeginAndEndOfAUsingBlock()
        {
            ListLogger logger = new ListLogger("load");
            using (logger)
            {
            }
            const string end = "End   [----load----]; TimeSpan=";
            Assert.Equal(2, logger.Lines.Count);
            Assert.Equal("Begin [----load----]", logger.Lines[0]);
            Assert.StartsWith(end, logger.Lines[1]);
            // The text after the fixed End prefix is the elapsed time. Staying under a minute
            // shows it holds a real measured span.
            Assert.True(TimeSpan.Parse(logger.Lines[1].Substring(end.Length)) < TimeSpan.FromMinutes(1));
        }
    }
}
