/*
 * Plots the SkyBrightnesses history for one Id as a single line without point markers, using the
 * default colours. The X axis is labelled in seconds relative to now, and the Y axis is left at
 * whatever the chart does when it gets no axis list.
 */
using EagleManager.Contracts.Services;
using EagleManager.Extensions;
using LiveChartsCore;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.SkiaSharpView;
using SkiaSharp;
using System.Collections.Generic;

namespace EagleManager.ViewModels.Charts;

public class EyeChartViewModel : ChartViewModel
{
    public EyeChartViewModel(int id, IHistoryService historyService)
        : base(historyService)
    {
        // Id is fixed at construction and picks which SkyBrightnesses entry the Series getter
        // reads.
        Id = id;
    }

    public int Id { get; }

    public override IEnumerable<ISeries> Series => new LineSeries<Data.HistoryRecord<double>>[]
    {
        new()
        {
            Name = "SkyBrightnessSeriesName".GetLocalized(),
            Values = HistoryService.SkyBrightnesses[Id],
            GeometryStroke = null,
            GeometryFill = null,
        }
    };

    public override IEnumerable<ICartesianAxis> XAxes => new Axis[]
    {
        new()
        {
            Labeler = Labelers.DateTimeSecondsFromNow
        },
    };

    public override IEnumerable<ICartesianAxis> YAxes => null!;
}
