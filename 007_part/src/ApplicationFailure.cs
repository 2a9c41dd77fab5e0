/*
 * Defines a sealed, serializable exception deriving from AppFailureException; each constructor
 * passes its arguments unchanged to the matching base constructor.
 */
using System;
using System.Runtime.Serialization;

[Serializable]
internal sealed class ApplicationFailure : AppFailureException
{
    /// <summary>
    /// Deserialization constructor, which rebuilds a serialized instance through the base
    /// constructor.
    /// </summary>
    private ApplicationFailure(SerializationInfo info, StreamingContext context) : base(info, context)
	{
	}

    public ApplicationFailure()
    {
    }

    public ApplicationFailure(string message) : base(message)
    {
    }

    public ApplicationFailure(string message, Exception innerException) : base(message, innerException)
    {
    }
}
