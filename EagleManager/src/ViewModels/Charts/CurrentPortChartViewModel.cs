/*
 * Builds the chart setup for one port's output-power history: one orange line series with a
 * vertical orange-to-red gradient fill, read from HistoryService.OutputPowers at this chart's Id.
 * The X axis shows seconds relative to now and the Y axis shows watts. Each property is
 * expression-bodied, so every read builds new series and axis objects.
 */
using EagleManager.Contracts.Services;
using EagleManager.Extensions;
using LiveChartsCore;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Painting;
using SkiaSharp;
using System.Collections.Generic;

namespace EagleManager.ViewModels.Charts;

public class CurrentPortChartViewModel : PortChartViewModel
{
    public CurrentPortChartViewModel(int id, IHistoryService historyService)
        : base(id, historyService) { }

    /// <summary>
    /// Setting GeometryStroke and GeometryFill to null turns off LiveCharts' point markers, so only
    /// the line and its fill are drawn.
    /// </summary>
    public override IEnumerable<ISeries> Series => new LineSeries<Data.HistoryRecord<double>>[]
    {
        new()
        {
            Name = "PowerSeriesName".GetLocalized(),
            Stroke = new SolidColorPaint(SKColors.Orange),
            Fill = new LinearGradientPaint(SKColors.Orange, SKColors.OrangeRed, new(0.5f, 0), new(0.5f, 1)),
            Values = HistoryService.OutputPowers[Id],
            GeometryStroke = null,
            GeometryFill = null,
        }
    };

    /// <summary>
    /// The axis values are treated as DateTime ticks, so the labels are offsets from the clock time
    /// when each label is drawn.
    /// </summary>
    public override IEnumerable<ICartesianAxis> XAxes => new Axis[]
    {
        new()
        {
            Labeler = Labelers.DateTimeSecondsFromNow
        },
    };

    public override IEnumerable<ICartesianAxis> YAxes => new Axis[]
    {
        new()
        {
            Labeler = Labelers.Watts
        },
    };
}
