/*
 * Base for chart view models bound to one port, keeping the port id that subclasses use to select
 * data.
 */
using EagleManager.Contracts.Services;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;

namespace EagleManager.ViewModels.Charts;

public abstract class PortChartViewModel : ChartViewModel
{
    protected PortChartViewModel(int id, IHistoryService historyService) : base(historyService)
    {
        Id = id;
    }

    public int Id { get; }
}
