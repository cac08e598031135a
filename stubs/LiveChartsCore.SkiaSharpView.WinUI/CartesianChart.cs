// Stand-in for the CartesianChart control of LiveChartsCore.SkiaSharpView.WinUI (not served by the
// registry here): the chart is drawn off screen by LiveChartsCore.SkiaSharpView's SKCartesianChart at
// the control's size and shown as an image, again when a property or the size changes and once a
// second while the control is loaded (the series' values change as readings come in).
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.SkiaSharpView.SKCharts;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using SkiaSharp;

namespace LiveChartsCore.SkiaSharpView.WinUI
{
    public class CartesianChart : UserControl
    {
        public static readonly DependencyProperty SeriesProperty = DependencyProperty.Register(nameof(Series), typeof(IEnumerable<ISeries>), typeof(CartesianChart), new PropertyMetadata(null, OnChanged));
        public static readonly DependencyProperty XAxesProperty = DependencyProperty.Register(nameof(XAxes), typeof(IEnumerable<ICartesianAxis>), typeof(CartesianChart), new PropertyMetadata(null, OnChanged));
        public static readonly DependencyProperty YAxesProperty = DependencyProperty.Register(nameof(YAxes), typeof(IEnumerable<ICartesianAxis>), typeof(CartesianChart), new PropertyMetadata(null, OnChanged));
        public static readonly DependencyProperty DrawMarginProperty = DependencyProperty.Register(nameof(DrawMargin), typeof(Margin), typeof(CartesianChart), new PropertyMetadata(null, OnChanged));
        public static readonly DependencyProperty TooltipProperty = DependencyProperty.Register(nameof(Tooltip), typeof(IChartTooltip), typeof(CartesianChart), new PropertyMetadata(null, OnChanged));

        private readonly Image _image = new() { Stretch = Microsoft.UI.Xaml.Media.Stretch.None };
        private readonly DispatcherTimer _timer = new() { Interval = TimeSpan.FromSeconds(1) };

        public CartesianChart()
        {
            Content = _image;
            SizeChanged += (_, _) => Draw();
            _timer.Tick += (_, _) => Draw();
            Loaded += (_, _) => _timer.Start();
            Unloaded += (_, _) => _timer.Stop();
        }

        public IEnumerable<ISeries>? Series { get => (IEnumerable<ISeries>?)GetValue(SeriesProperty); set => SetValue(SeriesProperty, value); }
        public IEnumerable<ICartesianAxis>? XAxes { get => (IEnumerable<ICartesianAxis>?)GetValue(XAxesProperty); set => SetValue(XAxesProperty, value); }
        public IEnumerable<ICartesianAxis>? YAxes { get => (IEnumerable<ICartesianAxis>?)GetValue(YAxesProperty); set => SetValue(YAxesProperty, value); }
        public Margin? DrawMargin { get => (Margin?)GetValue(DrawMarginProperty); set => SetValue(DrawMarginProperty, value); }
        public IChartTooltip? Tooltip { get => (IChartTooltip?)GetValue(TooltipProperty); set => SetValue(TooltipProperty, value); }

        private static void OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((CartesianChart)d).Draw();

        private async void Draw()
        {
            int width = (int)ActualWidth, height = (int)ActualHeight;
            if (width <= 0 || height <= 0 || Series is null) return;
            var chart = new SKCartesianChart { Width = width, Height = height, Series = Series, DrawMargin = DrawMargin, Tooltip = Tooltip };
            if (XAxes is not null) chart.XAxes = XAxes;
            if (YAxes is not null) chart.YAxes = YAxes;
            var png = new MemoryStream();
            chart.SaveImage(png, SKEncodedImageFormat.Png, 100);
            png.Position = 0;
            var bitmap = new BitmapImage();
            await bitmap.SetSourceAsync(png.AsRandomAccessStream());
            _image.Source = bitmap;
        }
    }
}
