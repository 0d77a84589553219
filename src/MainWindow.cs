/*
 * Window that is its own binding source and feeds two chart areas with random data on a one-second
 * timer that StartClick and StopClick control. The constructor builds four series mappings, each
 * reading one of the four collections in Data. Each Tick clears and refills those collections,
 * then copies the X axis range and step of the chart element named bbb into MinValue, MaxValue and
 * Step. xAxis_RangeChanged refreshes the same three properties from whichever AxisX sends it.
 * Every bound property raises PropertyChanged through the expression-based OnPropertyChanged
 * helper.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Charting;

namespace WpfApplication1
{
    public partial class MainWindow : INotifyPropertyChanged
    {
        private static readonly Random Random = new Random();
        private const string First = "first";
        private const string Second = "second";
        private const string Third = "third";
        private const string Fourth = "fourth";

        /// <summary>
        /// Runs Tick on the window's dispatcher, so the bound collections change on the thread that
        /// owns them.
        /// </summary>
        private readonly DispatcherTimer _timer;
        private int _i;

        private double _minValue;
        private double _maxValue;
        private double _step;
        private double _labelStep;

        private double _x;
        private string _xDate;
        private double _y;

        /// <summary>
        /// The keys are the four name constants. Each collection is created once and afterwards
        /// only cleared and refilled, so the ItemsSource references taken in the constructor stay
        /// valid for the window's lifetime.
        /// </summary>
        private readonly Dictionary<string, ObservableCollection<MyData>> _data =
            new Dictionary<string, ObservableCollection<MyData>>
                {
                    { First, new ObservableCollection<MyData>() },
                    { Second, new ObservableCollection<MyData>() },
                    { Third, new ObservableCollection<MyData>() },
                    { Fourth, new ObservableCollection<MyData>() }
                };

        private readonly SeriesMappingCollection _seriesMappings = new SeriesMappingCollection();

        public MainWindow()
        {
            // Pro datove zavazani na Series je treba nastavit datovou vazbu.
            DataContext = this;
            InitializeComponent();

            // The two step-line series go to chart area aaa and both take X from P1. This one
            // plots P2 in gold and is the only series with item tooltips turned on.
            _seriesMappings.Add(new SeriesMapping
                                    {
                                        SeriesDefinition = new StepLineSeriesDefinition
                                                                  {
                                                                      ShowItemLabels = false,
                                                                      ShowPointMarks = false,
                                                                      AxisName = "primary",
                                                                      ShowItemToolTips = true,
                                                                      Appearance =
                                                                          new SeriesAppearanceSettings
                                                                              {
                                                                                  Stroke = Brushes.Gold
                                                                              }
                                                                  },
                                        ChartAreaName = "aaa",
                                        ItemsSource = Data[First],
                                        ItemMappings =
                                            {
                                                new ItemMapping("P1", DataPointMember.XValue),
                                                new ItemMapping("P2", DataPointMember.YValue)
                                            }
                                    });

            // Second step line in area aaa, plotting P4 against P1 in green.
            _seriesMappings.Add(new SeriesMapping
            {
                SeriesDefinition = new StepLineSeriesDefinition
                {
                    ShowItemLabels = false,
                    ShowPointMarks = false,
                    AxisName = "primary",
                    Appearance =
                        new SeriesAppearanceSettings
                        {
                            Stroke = Brushes.Green
                        }
                },
                ChartAreaName = "aaa",
                ItemsSource = Data[Second],
                ItemMappings =
                    {
                        new ItemMapping("P1", DataPointMember.XValue),
                        new ItemMapping("P4", DataPointMember.YValue)
                    }
            });

            // The two scatter series go to chart area bbb. This one plots P3 against P1 with blue
            // stars, and the next plots P5 with red squares.
            _seriesMappings.Add(new SeriesMapping
            {
                SeriesDefinition = new ScatterSeriesDefinition
                {
                    ShowItemLabels = false,
                    AxisName = "primary",
                    PointSize = 6,
                    PointShape = MarkerShape.FourRoundedPointedStar,
                    Appearance =
                        new SeriesAppearanceSettings
                        {
                            Fill = Brushes.Blue
                        }
                },
                ChartAreaName = "bbb",
                ItemsSource = Data[Third],
                ItemMappings =
                    {
                        new ItemMapping("P1", DataPointMember.XValue),
                        new ItemMapping("P3", DataPointMember.YValue)
                    }
            });

            _seriesMappings.Add(new SeriesMapping
                                    {
                                        SeriesDefinition = new ScatterSeriesDefinition
                                                                  {
                                                                      ShowItemLabels = false,
                                                                      AxisName = "primary",
                                                                      PointSize = 6,
                                                                      PointShape = MarkerShape.Square,
                                                                      Appearance =
                                                                          new SeriesAppearanceSettings
                                                                              {
                                                                                  Fill = Brushes.Red
                                                                              }
                                                                  },
                                        ChartAreaName = "bbb",
                                        ItemsSource = Data[Fourth],
                                        ItemMappings =
                                            {
                                                new ItemMapping("P1", DataPointMember.XValue),
                                                new ItemMapping("P5", DataPointMember.YValue),
                                            }
                                    });

            // This DispatcherTimer constructor starts the timer at once. The Stop call below is
            // what keeps Tick from running until StartClick.
            _timer = new DispatcherTimer(TimeSpan.FromMilliseconds(1000), DispatcherPriority.Background, Tick,
                                         Dispatcher);
            _timer.Stop();
        }

        private void Tick(object sender, EventArgs e)
        {
            // Clearing first makes each tick replace the previous points instead of appending to
            // them.
            foreach (ObservableCollection<MyData> myDatas in _data.Values)
            {
                myDatas.Clear();
            }

            var time = new DateTime(2000, 1, 1, 1, 1, 0);
            for (var i = 0; i < 10; i++)
            {
                // Only odd i get through, so i takes 1, 3, 5, 7 and 9, and First and Second each
                // get five points per tick.
                if (i % 2 == 0) continue;
                // First spaces its points one second apart from the base time, while Second puts
                // all five at the base time itself. Random.Next(n) yields 0 to n-1, so a value
                // passed as p_4 lies in 0..59.
                _data[First].Add(new MyData(time.AddSeconds(i), Random.Next(10), Random.Next(20), Random.Next(40), Random.Next(60),
                                            Random.Next(70)));
                _data[Second].Add(new MyData(time, Random.Next(10), Random.Next(20), Random.Next(40), Random.Next(60), Random.Next(70)));
            }
            // Sixty passes give Third one point per second from the base time to 59 seconds later,
            // and give Fourth sixty points all stamped at the base time.
            for (var i = 0; i < 60; i++)
            {
                _data[Third].Add(new MyData(time.AddSeconds(i), Random.Next(10), Random.Next(20), Random.Next(40), Random.Next(60),
                                            Random.Next(70)));
                _data[Fourth].Add(new MyData(time, Random.Next(10), Random.Next(20), Random.Next(40), Random.Next(60), Random.Next(70)));
            }

            _i++;
            // Copies the current X axis range and step of chart bbb into the bound properties, the
            // same values xAxis_RangeChanged sets.
            MinValue = bbb.AxisX.ActualMinValue;
            MaxValue = bbb.AxisX.ActualMaxValue;
            Step = bbb.AxisX.ActualStep;
        }

        public double MinValue
        {
            get { return _minValue; }
            set
            {
                // There is no equality check, so every assignment raises PropertyChanged even when
                // the value is unchanged; the other bound setters below behave the same way.
                _minValue = value;
                OnPropertyChanged(this, vm => vm.MinValue);
            }
        }

        public double MaxValue
        {
            get { return _maxValue; }
            set
            {
                _maxValue = value;
                OnPropertyChanged(this, vm => vm.MaxValue);
            }
        }

        public double Step
        {
            get { return _step; }
            set
            {
                _step = value;
                OnPropertyChanged(this, vm => vm.Step);
            }
        }

        public double LabelStep
        {
            get { return _labelStep; }
            set
            {
                _labelStep = value;
                OnPropertyChanged(this, vm => vm.LabelStep);
            }
        }

        /// <summary>
        /// Returns the same dictionary instance the series mappings read from, so bindings and Tick
        /// share one set of collections.
        /// </summary>
        public Dictionary<string, ObservableCollection<MyData>> Data
        {
            get { return _data; }
        }

        /// <summary>
        /// Typed as IEnumerable, but the object returned is the SeriesMappingCollection filled in
        /// the constructor.
        /// </summary>
        public IEnumerable<SeriesMapping> Series
        {
            get { return _seriesMappings; }
        }

        private void StartClick(object sender, RoutedEventArgs e)
        {
            // After Start, the first refill comes after a full one-second interval, not
            // immediately.
            _timer.Start();
        }

        private void StopClick(object sender, RoutedEventArgs e)
        {
            // Stopping leaves the last generated points on the charts, because nothing clears the
            // collections here.
            _timer.Stop();
        }

        public double X
        {
            get { return _x; }

            set
            {
                _x = value;
                OnPropertyChanged(this, vm => vm.X);
            }
        }

        public string XDate
        {
            get { return _xDate; }
            set
            {
                _xDate = value;
                OnPropertyChanged(this, vm => vm.XDate);
            }
        }

        public double Y
        {
            get { return _y; }

            set
            {
                _y = value;
                OnPropertyChanged(this, vm => vm.Y);
            }
        }

        private void AaaItemToolTipOpening(ItemToolTip2D tooltip, ItemToolTipEventArgs e)
        {
        }

        private void aaa_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var chartArea = sender as ChartArea;
            // With notifications suspended on both axes, the four range assignments below are
            // applied as one update instead of one per assignment.
            chartArea.ZoomScrollSettingsX.SuspendNotifications();
            chartArea.ZoomScrollSettingsY.SuspendNotifications();

            // A range from 0 to 1 spans the whole axis, so the double click undoes any zoom or
            // scroll on both axes.
            chartArea.ZoomScrollSettingsX.RangeStart = chartArea.ZoomScrollSettingsY.RangeStart = 0;
            chartArea.ZoomScrollSettingsX.RangeEnd = chartArea.ZoomScrollSettingsY.RangeEnd = 1;

            chartArea.ZoomScrollSettingsX.ResumeNotifications();
            chartArea.ZoomScrollSettingsY.ResumeNotifications();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged<TSource, TKey>(TSource source, Expression<Func<TSource, TKey>> propertySelector)
        {
            // Copying the delegate to a local keeps a concurrent unsubscribe from nulling it
            // between the check and the call.
            var handler = PropertyChanged;
            if (handler == null) return;
            // The selector body must be a plain property access; anything else throws
            // InvalidCastException here.
            var expression = (MemberExpression)propertySelector.Body;
            // The event's sender is the source argument, which every caller in this class passes
            // as this.
            handler(source, new PropertyChangedEventArgs(expression.Member.Name));
        }

        private void xAxis_RangeChanged(object sender, EventArgs e)
        {
            // The sender is expected to be an AxisX; its actual range and step are copied into the
            // same three properties that Tick sets.
            var axis = sender as AxisX;
            MinValue = axis.ActualMinValue;
            MaxValue = axis.ActualMaxValue;
            Step = axis.ActualStep;
        }
    }
}
