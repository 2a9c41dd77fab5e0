/*
 * Wraps log4net's LogManager so callers get a logger named by a given string, by their own
 * declaring type, or by that type's namespace, found by looking one stack frame up.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace log4net
{
    public static class MyLogManager
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ILog GetLogger(string loggerName)
        {
            return LogManager.GetLogger(loggerName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ILog GetCurrentClassLogger()
        {
            // StackFrame(1) skips this method's own frame; the NoInlining attribute keeps that
            // frame present, so index 1 is the direct caller.
            var callerType = new StackFrame(1).GetMethod().DeclaringType;
            return LogManager.GetLogger(callerType);
        }

        private static void ValidCallingMethod(System.Reflection.MethodBase callingMethod)
        {
            if (!callingMethod.IsStatic)
            {
                Debugger.Break();
                throw new Exception("只应当在静态函数中或者静态变量初始化时调用 MyLogManager 的方法. 否则Release版本在某些电脑中会出错, 而且性能比较差.");
            }
        }

        /// <summary>
        /// 代码规范如果按namespace折分, 则可能需要获取namespace logger, 不然需要自行构造.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ILog GetCurrentNamespaceLogger()
        {
            var callerType = new StackFrame(1).GetMethod().DeclaringType;
            // For a caller declared in namespace A.B, the logger is named "A.B", so every type in
            // that namespace gets the same logger.
            return LogManager.GetLogger(callerType.Namespace);
        }
    }
}
