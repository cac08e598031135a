/*
 * Buffers new history records for supply power, each port's output power, each eye's sky
 * brightness and motion, and writes them once a minute as timestamped CSV lines into one file per
 * series inside a new session folder. The constructor subscribes to the history service's
 * collections so added records queue up even before export starts. InitializeAsync creates the
 * folder, writes a header line into each file, opens append writers and only then starts the
 * timer. Each timer tick drains every queue into its writer under a semaphore, so records added
 * before initialization are written on the first tick.
 */
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.Globalization;
using EagleManager.Contracts.Services;
using EagleManager.Data;
using Windows.Foundation;
using Windows.Storage;

namespace EagleManager.Services;

public class HistoryExportService : IHistoryExportService
{
    private readonly IHistoryService _historyService;
    private readonly IPreferencesService _preferencesService;
    private bool _isInitialized;
    private readonly TimeSpan _timerPeriod = TimeSpan.FromMinutes(1);
    private readonly Timer _timer;
    /// <summary>
    /// These queues take records from collection-change handlers while the timer callback dequeues
    /// them, which a ConcurrentQueue allows without extra locking.
    /// </summary>
    private readonly ConcurrentQueue<HistoryRecord<double>> _supplyPowers;
    private readonly EntityList<ConcurrentQueue<HistoryRecord<double>>> _outputPowers = [];
    private readonly EntityList<ConcurrentQueue<HistoryRecord<double>>> _skyBrightnesses = [];
    private readonly ConcurrentQueue<HistoryRecord<double>> _motions;
    private StorageFile _supplyPowersFile;
    private readonly EntityList<StorageFile> _outputPowersFiles = [];
    private readonly EntityList<StorageFile> _skyBrightnessesFiles = [];
    private StorageFile _motionsFile;
    private StreamWriter _supplyPowersStream;
    private readonly EntityList<StreamWriter> _outputPowersStreams = [];
    private readonly EntityList<StreamWriter> _skyBrightnessesStreams = [];
    private StreamWriter _motionsStream;
    /// <summary>
    /// A count of one lets only one WriteAll run at a time, so two ticks never write to the same
    /// writers at once.
    /// </summary>
    private readonly SemaphoreSlim _writeSemaphore = new(1, 1);
    
    public HistoryExportService(IHistoryService historyService, IPreferencesService preferencesService)
    {
        _historyService = historyService;
        _preferencesService = preferencesService;
        _supplyPowers = new ConcurrentQueue<HistoryRecord<double>>();
        WatchCollection(_historyService.SupplyPowers, _supplyPowers);
        foreach (var port in Eagle.Ports)
        {
            var queue = new ConcurrentQueue<HistoryRecord<double>>();
            _outputPowers.Insert(port, queue);
            WatchCollection(_historyService.OutputPowers[port], queue);
        }

        foreach (var eye in Eagle.Eyes)
        {
            var queue = new ConcurrentQueue<HistoryRecord<double>>();
            _skyBrightnesses.Insert(eye, queue);
            WatchCollection(_historyService.SkyBrightnesses[eye], queue);
        }
        _motions = new ConcurrentQueue<HistoryRecord<double>>();
        WatchCollection(_historyService.Motions, _motions);
        // Built without a due time, so the timer stays idle until InitializeAsync calls Change.
        _timer = new Timer(WriteAll);
    }

    public async Task InitializeAsync()
    {
        if (_isInitialized)
            return;
        // Set before the first await, so a second call made while the first is still awaiting
        // returns at once instead of creating a second session folder.
        _isInitialized = true;
        Directory.CreateDirectory(_preferencesService.ExportPath);
        var parentFolder = await StorageFolder.GetFolderFromPathAsync(_preferencesService.ExportPath);
        var sessionFolder = await parentFolder.CreateFolderAsync("SessionData", CreationCollisionOption.OpenIfExists);
        // The format gives a 15-character name, eight date digits, an underscore and six time
        // digits, so each session gets its own folder.
        var folder = await sessionFolder.CreateFolderAsync(DateTime.Now.ToString("yyyyMMdd_HHmmss"));
        _supplyPowersFile =
            await CreateFileAsync(folder.CreateFileAsync("SupplyPower.csv"));
        foreach (var port in Eagle.Ports)
        {
            _outputPowersFiles.Insert(port,
                await CreateFileAsync(folder.CreateFileAsync($"{port}Power.csv")));
        }
        foreach (var eye in Eagle.Eyes)
        {
            _skyBrightnessesFiles.Insert(eye,
                await WriteSkyBrightnessesAsync(folder.CreateFileAsync($"{eye}SkyBrightness.csv")));
        }
        _motionsFile = await WriteMotionsAsync(folder.CreateFileAsync("Motions.csv"));
        
        // Writers are opened only after each header has been written, and they append, so the
        // header stays as the first line.
        _supplyPowersStream = CreateWriter(_supplyPowersFile);
        foreach (var port in Eagle.Ports)
        {
            _outputPowersStreams.Insert(port, CreateWriter(_outputPowersFiles[port]));
        }
        foreach (var eye in Eagle.Eyes)
        {
            _skyBrightnessesStreams.Insert(eye, CreateWriter(_skyBrightnessesFiles[eye]));
        }
        _motionsStream = CreateWriter(_motionsFile);
        
        // The first tick comes one full period after this call, then one follows each minute.
        _timer.Change(_timerPeriod, _timerPeriod);
    }


    private async void WriteAll(object? _0)
    {
        try
        {
            await _writeSemaphore.WaitAsync();
            await WriteAsync(_supplyPowers, _supplyPowersStream);
            foreach (var port in Eagle.Ports)
            {
                await WriteAsync(_outputPowers[port], _outputPowersStreams[port]);
            }
            foreach (var eye in Eagle.Eyes)
            {
                await WriteAsync(_skyBrightnesses[eye], _skyBrightnessesStreams[eye]);
            }
            await WriteAsync(_motions, _motionsStream);
        }
        finally
        {
            _writeSemaphore.Release();
        }
    }

    /// <summary>
    /// Dequeues until the queue is empty and writes one line per record; a record with value 1.5
    /// becomes its round-trip timestamp, a comma, then 1.5. Invariant culture keeps the decimal
    /// point a dot, so the comma stays the only separator.
    /// </summary>
    private static async Task WriteAsync(ConcurrentQueue<HistoryRecord<double>> queue, StreamWriter streamWriter)
    {
        while (queue.TryDequeue(out var supplyPower))
        {
            await streamWriter.WriteLineAsync(
                supplyPower.DateTime.ToString("O", CultureInfo.InvariantCulture) 
                + ',' + 
                supplyPower.Value.ToString(CultureInfo.InvariantCulture));
        }

        // Flushing at the end of each drain puts the tick's lines into the file instead of leaving
        // them buffered.
        await streamWriter.FlushAsync();
    }

    /// <summary>
    /// Only Add events are queued, so removals, replacements and resets in the watched collection
    /// never reach the export files.
    /// </summary>
    internal static void WatchCollection<T>(INotifyCollectionChanged collection, ConcurrentQueue<HistoryRecord<T>> queue)
    {
        collection.CollectionChanged += (_, e) =>
        {
            if (e.Action != NotifyCollectionChangedAction.Add)
                return;
            foreach (HistoryRecord<T> p in e.NewItems!)
            {
                queue.Enqueue(p);
            }
        };
    }
    /// <summary>
    /// Writes the labels as one comma-joined header line, for example Timestamp,Power, before
    /// returning the file.
    /// </summary>
    internal static async Task<StorageFile> CreateFileAsync(IAsyncOperation<StorageFile> fileTask, string[] labels)
    {
        var file = await fileTask;
        await FileIO.AppendLinesAsync(file, new List<string> { string.Join(',', labels)});
        return file;
    }

    internal static async Task<StorageFile> CreateFileAsync(IAsyncOperation<StorageFile> fileTask)
        => await CreateFileAsync(fileTask, ["Timestamp", "Power"]);

    internal static async Task<StorageFile> WriteSkyBrightnessesAsync(IAsyncOperation<StorageFile> fileTask)
        => await CreateFileAsync(fileTask, ["Timestamp", "Sky Brightness"]);

    internal static async Task<StorageFile> WriteMotionsAsync(IAsyncOperation<StorageFile> fileTask)
        => await CreateFileAsync(fileTask, ["Timestamp", "Motion"]);

    /// <summary>
    /// Opens the file by path in append mode, so lines go after the header already written.
    /// </summary>
    internal static StreamWriter CreateWriter(StorageFile file)
        => new StreamWriter(file.Path, append: true);
}
