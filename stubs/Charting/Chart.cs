// ESQUELETO (a preencher): substituto de System.Windows.Forms.DataVisualization.Charting sobre ZedGraph.
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Point, FastPoint, Bubble, Line, Spline, StepLine, FastLine, Bar, StackedBar, StackedBar100, Column, StackedColumn, StackedColumn100, Area, SplineArea, StackedArea, StackedArea100, Pie, Doughnut, Stock, Candlestick, Range, SplineRange, RangeBar, RangeColumn, Radar, Polar, ErrorBar, BoxPlot, Renko, ThreeLineBreak, Kagi, PointAndFigure, Funnel, Pyramid }
    public enum ChartImageFormat { Jpeg, Png, Bmp, Tiff, Gif, Emf, EmfDual, EmfPlus }
    [Flags] public enum AreaAlignmentOrientations { None = 0, Vertical = 1, Horizontal = 2, All = 3 }
    public class ElementPosition { public bool Auto { get; set; } = true; public float X { get; set; } public float Y { get; set; } public float Width { get; set; } public float Height { get; set; } }
    public class ChartArea { public string Name { get; set; } public ElementPosition Position { get; } = new ElementPosition(); public AreaAlignmentOrientations AlignmentOrientation { get; set; } }
    public class Legend { public string Name { get; set; } public string Title { get; set; } }
    public class Title { public Title() { } public Title(string texto) { Text = texto; } public string Text { get; set; } public string DockedToChartArea { get; set; } public bool IsDockedInsideChartArea { get; set; } = true; public string Name { get; set; } }
    public class DataPoint { public System.Drawing.Color Color { get; set; } public double XValue { get; set; } public double[] YValues { get; set; } public string AxisLabel { get; set; } }
    public class DataPointCollection : Collection<DataPoint> { public int AddXY(object x, params object[] y) { throw new NotImplementedException(); } }
    public class Series { public Series() { } public Series(string nome) { Name = nome; } public string Name { get; set; } public SeriesChartType ChartType { get; set; } = SeriesChartType.Column; public string ChartArea { get; set; } public string Legend { get; set; } public DataPointCollection Points { get; } = new DataPointCollection(); }
    public class NamedCollection<T> : Collection<T> { public T this[string nome] { get { throw new NotImplementedException(); } } public T Add(string nome) { throw new NotImplementedException(); } }
    public class SeriesCollection : NamedCollection<Series> { }
    public class ChartAreaCollection : NamedCollection<ChartArea> { }
    public class LegendCollection : NamedCollection<Legend> { }
    public class TitleCollection : NamedCollection<Title> { }
    public class Chart : Control, System.ComponentModel.ISupportInitialize
    {
        public SeriesCollection Series { get; } = new SeriesCollection();
        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public LegendCollection Legends { get; } = new LegendCollection();
        public TitleCollection Titles { get; } = new TitleCollection();
        public void SaveImage(string arquivo, ChartImageFormat formato) { throw new NotImplementedException(); }
        public void SaveImage(System.IO.Stream fluxo, ChartImageFormat formato) { throw new NotImplementedException(); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
