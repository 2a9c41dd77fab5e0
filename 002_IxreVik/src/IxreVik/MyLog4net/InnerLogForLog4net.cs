/*
 * Adapts the InnerLog base to log4net by forwarding each overridden call, unchanged, to a logger
 * fetched by name when the instance is built.
 */
using log4net;
using System;

namespace IxreVik.MyLog4net
{
    class InnerLogForLog4net:IxreVik.Common.InnerLog
    {
        private ILog log;

        public InnerLogForLog4net(string name)
            : base(name)
        {
            // Fetched once with the same name given to the base, so every later call uses this
            // logger.
            this.log = log4net.MyLogManager.GetLogger(name);
        }

        public override void Debug(object ob)
        {
            this.log.Debug(ob);
        }

        public override void Info(string ob)
        {
            this.log.Info(ob);
        }

        public override void Error(object ob)
        {
            this.log.Error(ob);
        }

        /// <summary>
        /// Passes the exception separately so log4net can record it alongside the message.
        /// </summary>
        public override void Error(string message, Exception ex)
        {
            this.log.Error(message, ex);
        }
    }
}
