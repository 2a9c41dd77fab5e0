using System;

/// <summary>
/// Sealed, with no state of its own: each constructor passes its arguments unchanged to WrappedException,
/// so how the message and the inner exception are stored and reported is decided there, not here.
/// </summary>
internal sealed class ChainedException : WrappedException
{
    /// <summary>
    /// Initializes a new instance of the <see cref="T:System.Exception" /> class.
    /// </summary>
    public ChainedException()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="T:System.Exception" /> class with a specified error message.
    /// </summary>
    /// <param name="message">The message that describes the error.</param><filterpriority>1</filterpriority>
    public ChainedException(string message) : base(message)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="T:System.Exception" /> class with a specified error message and a reference to the inner exception that is the cause of this exception.
    /// </summary>
    /// <param name="message">The error message that explains the reason for the exception.</param><param name="innerException">The exception that is the cause of the current exception. If the <paramref name="innerException" /> parameter is not null, the current exception is raised in a catch block that handles the inner exception.</param><filterpriority>1</filterpriority>
    public ChainedException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
