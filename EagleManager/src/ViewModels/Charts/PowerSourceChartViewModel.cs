/*
 * Configures a filled orange line chart of the history service's supply-power records, with a
 * hidden time axis and a watt-labelled value axis. Each property builds fresh series and axis
 * objects on every read.
 */
using System;
using System.Collections.Generic;
using EagleManager.Contracts.Services;
using EagleManager.Data;
using EagleManager.Extensions;
using LiveChartsCore;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Drawing;
using LiveChartsCore.SkiaSharpView.Painting;
using SkiaSharp;

namespace EagleManager.ViewModels.Charts;

public class PowerSourceChartViewModel : ChartViewModel
{
    public PowerSourceChartViewModel(IHistoryService historyService) : base(historyService)
    {
    }

    /// <summary>
    /// Points come from HistoryService.SupplyPowers; null geometry paints mean only the line and
    /// its gradient fill are drawn, with no point markers.
    /// </summary>
    public override IEnumerable<ISeries> Series =>
    [
        new LineSeries<HistoryRecord<double>>
        {
            Name = "PowerSeriesName".GetLocalized(),
            Stroke = new SolidColorPaint(SKColors.Orange),
            Fill = new LinearGradientPaint(SKColors.Orange, SKColors.OrangeRed, new SKPoint(0.5f, 0.0f),
                new SKPoint(0.5f, 1.0f)),
            Values = HistoryService.SupplyPowers,
            DataPadding = new LvcPoint(0, 0),
            GeometryStroke = null,
            GeometryFill = null
        }
    ];

    /// <summary>
    /// UnitWidth is one second in TimeSpan ticks, 10,000,000.
    /// </summary>
    public override IEnumerable<ICartesianAxis> XAxes =>
    [
        new Axis { IsVisible = false, UnitWidth = TimeSpan.FromSeconds(1).Ticks }
    ];

    public override IEnumerable<ICartesianAxis> YAxes =>
    [
        new Axis
        {
            LabelsPaint = new SolidColorPaint(color: SKColors.WhiteSmoke),
            Labeler = Labelers.Watts,
            TextSize = 10,
            Padding = new Padding(4)
        }
    ];

    /// <summary>
    /// Margin.Auto lets the chart size the left edge for the watt labels; the other edges are
    /// fixed.
    /// </summary>
    public Margin DrawMargin => new(Margin.Auto, 6, 4, 6);

    public IChartTooltip? Tooltip => null;
}
