/*
 * Abstract base for chart view models: derived classes supply the series and X/Y axis collections
 * a chart binds to, and the history service comes through this constructor.
 */
using System.Collections.Generic;

using EagleManager.Contracts.Services;

using LiveChartsCore;
using LiveChartsCore.Kernel.Sketches;

namespace EagleManager.ViewModels.Charts;

public abstract class ChartViewModel
{
    protected IHistoryService HistoryService { get; }

    protected ChartViewModel(IHistoryService historyService)
    {
        HistoryService = historyService;
    }

    public abstract IEnumerable<ISeries> Series { get; }

    public abstract IEnumerable<ICartesianAxis> XAxes { get; }

    public abstract IEnumerable<ICartesianAxis> YAxes { get; }
}
