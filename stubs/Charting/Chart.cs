// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's copy throws
// NotImplementedException in Chart.BeginInit and ChartAreas.Add): a Chart control with the members
// the form's designer code and chart code use. It draws each series as a line (a step line for
// SeriesChartType.StepLine) scaled to its chart area's axes, an axis range left at NaN taken from
// the data. Axis lines, labels, grids, tick marks and legends are kept as settings only and not
// drawn (the form turns them all off).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        Line,
        /// <summary>
        /// Spline series take the same drawing path as Line here, so they come out as straight
        /// segments; the .NET chart draws a smoothed curve through the points.
        /// </summary>
        Spline,
        StepLine
    }

    /// <summary>A chart element's on/off switch (label style, grid, tick mark, smart labels).</summary>
    public class ElementSwitch
    {
        public bool Enabled { get; set; } = true;
    }

    /// <summary>A named part of a chart; a change to it repaints the chart that holds it.</summary>
    public abstract class ChartElement
    {
        internal Chart Owner { get; set; }

        public string Name { get; set; } = "";

        internal void Changed()
        {
            Owner?.Invalidate();
        }
    }

    /// <summary>The chart's areas, legends or series, found by index or by name.</summary>
    public class ChartElementCollection<T> : IEnumerable<T> where T : ChartElement
    {
        private readonly List<T> mItems = new List<T>();
        private readonly Chart mOwner;

        internal ChartElementCollection(Chart owner)
        {
            mOwner = owner;
        }

        public int Count => mItems.Count;

        public T this[int index] => mItems[index];

        public T this[string name]
        {
            get
            {
                foreach (T item in mItems)
                {
                    if (item.Name == name)
                    {
                        return item;
                    }
                }
                throw new ArgumentException($"No chart element named '{name}'.", nameof(name));
            }
        }

        public void Add(T item)
        {
            item.Owner = mOwner;
            mItems.Add(item);
            mOwner.Invalidate();
        }

        public IEnumerator<T> GetEnumerator() => mItems.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => mItems.GetEnumerator();
    }

    public class Axis
    {
        private readonly ChartArea mArea;
        private double mMinimum = double.NaN;
        private double mMaximum = double.NaN;

        internal Axis(ChartArea area)
        {
            mArea = area;
        }

        /// <summary>NaN (the default) takes the lowest value of the area's data.</summary>
        public double Minimum
        {
            get => mMinimum;
            set { mMinimum = value; mArea.Changed(); }
        }

        /// <summary>NaN (the default) takes the highest value of the area's data.</summary>
        public double Maximum
        {
            get => mMaximum;
            set { mMaximum = value; mArea.Changed(); }
        }

        public double Crossing { get; set; } = double.NaN;

        public int LineWidth { get; set; } = 1;

        public ElementSwitch LabelStyle { get; } = new ElementSwitch();

        public ElementSwitch MajorGrid { get; } = new ElementSwitch();

        public ElementSwitch MajorTickMark { get; } = new ElementSwitch();

        /// <summary>The axis range: the set limits, else the data's (widened when flat).</summary>
        internal void GetRange(double dataMin, double dataMax, out double min, out double max)
        {
            min = double.IsNaN(mMinimum) ? dataMin : mMinimum;
            max = double.IsNaN(mMaximum) ? dataMax : mMaximum;
            if (double.IsNaN(min) || double.IsInfinity(min))
            {
                min = 0;
            }
            if (double.IsNaN(max) || double.IsInfinity(max) || max <= min)
            {
                max = min + 1;
            }
        }
    }

    public class ChartArea : ChartElement
    {
        public ChartArea()
        {
            AxisX = new Axis(this);
            AxisY = new Axis(this);
        }

        public Axis AxisX { get; }

        public Axis AxisY { get; }

        public Color BackColor { get; set; } = Color.Empty;
    }

    public class Legend : ChartElement
    {
        public bool Enabled { get; set; } = true;
    }

    public class DataPointCollection
    {
        private readonly Series mSeries;

        internal DataPointCollection(Series series)
        {
            mSeries = series;
        }

        internal List<PointF> Values { get; } = new List<PointF>();

        public int Count => Values.Count;

        public int AddXY(double xValue, double yValue)
        {
            // Coordinates are stored as single-precision floats here, so large or closely spaced
            // values lose digits; the .NET chart keeps XValue and YValues as doubles.
            Values.Add(new PointF((float)xValue, (float)yValue));
            mSeries.Changed();
            return Values.Count - 1;
        }

        public void Clear()
        {
            Values.Clear();
            mSeries.Changed();
        }
    }

    public class Series : ChartElement
    {
        private Color mColor = Color.Empty;

        public Series()
        {
            Points = new DataPointCollection(this);
        }

        /// <summary>The name of the chart area it is drawn in; empty or unknown means the first.</summary>
        public string ChartArea { get; set; } = "";

        /// <summary>
        /// A series with no ChartType set draws as a line here; in the .NET chart the default
        /// ChartType is Column.
        /// </summary>
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Line;

        public Color Color
        {
            get => mColor;
            set { mColor = value; Changed(); }
        }

        public bool IsVisibleInLegend { get; set; } = true;

        public string Legend { get; set; } = "";

        public ElementSwitch SmartLabelStyle { get; } = new ElementSwitch();

        public DataPointCollection Points { get; }
    }

    public class Chart : Control, ISupportInitialize
    {
        private const int AreaPadding = 3;
        private bool mInitializing;

        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            ChartAreas = new ChartElementCollection<ChartArea>(this);
            Legends = new ChartElementCollection<Legend>(this);
            Series = new ChartElementCollection<Series>(this);
        }

        public ChartElementCollection<ChartArea> ChartAreas { get; }

        public ChartElementCollection<Legend> Legends { get; }

        public ChartElementCollection<Series> Series { get; }

        public Color BorderlineColor { get; set; } = Color.Empty;

        public void BeginInit()
        {
            mInitializing = true;
        }

        public void EndInit()
        {
            mInitializing = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            if (mInitializing == false && ChartAreas.Count > 0)
            {
                // The areas share the control's height, one above the other.
                int areaHeight = ClientSize.Height / ChartAreas.Count;
                for (int i = 0; i < ChartAreas.Count; i++)
                {
                    var bounds = new Rectangle(AreaPadding, i * areaHeight + AreaPadding,
                        ClientSize.Width - 2 * AreaPadding, areaHeight - 2 * AreaPadding);
                    if (bounds.Width > 1 && bounds.Height > 1)
                    {
                        PaintArea(g, ChartAreas[i], bounds);
                    }
                }
            }

            // The border is drawn here whenever BorderlineColor is set. The .NET chart draws it
            // only when BorderlineDashStyle is also set, because its default, NotSet, draws no
            // border.
            if (BorderlineColor.IsEmpty == false)
            {
                using (var pen = new Pen(BorderlineColor))
                {
                    g.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
                }
            }
        }

        private void PaintArea(Graphics g, ChartArea area, Rectangle bounds)
        {
            if (area.BackColor.IsEmpty == false)
            {
                using (var brush = new SolidBrush(area.BackColor))
                {
                    g.FillRectangle(brush, bounds);
                }
            }

            var areaSeries = new List<Series>();
            double xMin = double.NaN, xMax = double.NaN, yMin = double.NaN, yMax = double.NaN;
            foreach (Series series in Series)
            {
                if (AreaOf(series) != area)
                {
                    continue;
                }
                areaSeries.Add(series);
                foreach (PointF p in series.Points.Values)
                {
                    xMin = double.IsNaN(xMin) ? p.X : Math.Min(xMin, p.X);
                    xMax = double.IsNaN(xMax) ? p.X : Math.Max(xMax, p.X);
                    yMin = double.IsNaN(yMin) ? p.Y : Math.Min(yMin, p.Y);
                    yMax = double.IsNaN(yMax) ? p.Y : Math.Max(yMax, p.Y);
                }
            }
            area.AxisX.GetRange(xMin, xMax, out double x0, out double x1);
            area.AxisY.GetRange(yMin, yMax, out double y0, out double y1);

            GraphicsState state = g.Save();
            g.SetClip(bounds);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (Series series in areaSeries)
            {
                List<PointF> values = series.Points.Values;
                if (values.Count < 2)
                {
                    continue;
                }

                var line = new List<PointF>(values.Count * 2);
                foreach (PointF p in values)
                {
                    var screen = new PointF(
                        (float)(bounds.Left + (p.X - x0) / (x1 - x0) * (bounds.Width - 1)),
                        (float)(bounds.Bottom - 1 - (p.Y - y0) / (y1 - y0) * (bounds.Height - 1)));
                    if (series.ChartType == SeriesChartType.StepLine && line.Count > 0)
                    {
                        line.Add(new PointF(screen.X, line[line.Count - 1].Y));
                    }
                    line.Add(screen);
                }

                // Every series without a colour is drawn SteelBlue here, so several such series
                // look alike; the .NET chart gives each one its own colour from its palette.
                Color color = series.Color.IsEmpty ? Color.SteelBlue : series.Color;
                using (var pen = new Pen(color))
                {
                    g.DrawLines(pen, line.ToArray());
                }
            }
            g.Restore(state);
        }

        private ChartArea AreaOf(Series series)
        {
            foreach (ChartArea area in ChartAreas)
            {
                if (area.Name == series.ChartArea)
                {
                    return area;
                }
            }
            return ChartAreas[0];
        }
    }
}
