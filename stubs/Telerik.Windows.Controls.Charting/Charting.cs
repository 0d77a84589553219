// Stand-in for the chart control library, which no package registry here serves. It is a plain
// stand-in, not a chart: it draws nothing and holds only the types and members that
// WpfApplication1's MainWindow, its XAML and NamedSeriesMapping use, so that the program builds
// and its window opens with an empty chart.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]

namespace Telerik.Windows.Controls
{
    using Telerik.Windows.Controls.Charting;

    /// <summary>
    /// Shows its content, the chart areas and the legend, as a plain content control.
    /// </summary>
    public class RadChart : ContentControl
    {
        public static readonly DependencyProperty SeriesMappingsProperty =
            DependencyProperty.Register("SeriesMappings", typeof(SeriesMappingCollection), typeof(RadChart));

        public bool UseDefaultLayout { get; set; }

        public SeriesMappingCollection SeriesMappings
        {
            get { return (SeriesMappingCollection)GetValue(SeriesMappingsProperty); }
            set { SetValue(SeriesMappingsProperty, value); }
        }
    }
}

namespace Telerik.Windows.Controls.Charting
{
    public enum DataPointMember
    {
        XValue,
        YValue
    }

    public enum MarkerShape
    {
        Square,
        FourRoundedPointedStar
    }

    public enum ScrollMode
    {
        ScrollAndZoom
    }

    public class ChartArea : Control
    {
        public ChartArea()
        {
            ZoomScrollSettingsX = new ZoomScrollSettings();
            ZoomScrollSettingsY = new ZoomScrollSettings();
            AxisX = new AxisX();
        }

        public string LegendName { get; set; }

        public ZoomScrollSettings ZoomScrollSettingsX { get; set; }

        public ZoomScrollSettings ZoomScrollSettingsY { get; set; }

        public AxisX AxisX { get; set; }

        /// <summary>
        /// Never raised: this stand-in shows no items and so no tooltips.
        /// </summary>
        public event ItemToolTipEventHandler ItemToolTipOpening
        {
            add { }
            remove { }
        }
    }

    public class ChartLegend : Control
    {
    }

    /// <summary>
    /// The range is only kept as set: nothing here reads it or listens to its notifications, so
    /// suspending and resuming them changes nothing.
    /// </summary>
    public class ZoomScrollSettings
    {
        public ScrollMode ScrollMode { get; set; }

        public double RangeStart { get; set; }

        public double RangeEnd { get; set; }

        public void SuspendNotifications()
        {
        }

        public void ResumeNotifications()
        {
        }
    }

    /// <summary>
    /// No range is computed without a renderer, so the actual values stay 0 and RangeChanged is
    /// never raised.
    /// </summary>
    public class AxisX
    {
        public bool IsDateTime { get; set; }

        public string DefaultLabelFormat { get; set; }

        public double ActualMinValue { get; }

        public double ActualMaxValue { get; }

        public double ActualStep { get; }

        public event EventHandler RangeChanged
        {
            add { }
            remove { }
        }
    }

    public class ItemToolTip2D : ToolTip
    {
    }

    public class ItemToolTipEventArgs : EventArgs
    {
    }

    public delegate void ItemToolTipEventHandler(ItemToolTip2D tooltip, ItemToolTipEventArgs e);

    public class SeriesMapping
    {
        public SeriesMapping()
        {
            ItemMappings = new Collection<ItemMapping>();
        }

        public SeriesDefinition SeriesDefinition { get; set; }

        /// <summary>
        /// Names the ChartArea that shows this series.
        /// </summary>
        public string ChartAreaName { get; set; }

        public IEnumerable ItemsSource { get; set; }

        public Collection<ItemMapping> ItemMappings { get; private set; }
    }

    public class SeriesMappingCollection : Collection<SeriesMapping>
    {
    }

    /// <summary>
    /// Maps the data item property named fieldName to a part of the data point.
    /// </summary>
    public class ItemMapping
    {
        public ItemMapping(string fieldName, DataPointMember dataPointMember)
        {
            FieldName = fieldName;
            DataPointMember = dataPointMember;
        }

        public string FieldName { get; private set; }

        public DataPointMember DataPointMember { get; private set; }
    }

    public abstract class SeriesDefinition
    {
        public bool ShowItemLabels { get; set; }

        public bool ShowItemToolTips { get; set; }

        public string AxisName { get; set; }

        public SeriesAppearanceSettings Appearance { get; set; }
    }

    public class StepLineSeriesDefinition : SeriesDefinition
    {
        public bool ShowPointMarks { get; set; }
    }

    public class ScatterSeriesDefinition : SeriesDefinition
    {
        public double PointSize { get; set; }

        public MarkerShape PointShape { get; set; }
    }

    public class SeriesAppearanceSettings
    {
        public Brush Stroke { get; set; }

        public Brush Fill { get; set; }
    }
}
