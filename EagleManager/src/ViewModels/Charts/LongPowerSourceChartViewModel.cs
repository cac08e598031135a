/*
 * Builds the chart setup for the LongSupplyPowers history. It uses one orange line series with a
 * gradient fill and no point markers. The X axis holds DateTime ticks shown as short clock times,
 * and the Y axis is labelled in watts.
 */
using EagleManager.Contracts.Services;
using EagleManager.Extensions;
using LiveChartsCore;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Painting;
using SkiaSharp;
using System;
using System.Collections.Generic;

namespace EagleManager.ViewModels.Charts;

public class LongPowerSourceChartViewModel : PowerSourceChartViewModel
{
    public LongPowerSourceChartViewModel(IHistoryService historyService)
        : base(historyService) { }

    public override IEnumerable<ISeries> Series => new LineSeries<Data.HistoryRecord<double>>[]
    {
        new()
        {
            Name = "PowerSeriesName".GetLocalized(),
            Stroke = new SolidColorPaint(SKColors.Orange),
            Fill = new LinearGradientPaint(SKColors.Orange, SKColors.OrangeRed, new(0.5f, 0), new(0.5f, 1)),
            Values = HistoryService.LongSupplyPowers,
            GeometryStroke = null,
            GeometryFill = null,
        }
    };

    public override IEnumerable<ICartesianAxis> XAxes => new Axis[]
    {
        new()
        {
            // The X values are tick counts, so UnitWidth is also given in ticks: 10 seconds is
            // 100,000,000 ticks.
            Labeler = Labelers.Time,
            UnitWidth = TimeSpan.FromSeconds(10).Ticks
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
