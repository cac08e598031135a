/*
 * A separate Exception type, so firmware validation failures can be caught on their own. It has
 * the standard constructors, including the protected SerializationInfo constructor that binary
 * deserialization of a Serializable exception calls.
 */
using System.Runtime.Serialization;

namespace EagleManager.Contracts.Services;

[Serializable]
public class FirmwareValidationException : Exception
{
    public FirmwareValidationException()
    {
    }

    public FirmwareValidationException(string message)
        : base(message)
    {
    }

    public FirmwareValidationException(string message, Exception inner)
        : base(message, inner)
    {
    }

    protected FirmwareValidationException(SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
    }
}
