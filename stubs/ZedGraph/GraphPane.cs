// Remplaçant de la bibliothèque de graphiques ZedGraph (ZedGraph.dll, non servie ici) : le graphique et son dessin.
// Seuls les membres qu'appelle PhoenixStatistics.GUI.fr_Main ; dessin avec System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace ZedGraph
{
    /// <summary>
    /// Un graphique : titre, légende, axes et courbes, ou camembert quand il n'a que des parts.
    /// </summary>
    public class GraphPane
    {
        #region Member variable

        private Title vTitle = new Title();
        private XAxis vXAxis = new XAxis();
        private YAxis vYAxis = new YAxis();
        private CurveList vCurveList = new CurveList();

        private const float SwatchWidth = 24f;

        #endregion

        #region Accessor

        public Title Title { get { return vTitle; } }
        public XAxis XAxis { get { return vXAxis; } }
        public YAxis YAxis { get { return vYAxis; } }
        public CurveList CurveList { get { return vCurveList; } }

        #endregion

        #region Method

        public BarItem AddBar(string label, double[] x, double[] y, Color color)
        {
            BarItem bar = new BarItem(label, x, y, color);
            this.vCurveList.Add(bar);
            return bar;
        }

        /// <summary>
        /// This stub ignores the symbol type and draws an X cross at every point, whereas ZedGraph
        /// draws the symbol it is given.
        /// </summary>
        public LineItem AddCurve(string label, double[] x, double[] y, Color color, SymbolType symbolType)
        {
            LineItem line = new LineItem(label, x, y, color);
            this.vCurveList.Add(line);
            return line;
        }

        public PieItem AddPieSlice(double value, Color color1, Color color2, float fillAngle, double displacement, string label)
        {
            PieItem pie = new PieItem(value, color1, color2, fillAngle, displacement, label);
            this.vCurveList.Add(pie);
            return pie;
        }

        /// <summary>
        /// Échelles des axes d'après les points des courbes ; les barres partent de zéro.
        /// Axe X Text : une place par point, de 1 au plus grand nombre de points.
        /// </summary>
        internal void AxisChange()
        {
            double xMin = double.MaxValue, xMax = double.MinValue, yMin = double.MaxValue, yMax = double.MinValue;
            int count = 0;
            foreach (CurveItem curve in this.vCurveList)
            {
                if (curve is BarItem)
                    yMin = Math.Min(yMin, 0);
                for (int i = 0; i < curve.Count; i++)
                {
                    xMin = Math.Min(xMin, curve.X(i));
                    xMax = Math.Max(xMax, curve.X(i));
                    yMin = Math.Min(yMin, curve.vY[i]);
                    yMax = Math.Max(yMax, curve.vY[i]);
                }
                count = Math.Max(count, curve.Count);
            }
            if (yMax < yMin)
                yMax = yMin;

            this.vYAxis.vScale.Fit(yMin, yMax);
            if (this.vXAxis.Type == AxisType.Text)
            {
                this.vXAxis.vScale.Min = 0.5;
                this.vXAxis.vScale.Max = Math.Max(count, 1) + 0.5;
                this.vXAxis.vScale.Step = 1;
            }
            else
                this.vXAxis.vScale.Fit(xMin, xMax);
        }

        internal void Draw(Graphics g, Rectangle rect)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillRectangle(Brushes.White, rect);
            if (rect.Width < 50 || rect.Height < 50)
                return;

            using (Font titleFont = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold))
            using (Font axisFont = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Bold))
            using (Font font = new Font(FontFamily.GenericSansSerif, 8.25f))
            {
                float top = rect.Top + 6;
                if (!string.IsNullOrEmpty(vTitle.Text))
                {
                    g.DrawString(vTitle.Text, titleFont, Brushes.Black, rect.Left + rect.Width / 2f, top, Centered(StringAlignment.Near));
                    top += titleFont.GetHeight(g) + 4;
                }
                top = this.DrawLegend(g, font, rect, top) + 6;

                RectangleF area = RectangleF.FromLTRB(rect.Left + 8, top, rect.Right - 12, rect.Bottom - 6);
                if (this.vCurveList.Count > 0 && this.vCurveList.TrueForAll(c => c is PieItem))
                    this.DrawPies(g, font, area);
                else
                    this.DrawChart(g, font, axisFont, area);
            }
        }

        /// <summary>
        /// Légende : pastille et libellé de chaque courbe, en lignes centrées sous le titre. Rend le bas de la légende.
        /// </summary>
        private float DrawLegend(Graphics g, Font font, Rectangle rect, float top)
        {
            float height = font.GetHeight(g) + 4;
            List<CurveItem> line = new List<CurveItem>();
            float lineWidth = 0;
            for (int i = 0; i <= this.vCurveList.Count; i++)
            {
                float width = i < this.vCurveList.Count ? EntryWidth(g, font, this.vCurveList[i]) : 0;
                if (line.Count > 0 && (i == this.vCurveList.Count || lineWidth + width > rect.Width - 20))
                {
                    float x = rect.Left + (rect.Width - lineWidth) / 2;
                    foreach (CurveItem curve in line)
                    {
                        curve.DrawSwatch(g, new RectangleF(x, top + 3, SwatchWidth, height - 6));
                        g.DrawString(curve.vLabel, font, Brushes.Black, x + SwatchWidth + 4, top + 2);
                        x += EntryWidth(g, font, curve);
                    }
                    top += height;
                    line.Clear();
                    lineWidth = 0;
                }
                if (i < this.vCurveList.Count)
                {
                    line.Add(this.vCurveList[i]);
                    lineWidth += width;
                }
            }
            return top;
        }

        private static float EntryWidth(Graphics g, Font font, CurveItem curve)
        {
            return SwatchWidth + 4 + g.MeasureString(curve.vLabel, font).Width + 12;
        }

        /// <summary>
        /// Cadre, graduations et titres des axes, puis les barres (côte à côte sur chaque point) et les lignes.
        /// </summary>
        private void DrawChart(Graphics g, Font font, Font axisFont, RectangleF area)
        {
            Scale sx = this.vXAxis.vScale, sy = this.vYAxis.vScale;
            float textHeight = font.GetHeight(g), axisHeight = axisFont.GetHeight(g);
            double[] yTicks = sy.Ticks();

            float labelWidth = yTicks.Max(v => g.MeasureString(Format(v), font).Width);
            float left = area.Left + (string.IsNullOrEmpty(vYAxis.Title.Text) ? 0 : axisHeight + 4) + labelWidth + 6;
            float right = area.Right;

            // Barres : les barres d'un même point se partagent les trois quarts de la place d'un point
            List<BarItem> bars = this.vCurveList.OfType<BarItem>().ToList();
            float unit = (float)((right - left) / (sx.Max - sx.Min));
            float barWidth = bars.Count == 0 ? 0 : unit * 0.75f / bars.Count;

            // Axe Text : le libellé de chaque barre sous elle, debout quand il est plus large qu'elle
            bool textAxis = this.vXAxis.Type == AxisType.Text;
            float barLabelWidth = bars.Count == 0 ? 0 : bars.Max(b => g.MeasureString(b.vLabel, font).Width);
            bool upright = textAxis && barLabelWidth > barWidth;
            float labelsHeight = upright ? barLabelWidth : textHeight;

            float bottom = area.Bottom - (string.IsNullOrEmpty(vXAxis.Title.Text) ? 0 : axisHeight + 4) - labelsHeight - 6;
            float top = area.Top + textHeight / 2;
            if (bottom - top < 20 || right - left < 20)
                return;
            sx.Low = left; sx.High = right;
            sy.Low = bottom; sy.High = top;

            g.DrawRectangle(Pens.Black, left, top, right - left, bottom - top);
            // Graduations trop serrées : un libellé sur deux (ou moins)
            int every = (int)Math.Ceiling(textHeight / ((bottom - top) / Math.Max(yTicks.Length - 1, 1)));
            for (int i = 0; i < yTicks.Length; i++)
            {
                float y = sy.Map(yTicks[i]);
                g.DrawLine(Pens.Black, left - 4, y, left, y);
                if (i % every == 0)
                    g.DrawString(Format(yTicks[i]), font, Brushes.Black, left - 6, y, Aligned(StringAlignment.Far, StringAlignment.Center));
            }
            if (!textAxis)
                foreach (double v in sx.Ticks())
                {
                    float x = sx.Map(v);
                    g.DrawLine(Pens.Black, x, bottom, x, bottom + 4);
                    g.DrawString(Format(v), font, Brushes.Black, x, bottom + 5, Centered(StringAlignment.Near));
                }

            if (!string.IsNullOrEmpty(vXAxis.Title.Text))
                g.DrawString(vXAxis.Title.Text, axisFont, Brushes.Black, (left + right) / 2, area.Bottom - axisHeight, Centered(StringAlignment.Near));
            if (!string.IsNullOrEmpty(vYAxis.Title.Text))
            {
                GraphicsState state = g.Save();
                g.TranslateTransform(area.Left, (top + bottom) / 2);
                g.RotateTransform(-90);
                g.DrawString(vYAxis.Title.Text, axisFont, Brushes.Black, 0, 0, Centered(StringAlignment.Near));
                g.Restore(state);
            }

            float zero = sy.Map(Math.Min(Math.Max(0, sy.Min), sy.Max));
            for (int b = 0; b < bars.Count; b++)
                for (int i = 0; i < bars[b].Count; i++)
                {
                    float x = sx.Map(bars[b].X(i)) - unit * 0.375f + b * barWidth;
                    float y = sy.Map(bars[b].vY[i]);
                    bars[b].DrawBar(g, RectangleF.FromLTRB(x, Math.Min(y, zero), x + barWidth, Math.Max(y, zero)));
                    // On a Text axis this stub writes each bar series' own label under its bars,
                    // whereas ZedGraph labels a Text axis from the text labels of the axis scale.
                    if (textAxis)
                        this.DrawBarLabel(g, font, bars[b].vLabel, x + barWidth / 2, bottom + 4, upright);
                }

            g.SetClip(RectangleF.FromLTRB(left, top, right, bottom));
            foreach (LineItem line in this.vCurveList.OfType<LineItem>())
            {
                PointF[] points = new PointF[line.Count];
                for (int i = 0; i < points.Length; i++)
                    points[i] = new PointF(sx.Map(line.X(i)), sy.Map(line.vY[i]));
                line.DrawLine(g, points);
            }
            g.ResetClip();
        }

        private void DrawBarLabel(Graphics g, Font font, string label, float x, float y, bool upright)
        {
            if (!upright)
            {
                g.DrawString(label, font, Brushes.Black, x, y, Centered(StringAlignment.Near));
                return;
            }
            GraphicsState state = g.Save();
            g.TranslateTransform(x, y);
            g.RotateTransform(-90);
            g.DrawString(label, font, Brushes.Black, 0, 0, Aligned(StringAlignment.Far, StringAlignment.Center));
            g.Restore(state);
        }

        /// <summary>
        /// Camembert : chaque part à la mesure de sa valeur, écartée du centre, son libellé au dehors.
        /// </summary>
        private void DrawPies(Graphics g, Font font, RectangleF area)
        {
            List<PieItem> pies = this.vCurveList.OfType<PieItem>().Where(p => p.Value > 0).ToList();
            double total = pies.Sum(p => p.Value);
            if (total <= 0)
                return;

            float labelWidth = pies.Max(p => g.MeasureString(p.vLabel, font).Width);
            float space = (float)(1.15 + pies.Max(p => p.vDisplacement));
            float radius = Math.Min((area.Width / 2 - labelWidth - 10) / space, (area.Height / 2 - font.GetHeight(g)) / space);
            if (radius < 10)
                return;
            PointF center = new PointF(area.Left + area.Width / 2, area.Top + area.Height / 2);

            float start = 0;
            foreach (PieItem pie in pies)
            {
                float sweep = (float)(360 * pie.Value / total);
                double angle = (start + sweep / 2) * Math.PI / 180;
                float cos = (float)Math.Cos(angle), sin = (float)Math.Sin(angle);
                float shift = (float)(pie.vDisplacement * radius);
                RectangleF r = new RectangleF(center.X - radius + cos * shift, center.Y - radius + sin * shift, 2 * radius, 2 * radius);
                using (Brush brush = pie.vFill.MakeBrush(r))
                    g.FillPie(brush, r.X, r.Y, r.Width, r.Height, start, sweep);
                g.DrawPie(Pens.Gray, r.X, r.Y, r.Width, r.Height, start, sweep);

                float far = radius + shift + 8;
                g.DrawString(pie.vLabel, font, Brushes.Black, center.X + cos * far, center.Y + sin * far,
                    Aligned(cos >= 0 ? StringAlignment.Near : StringAlignment.Far, StringAlignment.Center));
                start += sweep;
            }
        }

        private static string Format(double v)
        {
            return v.ToString("G10");
        }

        private static StringFormat Centered(StringAlignment line)
        {
            return Aligned(StringAlignment.Center, line);
        }

        private static StringFormat Aligned(StringAlignment alignment, StringAlignment line)
        {
            StringFormat format = new StringFormat();
            format.Alignment = alignment;
            format.LineAlignment = line;
            return format;
        }

        #endregion
    }
}
