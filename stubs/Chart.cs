// Stand-in for the Windows Forms chart control (System.Windows.Forms.DataVisualization.Charting).
// Mono's assembly is a skeleton whose Chart.BeginInit throws, and no package serves a working one
// for net48. This is not a renderer: it holds only the types and members that Form_main uses, keeps
// every value set on them, and paints plainly: the chart area's BackImage from the chart's Images
// and each enabled series as a line within its axis range.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.White;
            ChartAreas = new ChartAreaCollection(this);
            Series = new SeriesCollection(this);
            Images = new NamedImagesCollection(this);
        }

        public ChartAreaCollection ChartAreas { get; }
        public SeriesCollection Series { get; }
        public NamedImagesCollection Images { get; }
        public ChartImageAlignmentStyle BackImageAlignment { get; set; }
        public ChartImageWrapMode BackImageWrapMode { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color BorderlineColor { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var area in ChartAreas)
            {
                var plot = area.PlotRectangle(ClientRectangle);
                if (plot.Width <= 0 || plot.Height <= 0) continue;
                using (var back = new SolidBrush(area.BackColor))
                    e.Graphics.FillRectangle(back, plot);
                // Only a name found in the chart's Images is shown, and it is always stretched
                // over the plot whatever BackImageWrapMode says; the library tiles by default and
                // can also load the name as a file.
                var image = Images.FirstOrDefault(i => i.Name == area.BackImage);
                if (image != null)
                    e.Graphics.DrawImage(image.Image, plot);
                foreach (var series in Series.Where(s => s.Enabled && s.ChartArea == area.Name))
                    PaintSeries(e.Graphics, plot, area, series);
                e.Graphics.DrawRectangle(Pens.Gray, plot);
            }
        }

        private static void PaintSeries(Graphics graphics, Rectangle plot, ChartArea area, Series series)
        {
            // Points added without an X value are placed at their position, counting from 1.
            var indexed = series.Points.All(p => p.XValue == 0);
            var xs = series.Points.Select((p, i) => indexed ? i + 1 : p.XValue).ToArray();
            var ys = series.Points.Select(p => p.YValues[0]).ToArray();
            if (xs.Length < 2) return;
            var axisY = series.YAxisType == AxisType.Secondary ? area.AxisY2 : area.AxisY;
            double xMin = double.IsNaN(area.AxisX.Minimum) ? xs.Min() : area.AxisX.Minimum;
            double xMax = double.IsNaN(area.AxisX.Maximum) ? xs.Max() : area.AxisX.Maximum;
            // Without set limits the axis spans the exact data range, from 0 or below, whereas the
            // library's automatic scale rounds its limits to whole intervals.
            double yMin = double.IsNaN(axisY.Minimum) ? Math.Min(0, ys.Min()) : axisY.Minimum;
            double yMax = double.IsNaN(axisY.Maximum) ? ys.Max() : axisY.Maximum;
            if (xMax <= xMin || yMax <= yMin) return;
            var line = Enumerable.Range(0, xs.Length)
                .Where(i => xs[i] >= xMin && xs[i] <= xMax)
                .Select(i => new PointF(
                    (float)(plot.Left + (xs[i] - xMin) / (xMax - xMin) * plot.Width),
                    (float)(plot.Bottom - (Math.Max(yMin, Math.Min(yMax, ys[i])) - yMin) / (yMax - yMin) * plot.Height)))
                .ToArray();
            if (line.Length < 2) return;
            using (var pen = new Pen(series.Color, series.BorderWidth))
                graphics.DrawLines(pen, line);
        }
    }

    /// <summary>Base of the chart's collections: any change repaints the chart that owns it.</summary>
    public class ChartElementCollection<T> : Collection<T>
    {
        internal ChartElementCollection(Chart chart) { Chart = chart; }

        internal Chart Chart { get; set; }

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Chart?.Invalidate(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Chart?.Invalidate(); }
        protected override void ClearItems() { base.ClearItems(); Chart?.Invalidate(); }
    }

    public class ChartAreaCollection : ChartElementCollection<ChartArea>
    {
        internal ChartAreaCollection(Chart chart) : base(chart) { }

        protected override void InsertItem(int index, ChartArea item) { item.Chart = Chart; base.InsertItem(index, item); }
    }

    public class SeriesCollection : ChartElementCollection<Series>
    {
        internal SeriesCollection(Chart chart) : base(chart) { }

        protected override void InsertItem(int index, Series item) { item.Points.Chart = Chart; base.InsertItem(index, item); }
    }

    public class NamedImagesCollection : ChartElementCollection<NamedImage>
    {
        internal NamedImagesCollection(Chart chart) : base(chart) { }
    }

    public class NamedImage
    {
        public NamedImage(string name, Image image) { Name = name; Image = image; }

        public string Name { get; set; }
        public Image Image { get; set; }
    }

    public class ChartArea
    {
        private string _backImage = "";

        public ChartArea()
        {
            AxisX = new Axis(this);
            AxisX2 = new Axis(this);
            AxisY = new Axis(this);
            AxisY2 = new Axis(this);
        }

        internal Chart Chart { get; set; }

        public string Name { get; set; }
        public Axis AxisX { get; }
        public Axis AxisX2 { get; }
        public Axis AxisY { get; }
        public Axis AxisY2 { get; }
        public Color BackColor { get; set; } = Color.White;
        public string BackImage { get => _backImage; set { _backImage = value; Chart?.Invalidate(); } }
        public ChartImageAlignmentStyle BackImageAlignment { get; set; }
        public ChartImageWrapMode BackImageWrapMode { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color BorderColor { get; set; }
        public ElementPosition Position { get; } = new ElementPosition();
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();
        public bool IsSameFontSizeForAllAxes { get; set; }
        public AreaAlignmentOrientations AlignmentOrientation { get; set; }
        public ChartArea3DStyle Area3DStyle { get; } = new ChartArea3DStyle();

        /// <summary>The plot rectangle: Position in percent of the chart, InnerPlotPosition in percent of that.</summary>
        internal Rectangle PlotRectangle(Rectangle bounds)
        {
            var area = Position.Apply(bounds);
            return InnerPlotPosition.Apply(area);
        }
    }

    public class ChartArea3DStyle
    {
        public LightStyle LightStyle { get; set; }
    }

    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }

        internal Rectangle Apply(Rectangle outer)
        {
            // Auto here fills the whole outer rectangle, whereas the library's automatic layout
            // leaves room for axis labels and titles.
            if (Auto) return outer;
            return Rectangle.Round(new RectangleF(
                outer.Left + outer.Width * X / 100f, outer.Top + outer.Height * Y / 100f,
                outer.Width * Width / 100f, outer.Height * Height / 100f));
        }
    }

    /// <summary>
    /// Only Minimum and Maximum reach the painting; titles, labels, grids, tick marks and intervals
    /// are kept but never drawn, unlike the library, which draws all of them.
    /// </summary>
    public class Axis
    {
        private readonly ChartArea _area;
        private double _maximum = double.NaN;
        private double _minimum = double.NaN;

        internal Axis(ChartArea area) { _area = area; }

        public double Maximum { get => _maximum; set { _maximum = value; _area.Chart?.Invalidate(); } }
        public double Minimum { get => _minimum; set { _minimum = value; _area.Chart?.Invalidate(); } }
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public AxisEnabled Enabled { get; set; }
        public bool IsLabelAutoFit { get; set; } = true;
        public int LabelAutoFitMinFontSize { get; set; }
        public int LabelAutoFitMaxFontSize { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public Grid MinorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();
        public TickMark MinorTickMark { get; } = new TickMark();
        public CustomLabelsCollection CustomLabels { get; } = new CustomLabelsCollection();
        public TextOrientation TextOrientation { get; set; }
        public string Title { get; set; }
        public Font TitleFont { get; set; }
    }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
        public Font Font { get; set; }
        public string Format { get; set; }
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public Color LineColor { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class TickMark : Grid
    {
        public float Size { get; set; }
    }

    public class CustomLabel
    {
        public double FromPosition { get; set; }
        public double ToPosition { get; set; }
        public string Text { get; set; }
    }

    public class CustomLabelsCollection : Collection<CustomLabel>
    {
        /// <summary>
        /// rowIndex and markStyle are dropped and custom labels are never painted, while the
        /// library draws them on the axis in the given row.
        /// </summary>
        public CustomLabel Add(double fromPosition, double toPosition, string text, int rowIndex, LabelMarkStyle markStyle)
        {
            var label = new CustomLabel { FromPosition = fromPosition, ToPosition = toPosition, Text = text };
            Add(label);
            return label;
        }
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; }
        public int BorderWidth { get; set; } = 1;
        public bool Enabled { get; set; } = true;
        public bool IsValueShownAsLabel { get; set; }
        public bool IsVisibleInLegend { get; set; } = true;
        public AxisType YAxisType { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class DataPoint
    {
        public DataPoint() { }
        public DataPoint(double xValue, double yValue) { XValue = xValue; YValues[0] = yValue; }

        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[1];
    }

    public class DataPointCollection : ChartElementCollection<DataPoint>
    {
        internal DataPointCollection() : base(null) { }

        public DataPoint AddY(double yValue)
        {
            var point = new DataPoint(0, yValue);
            Add(point);
            return point;
        }

        /// <summary>Replaces the points with one point for each value.</summary>
        public void DataBindY(IEnumerable yValues)
        {
            ClearItems();
            foreach (var value in yValues)
                Items.Add(new DataPoint(0, Convert.ToDouble(value)));
            Chart?.Invalidate();
        }
    }

    [Flags]
    public enum AreaAlignmentOrientations { None = 0, Vertical = 1, Horizontal = 2 }
    public enum AxisEnabled { Auto, True, False }
    public enum AxisType { Primary, Secondary }
    public enum ChartDashStyle { NotSet, Dash }
    public enum ChartImageAlignmentStyle { TopLeft, Left, Center, BottomRight }
    public enum ChartImageWrapMode { Tile, Scaled, Unscaled }
    public enum DateTimeIntervalType { Auto, Number }
    public enum LabelMarkStyle { None }
    public enum LightStyle { None }
    public enum SeriesChartType { FastLine }
    public enum TextOrientation { Auto, Horizontal }
}
