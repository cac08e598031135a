/*
 * Charts motion readings as orange columns on a logarithmic scale. The constructor subscribes to
 * the history service's motion collection, and the handler copies each newly added record into the
 * local Motions list that the column series reads. Each record is plotted at X = its time in ticks
 * and Y = log10(value × 45 + 1), and the Y-axis labeler applies the inverse so ticks show raw
 * values.
 */
using EagleManager.Contracts.Services;
using EagleManager.Data;
using LiveChartsCore;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Drawing;
using LiveChartsCore.SkiaSharpView.Painting;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace EagleManager.ViewModels.Charts;
public class MotionChartViewModel : ChartViewModel
{
    public HistoryList<double> Motions { get; } = new(30);

    public MotionChartViewModel(IHistoryService historyService) : base(historyService)
    {
        historyService.Motions.CollectionChanged += OnMotionsCollectionChanged;
    }

    private void OnMotionsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // Only additions are copied; removals, resets and replacements in the source collection
        // leave Motions unchanged.
        if (e.Action != NotifyCollectionChangedAction.Add) return;

        foreach (HistoryRecord<double> item in e.NewItems!)
        {
            Motions.Add(item);
        }
    }

    public override IEnumerable<ISeries> Series =>
    [
        new ColumnSeries<HistoryRecord<double>>
        {
            Name = "Motion",
            Stroke = new SolidColorPaint(SKColors.Orange),
            Fill = new SolidColorPaint(SKColors.Orange),
            Values = Motions,
            DataPadding = new LvcPoint(0, 0),
            Mapping = (model, index) =>
            {
                // The log compresses large readings: value 0 maps to 0, and value 0.2 maps to
                // log10(10) = 1, the top of the Y axis.
                return new Coordinate(model.DateTime.Ticks, Math.Log10(model.Value * 45 + 1));
            }
        }
    ];

    public override IEnumerable<ICartesianAxis> XAxes =>
    [
        new Axis
        {
            IsVisible = false,
            UnitWidth = TimeSpan.FromSeconds(1).Ticks
        }
    ];

    public override IEnumerable<ICartesianAxis> YAxes =>
    [
        new Axis
        {
            MinLimit = -0.001,
            MaxLimit = 1.001,
            MinStep = 0.5,
            ForceStepToMin = true,
            LabelsPaint = new SolidColorPaint(SKColors.WhiteSmoke),
            Labeler = (value) => ((Math.Pow(10, value) - 1) / 45).ToString("0.##g"),
            TextSize = 10,
            Padding = new Padding(4),
            SeparatorsPaint = new SolidColorPaint(SKColors.WhiteSmoke)
            {
                StrokeThickness = 0.5f
            }
        }
    ];

    public Margin? DrawMargin => new(Margin.Auto, 6, 4, 6);

    public IChartTooltip? Tooltip => null;
}
