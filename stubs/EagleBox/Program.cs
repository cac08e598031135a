// Plain stand-in of the USB/serial power box device (power boards and probe board) for runs and tests on this
// machine: the command line that serves one model on one end of a pty pair until it is stopped.
namespace EagleBox;

public static class Program
{
    public static int Main(string[] args)
    {
        string? model = null, port = null;
        int baud = 0;
        bool verbose = false;
        for (int i = 0; i < args.Length; i++)
        {
            switch (args[i])
            {
                case "--model" when i + 1 < args.Length: model = args[++i]; break;
                case "--port" when i + 1 < args.Length: port = args[++i]; break;
                case "--baud" when i + 1 < args.Length: baud = int.Parse(args[++i]); break;
                case "-v" or "--verbose": verbose = true; break;
                default: model = null; i = args.Length; break;
            }
        }
        if (model is null || port is null)
        {
            Console.Error.WriteLine("usage: EagleBox --model Eagle3|Eagle4|EagleLe|Eagle5|Eagle6|Ecco --port /tmp/ttyBOX [--baud N] [-v]");
            return 2;
        }

        using var device = new EagleBoxDevice(model, port, baud);
        if (verbose) device.Log = Console.WriteLine;
        using var stop = new ManualResetEventSlim();
        Console.CancelKeyPress += (_, e) => { e.Cancel = true; stop.Set(); };
        AppDomain.CurrentDomain.ProcessExit += (_, _) => stop.Set();
        device.Stopped += stop.Set;
        device.Start();
        Console.WriteLine($"EagleBox {model} {device.FirmwareVersion} on {port}");
        stop.Wait();
        return 0;
    }
}
