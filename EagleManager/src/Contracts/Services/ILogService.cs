/*
 * Writes log entries from a string or any object, each optionally tagged with a category string.
 */
namespace EagleManager.Contracts.Services;

public interface ILogService
{
    void Write(string message);
    void Write(string message, string category);

    void Write(object value);

    void Write(object value, string category);
}
