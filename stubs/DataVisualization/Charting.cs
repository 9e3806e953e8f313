// Stand-in for System.Windows.Forms.DataVisualization.Charting: Mono's own throws
// NotImplementedException as soon as a series is added, and no registry serves the package. Only
// what the project calls, written from its callers; the drawing is handed on to ZedGraph, which
// draws in 2D only, so Area3DStyle.Enable3D is kept but not drawn.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using ZedGraph;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        Spline = 4
    }

    public abstract class ChartNamedElement
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// Elements added and found by name.
    /// </summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement, new()
    {
        public T Add(string name)
        {
            T element = new T { Name = name };
            this.Add(element);
            return element;
        }

        public T this[string name]
        {
            get { return this.First(element => element.Name == name); }
        }
    }

    /// <summary>
    /// The y values of a series, in the order they were added.
    /// </summary>
    public class DataPointCollection : Collection<double>
    {
        public int AddY(double yValue)
        {
            this.Add(yValue);
            return this.Count - 1;
        }
    }

    public class Series : ChartNamedElement
    {
        public Series()
        {
            this.Points = new DataPointCollection();
        }

        public SeriesChartType ChartType { get; set; }

        public bool IsValueShownAsLabel { get; set; }

        public DataPointCollection Points { get; private set; }
    }

    public class Axis
    {
        public bool IsMarginVisible { get; set; }
    }

    public class ChartArea3DStyle
    {
        public bool Enable3D { get; set; }
    }

    public class ChartArea : ChartNamedElement
    {
        public ChartArea()
        {
            this.AxisX = new Axis { IsMarginVisible = true };
            this.Area3DStyle = new ChartArea3DStyle();
        }

        public Axis AxisX { get; private set; }

        public ChartArea3DStyle Area3DStyle { get; private set; }
    }

    /// <summary>
    /// A ZedGraph control that draws each series as a curve of its values over 1, 2, 3 and on.
    /// </summary>
    public class Chart : ZedGraphControl
    {
        private static readonly Color[] colors = { Color.Blue, Color.Red, Color.Green, Color.Orange };

        public Chart()
        {
            this.Series = new ChartNamedElementCollection<Series>();
            this.ChartAreas = new ChartNamedElementCollection<ChartArea>();
        }

        public ChartNamedElementCollection<Series> Series { get; private set; }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; private set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            GraphPane pane = this.GraphPane;
            pane.CurveList.Clear();
            pane.GraphObjList.Clear();
            for (int s = 0; s < this.Series.Count; s++)
            {
                Series series = this.Series[s];
                PointPairList points = new PointPairList();
                for (int i = 0; i < series.Points.Count; i++)
                {
                    points.Add(i + 1, series.Points[i]);
                    if (series.IsValueShownAsLabel)
                    {
                        pane.GraphObjList.Add(new TextObj(series.Points[i].ToString(), i + 1, series.Points[i]));
                    }
                }
                LineItem curve = pane.AddCurve(series.Name, points, colors[s % colors.Length], SymbolType.Circle);
                curve.Line.IsSmooth = series.ChartType == SeriesChartType.Spline;
            }
            double grace = this.ChartAreas.Count > 0 && !this.ChartAreas[0].AxisX.IsMarginVisible ? 0.0 : 0.1;
            pane.XAxis.Scale.MinGrace = grace;
            pane.XAxis.Scale.MaxGrace = grace;
            this.AxisChange();
            base.OnPaint(e);
        }
    }
}
