// Stand-in for the LiveCharts.Wpf chart library (not served by any registry here).
// It is a renderer, so it is not rebuilt: these types only hold the values that RM645HC's graph
// window (WindowGraph.xaml / WindowGraph.xaml.cs) gives them and draw nothing. Only the members
// that window uses exist; properties that its XAML binds are dependency properties.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LiveCharts
{
    /// <summary>Values of one series.</summary>
    public class ChartValues<T> : ObservableCollection<T>
    {
        public ChartValues() { }
        public ChartValues(IEnumerable<T> values) : base(values) { }
    }

    /// <summary>The series of one chart.</summary>
    public class SeriesCollection : ObservableCollection<LiveCharts.Wpf.Series> { }

    /// <summary>Where a chart places its legend.</summary>
    public enum LegendLocation { None, Top, Bottom, Left, Right }
}

namespace LiveCharts.Wpf
{
    /// <summary>A chart with X and Y axes; holds its series and axes.</summary>
    public class CartesianChart : Control
    {
        public static readonly DependencyProperty SeriesProperty =
            DependencyProperty.Register("Series", typeof(SeriesCollection), typeof(CartesianChart));

        public CartesianChart()
        {
            // The axes stand in collections, outside the element tree: they take the chart's
            // DataContext so that their bindings resolve.
            DataContextChanged += (sender, e) =>
            {
                foreach (Axis axis in AxisX) axis.DataContext = e.NewValue;
                foreach (Axis axis in AxisY) axis.DataContext = e.NewValue;
            };
        }

        public SeriesCollection Series
        {
            get { return (SeriesCollection)GetValue(SeriesProperty); }
            set { SetValue(SeriesProperty, value); }
        }

        public List<Axis> AxisX { get; } = new List<Axis>();
        public List<Axis> AxisY { get; } = new List<Axis>();
        public LegendLocation LegendLocation { get; set; }
        public bool DisableAnimations { get; set; }
    }

    /// <summary>One axis of a chart.</summary>
    public class Axis : Control
    {
        public static readonly DependencyProperty LabelFormatterProperty =
            DependencyProperty.Register("LabelFormatter", typeof(Func<double, string>), typeof(Axis));
        public static readonly DependencyProperty LabelsProperty =
            DependencyProperty.Register("Labels", typeof(IList<string>), typeof(Axis));

        public Func<double, string> LabelFormatter
        {
            get { return (Func<double, string>)GetValue(LabelFormatterProperty); }
            set { SetValue(LabelFormatterProperty, value); }
        }

        public IList<string> Labels
        {
            get { return (IList<string>)GetValue(LabelsProperty); }
            set { SetValue(LabelsProperty, value); }
        }

        public string Title { get; set; }
        public double MinValue { get; set; } = double.NaN;
        public double MaxValue { get; set; } = double.NaN;
        public bool IsMerged { get; set; }
        public Separator Separator { get; set; }
        public List<AxisSection> Sections { get; } = new List<AxisSection>();
    }

    /// <summary>Spacing of an axis's separator lines.</summary>
    public class Separator
    {
        public double Step { get; set; }
    }

    /// <summary>A coloured band of an axis, from Value over SectionWidth.</summary>
    public class AxisSection : FrameworkElement
    {
        public double Value { get; set; }
        public double SectionWidth { get; set; }
        public Brush Fill { get; set; }
    }

    /// <summary>What every series holds.</summary>
    public abstract class Series
    {
        public string Title { get; set; }
        public IEnumerable Values { get; set; }
    }

    public class LineSeries : Series
    {
        public int ScalesYAt { get; set; }
        public Brush Fill { get; set; }
        public double LineSmoothness { get; set; }
        public Geometry PointGeometry { get; set; }
        public double PointGeometrySize { get; set; }
        public Brush PointForeground { get; set; }
    }

    public class ColumnSeries : Series
    {
        public double ColumnPadding { get; set; }
    }
}
