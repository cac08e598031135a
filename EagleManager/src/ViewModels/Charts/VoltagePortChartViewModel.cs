/*
 * Plots one port's output power history as an orange line with a gradient fill, labelling X as
 * time from now and Y in watts.
 */
using EagleManager.Contracts.Services;
using EagleManager.Data;
using EagleManager.Extensions;
using LiveChartsCore;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Painting;
using SkiaSharp;
using System.Collections.Generic;

namespace EagleManager.ViewModels.Charts;

public class VoltagePortChartViewModel : PortChartViewModel
{
    public VoltagePortChartViewModel(int id, IHistoryService historyService) : base(id, historyService)
    {
    }

    public override IEnumerable<ISeries> Series =>
    [
        new LineSeries<HistoryRecord<double>>
        {
            Name = "PowerSeriesName".GetLocalized(),
            Stroke = new SolidColorPaint(SKColors.Orange),
            Fill = new LinearGradientPaint(SKColors.Orange, SKColors.OrangeRed, new(0.5f, 0), new(0.5f, 1)),
            Values = HistoryService.OutputPowers[Id],
            GeometryStroke = null,
            GeometryFill = null
        }
    ];

    public override IEnumerable<ICartesianAxis> XAxes =>
    [
        new Axis
        {
            Labeler = Labelers.DateTimeSecondsFromNow
        }
    ];

    public override IEnumerable<ICartesianAxis> YAxes =>
    [
        new Axis
        {
            Labeler = Labelers.Watts
        }
    ];
}
