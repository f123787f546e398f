// Remplaçant de la bibliothèque de graphiques ZedGraph (ZedGraph.dll, non servie ici) : courbes, barres, parts de camembert.
// Seuls les membres qu'appelle PhoenixStatistics.GUI.fr_Main.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZedGraph
{
    public enum SymbolType { XCross }

    public class CurveList : List<CurveItem>
    {
    }

    /// <summary>
    /// Une série du graphique : son libellé (légende) et ses points. Sans abscisses, le point i est à l'abscisse i + 1.
    /// </summary>
    public abstract class CurveItem
    {
        internal string vLabel;
        internal double[] vX, vY;

        internal CurveItem(string label, double[] x, double[] y)
        {
            this.vLabel = label ?? "";
            this.vX = x;
            this.vY = y;
        }

        // Abscisses et ordonnées de longueurs différentes : seuls les points qui ont les deux sont tracés.
        internal int Count
        {
            get { return vY == null ? 0 : vX == null ? vY.Length : Math.Min(vX.Length, vY.Length); }
        }

        internal double X(int i)
        {
            return vX == null ? i + 1 : vX[i];
        }

        /// <summary>
        /// Pastille de la série dans la légende.
        /// </summary>
        internal abstract void DrawSwatch(Graphics g, RectangleF r);
    }

    public class BarItem : CurveItem
    {
        private Bar vBar = new Bar();

        internal BarItem(string label, double[] x, double[] y, Color color) : base(label, x, y)
        {
            this.vBar.Fill = new Fill(color, color, color);
        }

        public Bar Bar { get { return vBar; } }

        internal void DrawBar(Graphics g, RectangleF r)
        {
            if (r.Width >= 1 && r.Height >= 1)
                using (Brush b = this.vBar.Fill.MakeBrush(r))
                    g.FillRectangle(b, r);
            g.DrawRectangle(Pens.Black, r.X, r.Y, r.Width, r.Height);
        }

        internal override void DrawSwatch(Graphics g, RectangleF r)
        {
            this.DrawBar(g, r);
        }
    }

    public class Bar
    {
        public Fill Fill { get; set; }
    }

    /// <summary>
    /// Remplissage en dégradé : trois couleurs (barres, de gauche à droite) ou deux sous un angle (parts).
    /// </summary>
    public class Fill
    {
        private Color[] vColors;
        private float vAngle;

        public Fill(Color color1, Color color2, Color color3)
        {
            this.vColors = new Color[] { color1, color2, color3 };
        }

        internal Fill(Color color1, Color color2, float angle)
        {
            this.vColors = new Color[] { color1, color2 };
            this.vAngle = angle;
        }

        internal Brush MakeBrush(RectangleF r)
        {
            r.Inflate(1, 1);
            LinearGradientBrush brush = new LinearGradientBrush(r, vColors[0], vColors[vColors.Length - 1], vAngle);
            if (vColors.Length == 3)
            {
                ColorBlend blend = new ColorBlend(3);
                blend.Colors = vColors;
                blend.Positions = new float[] { 0f, 0.5f, 1f };
                brush.InterpolationColors = blend;
            }
            return brush;
        }
    }

    public class LineItem : CurveItem
    {
        private Line vLine = new Line();

        internal LineItem(string label, double[] x, double[] y, Color color) : base(label, x, y)
        {
            this.vLine.vColor = color;
        }

        public Line Line { get { return vLine; } }

        /// <summary>
        /// La ligne brisée, puis un X à chaque point.
        /// </summary>
        internal void DrawLine(Graphics g, PointF[] points)
        {
            using (Pen pen = new Pen(vLine.vColor, vLine.Width))
                if (points.Length > 1)
                    g.DrawLines(pen, points);
            using (Pen pen = new Pen(vLine.vColor, 1f))
                foreach (PointF p in points)
                {
                    g.DrawLine(pen, p.X - 4, p.Y - 4, p.X + 4, p.Y + 4);
                    g.DrawLine(pen, p.X - 4, p.Y + 4, p.X + 4, p.Y - 4);
                }
        }

        internal override void DrawSwatch(Graphics g, RectangleF r)
        {
            float y = r.Top + r.Height / 2;
            this.DrawLine(g, new PointF[] { new PointF(r.Left + 4, y), new PointF(r.Right - 4, y) });
        }
    }

    public class Line
    {
        internal Color vColor;

        public float Width { get; set; } = 1f;
    }

    /// <summary>
    /// Part de camembert : sa valeur, son dégradé, son écart au centre (fraction du rayon) et son libellé.
    /// </summary>
    public class PieItem : CurveItem
    {
        private double vValue;
        internal Fill vFill;
        internal double vDisplacement;

        internal PieItem(double value, Color color1, Color color2, float fillAngle, double displacement, string label)
            : base(label, null, null)
        {
            this.vValue = value;
            this.vFill = new Fill(color1, color2, fillAngle);
            this.vDisplacement = displacement;
        }

        public double Value { get { return vValue; } }

        internal override void DrawSwatch(Graphics g, RectangleF r)
        {
            using (Brush b = this.vFill.MakeBrush(r))
                g.FillRectangle(b, r);
            g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width, r.Height);
        }
    }
}
