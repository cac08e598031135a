/*
 * A separate Exception type, so board failures can be caught apart from other errors. It has the
 * usual constructors, including the protected SerializationInfo one that binary serialization of a
 * Serializable exception needs.
 */
using System.Runtime.Serialization;

namespace EagleManager.Contracts.Services;

[Serializable]
public class EagleBoardException : Exception
{
    public EagleBoardException()
    {
    }

    public EagleBoardException(string message)
        : base(message)
    {
    }

    public EagleBoardException(string message, Exception inner)
        : base(message, inner)
    {
    }

    protected EagleBoardException(SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
    }
}
