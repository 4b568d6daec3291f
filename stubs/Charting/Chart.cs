// Substituto pequeno e funcional de System.Windows.Forms.DataVisualization.Charting (a cópia do Mono é vazia),
// escrito a partir do que os formulários chamam, e só com esses membros. O desenho é entregue ao ZedGraph:
// cada ChartArea vira um GraphPane de um MasterPane (posição em % do gráfico, ou empilhadas quando Auto), com os
// títulos ancorados nela; o Chart é um Control que pinta esse MasterPane, e SaveImage grava a mesma figura.
// Tipos desenhados como tais: Point, Line, Spline, StepLine, Bar, Column (e empilhados), Area, SplineArea, Pie.
// Tipos que o ZedGraph não desenha caem no mais próximo que ele desenha:
//   FastPoint, Bubble, Stock, Candlestick, ErrorBar, BoxPlot, PointAndFigure -> Point (um só valor Y por ponto);
//   FastLine, Radar, Polar -> Line (em eixos cartesianos); Kagi -> StepLine; Renko, ThreeLineBreak, RangeColumn -> Column;
//   RangeBar, Funnel, Pyramid -> Bar; Range -> Area; SplineRange -> SplineArea; StackedArea100 -> StackedArea;
//   Doughnut -> Pie. Cor própria de um ponto (DataPoint.Color) vale para fatias de pizza; nos outros tipos vale a
//   cor da série. Emf, EmfDual e EmfPlus são gravados como PNG (o libgdiplus não grava EMF).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using ZedGraph;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Point, FastPoint, Bubble, Line, Spline, StepLine, FastLine, Bar, StackedBar, StackedBar100, Column, StackedColumn, StackedColumn100, Area, SplineArea, StackedArea, StackedArea100, Pie, Doughnut, Stock, Candlestick, Range, SplineRange, RangeBar, RangeColumn, Radar, Polar, ErrorBar, BoxPlot, Renko, ThreeLineBreak, Kagi, PointAndFigure, Funnel, Pyramid }
    public enum ChartImageFormat { Jpeg, Png, Bmp, Tiff, Gif, Emf, EmfDual, EmfPlus }
    [Flags] public enum AreaAlignmentOrientations { None = 0, Vertical = 1, Horizontal = 2, All = 3 }

    /// <summary>Base dos elementos: qualquer alteração pede nova pintura ao Chart que os contém.</summary>
    public abstract class ChartElement
    {
        internal object dono;
        internal ChartElement() { }
        internal void Alterou()
        {
            if (dono is Chart grafico) grafico.Invalidate();
            else (dono as ChartElement)?.Alterou();
        }
    }

    public abstract class ChartNamedElement : ChartElement
    {
        private string nome;
        public string Name { get { return nome; } set { nome = value; Alterou(); } }
    }

    /// <summary>Posição em porcentagem do gráfico.</summary>
    public class ElementPosition : ChartElement
    {
        private bool auto = true;
        private float x, y, largura, altura;
        public bool Auto { get { return auto; } set { auto = value; Alterou(); } }
        public float X { get { return x; } set { x = value; Alterou(); } }
        public float Y { get { return y; } set { y = value; Alterou(); } }
        public float Width { get { return largura; } set { largura = value; Alterou(); } }
        public float Height { get { return altura; } set { altura = value; Alterou(); } }
    }

    public class ChartArea : ChartNamedElement
    {
        public ChartArea() { Position = new ElementPosition { dono = this }; }
        public ElementPosition Position { get; }
        // Só alinha áreas entre si no original; com o ZedGraph cada área é desenhada onde a Position manda.
        public AreaAlignmentOrientations AlignmentOrientation { get; set; }
    }

    public class Legend : ChartNamedElement
    {
        private string titulo;
        public Legend() { Position = new ElementPosition { dono = this }; }
        public ElementPosition Position { get; }
        public string Title { get { return titulo; } set { titulo = value; Alterou(); } }
    }

    public class Title : ChartNamedElement
    {
        private string texto, area;
        private bool dentro = true;
        public string Text { get { return texto; } set { texto = value; Alterou(); } }
        public string DockedToChartArea { get { return area; } set { area = value; Alterou(); } }
        public bool IsDockedInsideChartArea { get { return dentro; } set { dentro = value; Alterou(); } }
    }

    public class DataPoint : ChartElement
    {
        private Color cor = Color.Empty;
        internal string rotulo;
        internal double valorX, valorY;
        public Color Color { get { return cor; } set { cor = value; Alterou(); } }
    }

    public class ChartElementCollection<T> : Collection<T> where T : ChartElement
    {
        internal object dono;
        internal ChartElementCollection() { }
        private void Alterou()
        {
            if (dono is Chart grafico) grafico.Invalidate();
            else (dono as ChartElement)?.Alterou();
        }
        protected override void InsertItem(int indice, T item) { item.dono = dono; base.InsertItem(indice, item); Alterou(); }
        protected override void SetItem(int indice, T item) { item.dono = dono; base.SetItem(indice, item); Alterou(); }
        protected override void RemoveItem(int indice) { base.RemoveItem(indice); Alterou(); }
        protected override void ClearItems() { base.ClearItems(); Alterou(); }
    }

    public class ChartNamedElementCollection<T> : ChartElementCollection<T> where T : ChartNamedElement, new()
    {
        internal ChartNamedElementCollection() { }
        public T this[string name]
        {
            get
            {
                T item = this.FirstOrDefault(e => e.Name == name);
                if (item == null) throw new ArgumentException("Não há elemento com o nome '" + name + "' em " + GetType().Name + ".");
                return item;
            }
        }
        /// <summary>
        /// Duplicate names are accepted here and the name indexer then returns the first match,
        /// unlike the library, whose named collections throw ArgumentException when a name is
        /// already in use.
        /// </summary>
        public T Add(string name)
        {
            T item = new T { Name = name };
            Add(item);
            return item;
        }
    }

    public class DataPointCollection : ChartElementCollection<DataPoint>
    {
        internal DataPointCollection() { }
        /// <summary>X em texto vira rótulo do eixo (os pontos ficam em ordem); Y em texto é lido com ponto decimal.</summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            DataPoint ponto = new DataPoint();
            if (xValue is string texto) ponto.rotulo = texto;
            else ponto.valorX = Convert.ToDouble(xValue, CultureInfo.InvariantCulture);
            // Only the first Y value is kept and any further ones are ignored, unlike the library,
            // which stores every Y value passed to AddXY.
            ponto.valorY = Convert.ToDouble(yValue[0], CultureInfo.InvariantCulture);
            Add(ponto);
            return Count - 1;
        }
    }

    public class Series : ChartNamedElement
    {
        private SeriesChartType tipo = SeriesChartType.Column;
        private string area = "";
        public Series() { Points = new DataPointCollection { dono = this }; }
        public SeriesChartType ChartType { get { return tipo; } set { tipo = value; Alterou(); } }
        public string ChartArea { get { return area; } set { area = value; Alterou(); } }
        public DataPointCollection Points { get; }
    }

    public class SeriesCollection : ChartNamedElementCollection<Series> { internal SeriesCollection() { } }
    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea> { internal ChartAreaCollection() { } }
    public class LegendCollection : ChartNamedElementCollection<Legend> { internal LegendCollection() { } }
    public class TitleCollection : ChartNamedElementCollection<Title> { internal TitleCollection() { } }

    public class Chart : Control, ISupportInitialize
    {
        // Cores dadas às séries (e às fatias de pizza) na ordem.
        private static readonly Color[] paleta =
        {
            Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10), Color.FromArgb(5, 100, 146),
            Color.FromArgb(191, 191, 191), Color.FromArgb(26, 59, 105), Color.FromArgb(255, 227, 130), Color.FromArgb(18, 156, 221),
            Color.FromArgb(202, 107, 75), Color.FromArgb(0, 92, 219), Color.FromArgb(243, 210, 136), Color.FromArgb(80, 99, 129)
        };

        private enum Desenho { Pontos, Linha, Coluna, Barra, Area, Pizza }

        public Chart()
        {
            Series = new SeriesCollection { dono = this };
            ChartAreas = new ChartAreaCollection { dono = this };
            Legends = new LegendCollection { dono = this };
            Titles = new TitleCollection { dono = this };
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }

        public SeriesCollection Series { get; }
        public ChartAreaCollection ChartAreas { get; }
        public LegendCollection Legends { get; }
        public TitleCollection Titles { get; }
        // Como no original, a borda só aparece com um estilo de traço, que ninguém define: não é desenhada.
        public Color BorderlineColor { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            if (ClientSize.Width > 0 && ClientSize.Height > 0)
                desenhar(e.Graphics, ClientSize.Width, ClientSize.Height);
            base.OnPaint(e);
        }

        public void SaveImage(string imageFileName, ChartImageFormat format)
        {
            using (FileStream arquivo = new FileStream(imageFileName, FileMode.Create, FileAccess.Write))
                SaveImage(arquivo, format);
        }

        public void SaveImage(Stream imageStream, ChartImageFormat format)
        {
            int largura = Width > 0 ? Width : 300, altura = Height > 0 ? Height : 300;
            using (Bitmap figura = new Bitmap(largura, altura))
            {
                using (Graphics g = Graphics.FromImage(figura))
                {
                    g.Clear(BackColor);
                    desenhar(g, largura, altura);
                }
                figura.Save(imageStream, formatoImagem(format));
            }
        }

        private static ImageFormat formatoImagem(ChartImageFormat formato)
        {
            switch (formato)
            {
                case ChartImageFormat.Jpeg: return ImageFormat.Jpeg;
                case ChartImageFormat.Bmp: return ImageFormat.Bmp;
                case ChartImageFormat.Tiff: return ImageFormat.Tiff;
                case ChartImageFormat.Gif: return ImageFormat.Gif;
                default: return ImageFormat.Png;
            }
        }

        private static Desenho tipoDesenho(SeriesChartType tipo)
        {
            switch (tipo)
            {
                case SeriesChartType.Line: case SeriesChartType.Spline: case SeriesChartType.StepLine: case SeriesChartType.FastLine:
                case SeriesChartType.Radar: case SeriesChartType.Polar: case SeriesChartType.Kagi:
                    return Desenho.Linha;
                case SeriesChartType.Column: case SeriesChartType.StackedColumn: case SeriesChartType.StackedColumn100:
                case SeriesChartType.RangeColumn: case SeriesChartType.Renko: case SeriesChartType.ThreeLineBreak:
                    return Desenho.Coluna;
                case SeriesChartType.Bar: case SeriesChartType.StackedBar: case SeriesChartType.StackedBar100:
                case SeriesChartType.RangeBar: case SeriesChartType.Funnel: case SeriesChartType.Pyramid:
                    return Desenho.Barra;
                case SeriesChartType.Area: case SeriesChartType.SplineArea: case SeriesChartType.StackedArea:
                case SeriesChartType.StackedArea100: case SeriesChartType.Range: case SeriesChartType.SplineRange:
                    return Desenho.Area;
                case SeriesChartType.Pie: case SeriesChartType.Doughnut:
                    return Desenho.Pizza;
                default:
                    return Desenho.Pontos;
            }
        }

        /// <summary>Monta um MasterPane com um GraphPane por ChartArea e o desenha em g.</summary>
        private void desenhar(Graphics g, int largura, int altura)
        {
            if (ChartAreas.Count == 0) return;
            MasterPane mestre = new MasterPane("", new RectangleF(0, 0, largura, altura));
            mestre.Border.IsVisible = false;
            mestre.Fill = new Fill(BackColor);
            mestre.IsFontsScaled = false;

            // Títulos não ancorados numa área ficam no alto do gráfico, acima das áreas automáticas.
            List<string> titulosLivres = Titles.Where(t => !ChartAreas.Any(a => a.Name == t.DockedToChartArea) && !string.IsNullOrEmpty(t.Text)).Select(t => t.Text).ToList();
            float topo = 0;
            if (titulosLivres.Count > 0)
            {
                mestre.Title.Text = string.Join("\n", titulosLivres);
                mestre.Title.FontSpec.Size = 14;
                topo = titulosLivres.Count * 22 + 6;
            }
            else mestre.Title.IsVisible = false;

            List<ChartArea> automaticas = ChartAreas.Where(a => a.Position.Auto).ToList();
            float alturaAuto = automaticas.Count > 0 ? (altura - topo) / automaticas.Count : 0;

            for (int i = 0; i < ChartAreas.Count; i++)
            {
                ChartArea area = ChartAreas[i];
                RectangleF retangulo = area.Position.Auto
                    ? new RectangleF(0, topo + automaticas.IndexOf(area) * alturaAuto, largura, alturaAuto)
                    : new RectangleF(area.Position.X * largura / 100, area.Position.Y * altura / 100,
                                     area.Position.Width * largura / 100, area.Position.Height * altura / 100);
                string titulo = string.Join("\n", Titles.Where(t => t.DockedToChartArea == area.Name && !string.IsNullOrEmpty(t.Text)).Select(t => t.Text));
                GraphPane painel = new GraphPane(retangulo, titulo, "", "");
                painel.IsFontsScaled = false;
                painel.Border.IsVisible = false;
                painel.Fill = new Fill(BackColor);
                painel.Chart.Fill = new Fill(Color.White);
                painel.Title.IsVisible = titulo != "";
                painel.Title.FontSpec.Size = 14;
                painel.XAxis.Title.IsVisible = false;
                painel.YAxis.Title.IsVisible = false;
                painel.XAxis.Scale.FontSpec.Size = 12;
                painel.YAxis.Scale.FontSpec.Size = 12;
                painel.Legend.IsVisible = false;

                // Séries sem área vão para a primeira, como no original.
                List<Series> series = Series.Where(s => s.ChartArea == area.Name || (i == 0 && string.IsNullOrEmpty(s.ChartArea))).ToList();
                foreach (Series serie in series)
                    desenharSerie(painel, serie, paleta[Series.IndexOf(serie) % paleta.Length]);
                // Como no original, o eixo de valores começa no zero quando não há valor negativo.
                Axis eixoValores = painel.BarSettings.Base == BarBase.Y ? (Axis)painel.XAxis : painel.YAxis;
                if (series.All(s => s.Points.All(p => p.valorY >= 0))) eixoValores.Scale.Min = 0;

                // Only the first Legend is drawn, and only on the first area's pane, while the
                // library draws each legend in Legends.
                if (i == 0 && Legends.Count > 0)
                    posicionarLegenda(painel, Legends[0], largura, altura);

                mestre.Add(painel);
            }

            mestre.AxisChange(g);
            mestre.Draw(g);
        }

        private static void desenharSerie(GraphPane painel, Series serie, Color cor)
        {
            List<DataPoint> pontos = serie.Points.ToList();
            Desenho desenho = tipoDesenho(serie.ChartType);
            bool texto = pontos.Any(p => p.rotulo != null);
            double[] posicoes = pontos.Select((p, i) => texto ? i + 1 : p.valorX).ToArray();
            double[] valores = pontos.Select(p => p.valorY).ToArray();
            string[] rotulos = pontos.Select(p => p.rotulo ?? "").ToArray();

            if (desenho == Desenho.Pizza)
            {
                for (int i = 0; i < pontos.Count; i++)
                {
                    Color corFatia = pontos[i].Color.IsEmpty ? paleta[i % paleta.Length] : pontos[i].Color;
                    PieItem fatia = painel.AddPieSlice(valores[i], corFatia, 0, texto ? rotulos[i] : valores[i].ToString(CultureInfo.CurrentCulture));
                    fatia.Fill = new Fill(corFatia);
                    fatia.LabelType = PieLabelType.Name;
                    fatia.LabelDetail.FontSpec.Size = 12;
                    fatia.LabelDetail.FontSpec.Border.IsVisible = false;
                }
                painel.Chart.Border.IsVisible = false;
                return;
            }

            // Eixo de categorias: X nas colunas, linhas e áreas; Y nas barras deitadas.
            Axis eixoCategorias = desenho == Desenho.Barra ? (Axis)painel.YAxis : painel.XAxis;
            Axis eixoValores = desenho == Desenho.Barra ? (Axis)painel.XAxis : painel.YAxis;
            if (texto && (eixoCategorias.Scale.TextLabels == null || eixoCategorias.Scale.TextLabels.Length < rotulos.Length))
            {
                eixoCategorias.Type = AxisType.Text;
                eixoCategorias.Scale.TextLabels = rotulos;
            }
            eixoValores.MajorGrid.IsVisible = true;

            switch (serie.ChartType)
            {
                case SeriesChartType.StackedColumn: case SeriesChartType.StackedBar:
                    painel.BarSettings.Type = BarType.Stack; break;
                case SeriesChartType.StackedColumn100: case SeriesChartType.StackedBar100:
                    painel.BarSettings.Type = BarType.PercentStack; break;
                case SeriesChartType.StackedArea: case SeriesChartType.StackedArea100:
                    painel.LineType = LineType.Stack; break;
            }

            if (desenho == Desenho.Coluna || desenho == Desenho.Barra)
            {
                BarItem barra;
                if (desenho == Desenho.Barra)
                {
                    painel.BarSettings.Base = BarBase.Y;
                    barra = painel.AddBar(serie.Name, valores, posicoes, cor);
                }
                else barra = painel.AddBar(serie.Name, posicoes, valores, cor);
                barra.Bar.Fill = new Fill(cor);
                return;
            }

            LineItem curva = painel.AddCurve(serie.Name, posicoes, valores, cor, desenho == Desenho.Pontos ? SymbolType.Circle : SymbolType.None);
            if (desenho == Desenho.Pontos)
            {
                curva.Line.IsVisible = false;
                curva.Symbol.Fill = new Fill(cor);
            }
            else
            {
                curva.Line.Width = 2;
                curva.Line.IsSmooth = serie.ChartType == SeriesChartType.Spline || serie.ChartType == SeriesChartType.SplineArea || serie.ChartType == SeriesChartType.SplineRange;
                if (serie.ChartType == SeriesChartType.StepLine || serie.ChartType == SeriesChartType.Kagi) curva.Line.StepType = StepType.ForwardStep;
                if (desenho == Desenho.Area) curva.Line.Fill = new Fill(cor);
            }
        }

        /// <summary>A legenda vai no painel da primeira área, onde a Position manda (ou no canto superior direito), com o título acima dos itens.</summary>
        private static void posicionarLegenda(GraphPane painel, Legend legenda, int largura, int altura)
        {
            RectangleF r = painel.Rect;
            float x = legenda.Position.Auto ? 0.98f : (legenda.Position.X * largura / 100 - r.X) / r.Width;
            float y = legenda.Position.Auto ? 0.02f : (legenda.Position.Y * altura / 100 - r.Y) / r.Height;
            AlignH alinhamento = legenda.Position.Auto ? AlignH.Right : AlignH.Left;
            if (!string.IsNullOrEmpty(legenda.Title))
            {
                TextObj titulo = new TextObj(legenda.Title, x, y, CoordType.PaneFraction, alinhamento, AlignV.Top);
                titulo.FontSpec.Size = 12;
                titulo.FontSpec.IsBold = true;
                titulo.FontSpec.Border.IsVisible = false;
                titulo.FontSpec.Fill.IsVisible = false;
                painel.GraphObjList.Add(titulo);
                y += 18 / r.Height;
            }
            painel.Legend.IsVisible = true;
            painel.Legend.Position = LegendPos.Float;
            painel.Legend.IsHStack = false;
            painel.Legend.Location = new Location(x, y, CoordType.PaneFraction, alinhamento, AlignV.Top);
            painel.Legend.FontSpec.Size = 12;
            painel.Legend.Border.IsVisible = false;
            painel.Legend.Fill = new Fill(Color.Transparent);
        }
    }
}
