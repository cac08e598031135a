/*
 * Implements ILogService with four Write overloads that have empty bodies, so every message is
 * discarded.
 */
using EagleManager.Contracts.Services;

namespace EagleManager.Services;
public class VsLogService : ILogService
{
    public void Write(string message)
    {
    }

    public void Write(string message, string category)
    {
    }

    public void Write(object value)
    {
    }

    public void Write(object value, string category)
    {
    }
}
