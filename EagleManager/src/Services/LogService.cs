/*
 * Appends timestamped lines to a log file that is opened once in the constructor. Each Write
 * overload passes its text to WriteLine. WriteLine writes the current time in invariant culture,
 * then an optional "category: " prefix, then the message. It flushes after every entry, so each
 * line reaches the file at once.
 */
using System.Globalization;
using EagleManager.Contracts.Services;
using Windows.Storage;

namespace EagleManager.Services;

public class LogService : ILogService
{
    private readonly IFormatProvider _formatProvider = CultureInfo.InvariantCulture;

    private readonly StorageFile _file;

    private readonly FileStream _stream;

    private readonly StreamWriter _streamWriter;

    public LogService(StorageFile file)
    {
        _file = file;
        // Append creates the file if it is absent and writes at its end. FileShare.Read lets other
        // readers open the log while this writer holds it.
        _stream = File.Open(_file.Path, FileMode.Append, FileAccess.Write, FileShare.Read);
        _streamWriter = new StreamWriter(_stream);
    }

    private void WriteLine(string message, string? category)
    {
        _streamWriter.Write(DateTime.Now.ToString(_formatProvider));
        _streamWriter.Write(' ');

        if (category is not null)
        {
            _streamWriter.Write(category);
            _streamWriter.Write(": ");
        }

        _streamWriter.WriteLine(message);
        _streamWriter.Flush();
    }

    public void Write(string message)
    {
        WriteLine(message, null);
    }

    public void Write(string message, string category)
    {
        WriteLine(message, category);
    }

    public void Write(object value)
    {
        // The null-forgiving operator assumes ToString returns text for any value logged here.
        WriteLine(value.ToString()!, null);
    }

    public void Write(object value, string category)
    {
        WriteLine(value.ToString()!, category);
    }
}
