// Remplaçant de la bibliothèque de graphiques ZedGraph (ZedGraph.dll, non servie ici) : le contrôle qui dessine son graphique.
// Seuls les membres qu'appelle PhoenixStatistics.GUI.fr_Main ; ni zoom, ni défilement, ni impression, ni export.
using System.Windows.Forms;

namespace ZedGraph
{
    /// <summary>
    /// Contrôle qui dessine son GraphPane à chaque OnPaint.
    /// </summary>
    public class ZedGraphControl : UserControl
    {
        #region Member variable

        private GraphPane vGraphPane = new GraphPane();

        #endregion

        #region Constructor

        public ZedGraphControl()
        {
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }

        #endregion

        #region Accessor

        public GraphPane GraphPane
        {
            get { return vGraphPane; }
        }

        // Bornes de défilement posées par le concepteur : ce remplaçant ne défile pas, elles sont seulement gardées.
        public double ScrollGrace { get; set; }
        public double ScrollMaxX { get; set; }
        public double ScrollMaxY { get; set; }
        public double ScrollMaxY2 { get; set; }
        public double ScrollMinX { get; set; }
        public double ScrollMinY { get; set; }
        public double ScrollMinY2 { get; set; }

        #endregion

        #region Method

        /// <summary>
        /// Recalcule les échelles des axes d'après les courbes du graphique.
        /// </summary>
        public void AxisChange()
        {
            this.vGraphPane.AxisChange();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            this.vGraphPane.Draw(e.Graphics, this.ClientRectangle);
        }

        #endregion
    }
}
