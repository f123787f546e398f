// Remplaçant de la bibliothèque de graphiques ZedGraph (ZedGraph.dll, non servie ici) : titres, axes et leur échelle.
// Seuls les membres qu'appelle PhoenixStatistics.GUI.fr_Main.
using System;

namespace ZedGraph
{
    public enum AxisType { Linear, Text }

    /// <summary>
    /// Titre du graphique ou d'un axe.
    /// </summary>
    public class Title
    {
        public string Text { get; set; }
    }

    public class XAxis
    {
        #region Member variable

        private Title vTitle = new Title();
        internal Scale vScale = new Scale();

        #endregion

        #region Accessor

        public Title Title { get { return vTitle; } }

        /// <summary>
        /// Text : l'axe porte le libellé de chaque barre au lieu de graduations.
        /// </summary>
        public AxisType Type { get; set; }

        #endregion
    }

    public class YAxis
    {
        private Title vTitle = new Title();
        internal Scale vScale = new Scale();

        public Title Title { get { return vTitle; } }
    }

    /// <summary>
    /// Échelle d'un axe : bornes, pas des graduations, et place en pixels posée au dessin.
    /// </summary>
    internal class Scale
    {
        internal double Min = 0, Max = 1, Step = 0.2;
        internal float Low, High;

        internal float Map(double v)
        {
            return (float)(this.Low + (v - this.Min) / (this.Max - this.Min) * (this.High - this.Low));
        }

        /// <summary>
        /// Bornes arrondies à un pas de 1, 2 ou 5 puissance de dix, pour cinq à dix graduations.
        /// Zéro est pris quand les valeurs, positives, en sont proches.
        /// </summary>
        internal void Fit(double min, double max)
        {
            if (min > max) { min = 0; max = 1; }
            if (min > 0 && min < max / 2) min = 0;
            if (max - min < 1e-9) max = min + 1;

            double raw = (max - min) / 6;
            double mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double norm = raw / mag;
            this.Step = (norm < 1.5 ? 1 : norm < 3 ? 2 : norm < 7 ? 5 : 10) * mag;
            this.Min = Math.Floor(min / this.Step) * this.Step;
            this.Max = Math.Ceiling(max / this.Step) * this.Step;
        }

        /// <summary>
        /// Valeurs des graduations, de Min à Max.
        /// </summary>
        internal double[] Ticks()
        {
            int n = (int)Math.Round((this.Max - this.Min) / this.Step);
            double[] ticks = new double[n + 1];
            for (int i = 0; i <= n; i++)
                ticks[i] = Math.Round((this.Min + i * this.Step) / this.Step) * this.Step;
            return ticks;
        }
    }
}
