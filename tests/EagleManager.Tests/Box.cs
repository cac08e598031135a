using System.Diagnostics;
using System.Reflection;
using EagleBox;
using EagleManager;
using EagleManager.Contracts.Services;
using EagleManager.Extensions;
using EagleManager.Services;
using EagleManager.Services.Boards;
using Xunit;

// Eagle.SetModel and the port the boards connect to are process-wide, as in the program.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The box stand-in on one end of a fresh socat pty pair; Connect joins the program's board class
/// to the other end as the program does: Eagle.SetModel with a scan result naming the port, then
/// TryConnectAsync.
/// </summary>
sealed class Box : IAsyncDisposable
{
    static int _count;
    readonly Process _socat;
    public readonly string DevicePath, PortPath;
    public readonly EagleBoxDevice Device;
    public ISerialBoardService Board;

    public IEagleBoardService Eagle => (IEagleBoardService)Board;
    public IEccoBoardService Ecco => (IEccoBoardService)Board;

    public Box(string model, bool start = true)
    {
        var stem = $"/tmp/emtest{Environment.ProcessId}-{Interlocked.Increment(ref _count)}";
        (DevicePath, PortPath) = (stem + "-box", stem + "-app");
        _socat = Process.Start("socat", $"pty,raw,echo=0,link={DevicePath} pty,raw,echo=0,link={PortPath}");
        for (var sw = Stopwatch.StartNew(); !File.Exists(DevicePath) || !File.Exists(PortPath); Thread.Sleep(5))
            if (sw.ElapsedMilliseconds > 5000) throw new TimeoutException("socat made no pty pair");
        Device = new EagleBoxDevice(model, DevicePath);
        if (start) Device.Start();
    }

    public static async Task<Box> Open(string model)
    {
        var box = new Box(model);
        Assert.True(await box.Connect(model));
        return box;
    }

    /// <summary>The probe board has no model of its own: it keeps the model set for the box.</summary>
    public Task<bool> Connect(string boardModel)
    {
        Board?.Dispose();
        var log = new VsLogService();
        Board = boardModel switch
        {
            "Eagle3" => new Eagle3Board(log),
            "Eagle5" => new Eagle5Board(log),
            "Eagle6" => new Eagle6Board(log),
            "Ecco" => new EccoBoard(log),
            _ => new EagleBoard(log),
        };
        var model = boardModel == "Ecco" ? EagleManager.Eagle.Model : Enum.Parse<EagleModel>(boardModel);
        EagleManager.Eagle.SetModel(new ComScanResult
        {
            eagleModel = model,
            comPortName = PortPath,
            comPortBaudRate = model is EagleModel.Eagle5 or EagleModel.Eagle6 ? 115200 : 9600,
        });
        return Board.TryConnectAsync().WaitAsync(TimeSpan.FromSeconds(10));
    }

    /// <summary>
    /// Without a UI thread the awaiter of the last answer runs inline on the port's event thread,
    /// which finishes that answer's bookkeeping only once the awaiter yields: wait for it.
    /// </summary>
    public async ValueTask DisposeAsync()
    {
        await Task.Delay(50);
        Board?.Dispose();
        Device.Dispose();
        _socat.Kill();
        _socat.WaitForExit(2000);
        _socat.Dispose();
        File.Delete(DevicePath);
        File.Delete(PortPath);
    }
}

/// <summary>
/// An interface the services take whose program implementation needs Windows (settings file,
/// preferences): settings are kept in one dictionary, composite settings under "key/" prefixes,
/// and property getters read the same dictionary.
/// </summary>
class Fake<T> : DispatchProxy where T : class
{
    Dictionary<string, object> _values;
    string _prefix;

    public static T New(Dictionary<string, object> values, string prefix = "")
    {
        var proxy = Create<T, Fake<T>>();
        var fake = (Fake<T>)(object)proxy;
        (fake._values, fake._prefix) = (values, prefix);
        return proxy;
    }

    protected override object Invoke(MethodInfo m, object[] a)
    {
        switch (m.Name)
        {
            case "GetCompositeSetting": return New(_values, _prefix + a[0] + "/");
            case "GetSetting": if (_values.TryGetValue(_prefix + a[1], out var v)) a[0] = v; return null;
            case "SetSetting": _values[_prefix + a[1]] = a[0]; return null;
            case "RemoveSetting": _values.Remove(_prefix + a[0]); return null;
        }
        if (m.Name.StartsWith("get_") && _values.TryGetValue(m.Name[4..], out var p)) return p;
        return m.ReturnType.IsValueType && m.ReturnType != typeof(void) ? Activator.CreateInstance(m.ReturnType) : null;
    }
}

static class Wait
{
    /// <summary>Subscribes through add and completes with the first event's argument.</summary>
    public static Task<TArgs> For<TArgs>(Action<EventHandler<TArgs>> add)
    {
        var tcs = new TaskCompletionSource<TArgs>(TaskCreationOptions.RunContinuationsAsynchronously);
        add((_, e) => tcs.TrySetResult(e));
        return tcs.Task.WaitAsync(TimeSpan.FromSeconds(5));
    }
}
