/*
 * Exception type that can carry an optional error category alongside its message and inner
 * exception; the constructors without a category leave MyErrorType at its default, None.
 */
using System;

namespace IxreVik.Common
{
    public class BrException : Exception
    {
        public MyErrorTypeEnum MyErrorType { get; private set; }
        public BrException(string message)
            : base(message)
        {

        }
        public BrException(string message, Exception innerException)
            : base(message, innerException)
        {

        }

        public BrException(MyErrorTypeEnum myErrorType, string message)
            : base(message)
        {
            MyErrorType = myErrorType;
        }
        public BrException(MyErrorTypeEnum myErrorType, string message, Exception innerException)
            : base(message, innerException)
        {
            MyErrorType = myErrorType;
        }

        /// <summary>
        /// 用户自定义错误
        /// 为了在将来方便的进行错误类型的扩展
        ///
        /// </summary>
        public enum MyErrorTypeEnum
        {
            /// <summary>
            /// Default value, held by any instance created through the message-only constructors.
            /// </summary>
            None = 0,
            HaventLogin = 1
        }
    }
}
