/*
 * Shows patient statistics from a StatManager as ZedGraph charts and labels in a four-tab window.
 * The graph builders only read the manager's arrays and counts, so the manager must already be
 * filled before the form loads, either by CalculateStatistice or by assigning a filled one through
 * the StatManager property. The Load handler builds every chart once. After the age corrector
 * changes a patient, the only refresh offered is restarting the whole application.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using ZedGraph;
using PhoenixDLL.Class;
using Utils.DataBase;
using PhoenixStatistics.Class;
using Utils.Misc;

// http://sourceforge.net/projects/zedgraph/?source=dlp

namespace PhoenixStatistics.GUI
{
    public class fr_Main : Form
    {
        #region Member variable

        /// <summary>
        /// Holds all the data the charts read. It starts as a new, unfilled manager; callers fill
        /// it or replace it before Load.
        /// </summary>
        private StatManager vStatManager = new StatManager();
        /// <summary>
        /// Field initializers run before the constructor body, so Options.Instance.Path is read as
        /// soon as the form is constructed.
        /// </summary>
        private OleDbSql SqlManager = new OleDbSql(Options.Instance.Path);

        #endregion

        #region Constructor

        public fr_Main()
        {
            // Wires the Load event to fr_Main_Load, along with the menu click handlers.
            this.InitializeComponent();
        }

        #endregion

        #region Form Events

        private void fr_Main_Load(object sender, EventArgs e)
        {
            // Each builder reads the manager on its own, so their order does not matter.
            this.InitializeGraphMeetingPerMonth();
            this.InitializeGraphAges();
            this.InitializeGraphSex();
            this.InitializeAdditionalAge();
        }

        #endregion

        #region Menu Events

        /// <summary>
        /// Show the "About" windows.
        /// </summary>
        private void Click_About(object sender, EventArgs e)
        {
            fr_About frm = new fr_About();
            frm.ShowDialog();
        }

        /// <summary>
        /// Show the "Options" windows.
        /// </summary>
        private void MenuClick_Options(object sender, EventArgs e)
        {
            PhoenixDLL.GUI.fr_Options frm = new PhoenixDLL.GUI.fr_Options();
            frm.ShowDialog();
        }

        /// <summary>
        /// Show the Age corrector windows
        /// </summary>
        private void MenuClick_AgeCorrector(object sender, EventArgs e)
        {
            fr_AgeCorrector frm = new fr_AgeCorrector();
            frm.ShowDialog();

            // The charts are drawn once at Load and nothing here redraws them, so the dialog's
            // changes show only after a restart.
            if(frm.Modified)
            {
                DialogResult res = MessageBox.Show("Vous avez modifié un patient. Les graphiques ne sont plus à jour. Voulez-vous redémarrer l'application?", "Question", MessageBoxButtons.YesNo);
                if (res == DialogResult.Yes)
                    Application.Restart();            
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// Fill adll array with statisctics.
        /// </summary>
        public void CalculateStatistice()
        {
            // Fills the manager with every series and count the graph builders read. Nothing in
            // this form calls it, so a caller must run it before the form loads.
            this.vStatManager.CalculateMeetingOnMonth();
            this.vStatManager.CalculateAges();
            this.vStatManager.CalculateWomenAges();
            this.vStatManager.CalculateMenAges();
            this.vStatManager.CalculateAllCount();
            this.vStatManager.CalculateAllAverageAges();
        }

        /// <summary>
        /// Method to initalize graphics. RendezVous per Month
        /// </summary>
        private void InitializeGraphMeetingPerMonth()
        {
            GraphPane myPane = zgc_RdvOnMonth.GraphPane;

            myPane.Title.Text = "Rendez-vous par mois";

            myPane.XAxis.Title.Text = "Mois";
            // Each month is its own BarItem holding a single value, so the twelve bars are drawn
            // side by side in one cluster. The month names come out as legend entries.
            myPane.XAxis.Type = AxisType.Text;
            myPane.YAxis.Title.Text = "Nombre de rendez-vous";

            // Empty stuf if exist
            myPane.CurveList.Clear();

            // Assumes MeetingOnMonth has at least 12 entries, indexed 0 for the first month
            // through 11.
            BarItem[] MyBars = new BarItem[12];
            Color[] _BarColor = {   Color.SkyBlue,
                                  Color.SlateBlue,
                                  Color.SlateGray,
                                  Color.YellowGreen,
                                  Color.SpringGreen,
                                  Color.SteelBlue,
                                  Color.Tan,
                                  Color.Teal,
                                  Color.Thistle,
                                  Color.Tomato,
                                  Color.Violet,
                                  Color.Turquoise };
            double[] _Result;
            for (int i = 0; i < 12; i++)
            {
                // ZedGraph takes an array of y values, so the month's count is wrapped in a
                // one-element array.
                _Result = new double[] { this.vStatManager.MeetingOnMonth[i] };
                // GetNameOf is passed a 1-based month, so i = 0 asks for month 1. The Color.Red
                // given here is replaced by the fill on the next line.
                MyBars[i] = myPane.AddBar(FrenchMonth.GetNameOf(i + 1), null, _Result, Color.Red);
                // A gradient that runs from the month's color through white and back, using the
                // entry of _BarColor at the same index.
                MyBars[i].Bar.Fill = new Fill(_BarColor[i], Color.White, _BarColor[i]);
            }
            // AxisChange recomputes the axis ranges from the new bars; Invalidate schedules the
            // repaint.
            this.zgc_RdvOnMonth.Invalidate();
            this.zgc_RdvOnMonth.AxisChange();
        }

        /// <summary>
        /// Initalize pain with Ages
        /// </summary>
        private void InitializeGraphAges()
        {
            GraphPane myPane = zgc_Ages.GraphPane;

            myPane.Title.Text = "Graphique des ages totaux.";
            myPane.XAxis.Title.Text = "Age";
            myPane.YAxis.Title.Text = "Nombre de patients";

            // Empty stuf if exist
            myPane.CurveList.Clear();

            // Total
            LineItem myCurve = myPane.AddCurve("Age des patients", this.vStatManager.AgeList, this.vStatManager.Ages, Color.Orange, SymbolType.XCross);
            // AgeList supplies the x values and Ages the y values. The two arrays should be the
            // same length so the points pair up.
            myCurve.Line.Width = 2;

            // Women
            myCurve = myPane.AddCurve("Age des femmes", this.vStatManager.AgeList, this.vStatManager.WomenAges, Color.DeepPink, SymbolType.XCross);
            myCurve.Line.Width = 2;

            // Men
            myCurve = myPane.AddCurve("Age des hommes", this.vStatManager.AgeList, this.vStatManager.MenAges, Color.Navy, SymbolType.XCross);
            myCurve.Line.Width = 2;


            // The three curves share one pane, so a single AxisChange scales the axes to cover all
            // of them.
            zgc_Ages.AxisChange();
            zgc_Ages.Invalidate();
        }

        /// <summary>
        /// Initalize pain with sexes
        /// </summary>
        private void InitializeGraphSex()
        {
            GraphPane myPane = zgc_Sex.GraphPane;

            myPane.Title.Text = "Graphique des sexes.";

            // Empty stuf if exist
            myPane.CurveList.Clear();

            // Avoids dividing by zero when there are no patients. The pane then keeps its title
            // and shows no slices.
            if (this.vStatManager.CountAll == 0)
                return;

            // Men
            float _PercentageMen = ((float)this.vStatManager.CountMen / (float)this.vStatManager.CountAll) * 100;

            // Women
            float _PercentageWomen = ((float)this.vStatManager.CountWomen / (float)this.vStatManager.CountAll) * 100;

            // Total
            string _Label = this.vStatManager.CountAll + " patients (" + this.vStatManager.CountMen + " homme et " + this.vStatManager.CountWomen + " femmes).";

            // Slices take percentages, not counts. For example, 30 men out of 120 patients gives
            // 25, shown as "25.00%". The 45f is the fill gradient angle and 0.1 pulls the slice
            // out from the centre.
            myPane.AddPieSlice(_PercentageMen, Color.Blue, Color.White, 45f, 0.1, "Hommes ( " + this.vStatManager.CountMen + " - " + _PercentageMen.ToString("0.00") + "%)");
            myPane.AddPieSlice(_PercentageWomen, Color.Pink, Color.White, 45f, 0.1, "Femmes ( " + this.vStatManager.CountWomen + " - " + _PercentageWomen.ToString("0.00") + "%)");

            CurveList pies = myPane.CurveList;
            double total = 0.0;
            for (int i = 0; i < pies.Count; i++)
                total += ((PieItem)pies[i]).Value;

            zgc_Sex.AxisChange();
            zgc_Sex.Invalidate();
        }

        /// <summary>
        /// Initalize Additionnal age tab
        /// </summary>
        private void InitializeAdditionalAge()
        {
            // Label
            lbl_AverageAge.Text = "Age moyen des patients: " + this.vStatManager.AverageAge.ToString("0.00") + " ans";
            // "0.00" always shows two decimals, so 42.5 becomes "42.50". The decimal separator
            // follows the current culture.
            lbl_AverageAgeFemme.Text = "Age moyen des femmes: " + this.vStatManager.AverageWomenAge.ToString("0.00") + " ans";
            lbl_AverageAgeHomme.Text = "Age moyen des hommes: " + this.vStatManager.AverageMenAge.ToString("0.00") + " ans";

            // Graph 1
            GraphPane myPane = zgc_AgeMoyen.GraphPane;
            // Unlike the other builders, these three panes are not cleared first. Each call
            // therefore adds another curve, which is fine only while Load is the sole caller.
            myPane.Title.Text = "Age des patients";
            myPane.XAxis.Title.Text = "Age";
            myPane.YAxis.Title.Text = "Nombre de patients";
            LineItem myCurve = myPane.AddCurve("Age des patients", this.vStatManager.AgeList, this.vStatManager.Ages, Color.Orange, SymbolType.XCross);
            myCurve.Line.Width = 2;

            // Graph 2
            myPane = zgc_AgeMoyenFemmes.GraphPane;
            myPane.Title.Text = "Age des femmes";
            myPane.XAxis.Title.Text = "Age";
            myPane.YAxis.Title.Text = "Nombre de patients";
            myCurve = myPane.AddCurve("Age des femmes", this.vStatManager.AgeList, this.vStatManager.WomenAges, Color.DeepPink, SymbolType.XCross);
            myCurve.Line.Width = 2;

            // Graph 3
            myPane = zgc_AgeMoyenHommes.GraphPane;
            myPane.Title.Text = "Age des hommes";
            myPane.XAxis.Title.Text = "Age";
            myPane.YAxis.Title.Text = "Nombre de patients";
            myCurve = myPane.AddCurve("Age des hommes", this.vStatManager.AgeList, this.vStatManager.MenAges, Color.Navy, SymbolType.XCross);
            myCurve.Line.Width = 2;

            // Each control rescales its own pane, then all three are repainted.
            zgc_AgeMoyen.AxisChange();
            zgc_AgeMoyenFemmes.AxisChange();
            zgc_AgeMoyenHommes.AxisChange();

            zgc_AgeMoyen.Invalidate();
            zgc_AgeMoyenFemmes.Invalidate();
            zgc_AgeMoyenHommes.Invalidate();
        }

        #endregion

        #region Accessor

        /// <summary>
        /// Replacing the manager after Load does not redraw anything, because the charts are built
        /// only once.
        /// </summary>
        public StatManager StatManager
        {
            get { return vStatManager; }
            set { vStatManager = value; }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Container the designer uses for components that need disposal, such as the icon
        /// resources.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ZedGraph.ZedGraphControl zgc_RdvOnMonth;
        private ZedGraph.ZedGraphControl zgc_Ages;
        private ZedGraph.ZedGraphControl zgc_Sex;
        private System.Windows.Forms.TabControl tc_Tabs;
        private System.Windows.Forms.TabPage tp_RendezVous;
        private System.Windows.Forms.TabPage tp_Ages;
        private System.Windows.Forms.TabPage tp_Sexes;
        private System.Windows.Forms.TabPage tb_AgeMore;
        private System.Windows.Forms.TableLayoutPanel tlp_Misc;
        private ZedGraph.ZedGraphControl zgc_AgeMoyenFemmes;
        private ZedGraph.ZedGraphControl zgc_AgeMoyenHommes;
        private ZedGraph.ZedGraphControl zgc_AgeMoyen;
        private System.Windows.Forms.GroupBox gb_Ages;
        private System.Windows.Forms.Label lbl_AverageAge;
        private System.Windows.Forms.Label lbl_AverageAgeFemme;
        private System.Windows.Forms.Label lbl_AverageAgeHomme;
        private System.Windows.Forms.MenuStrip ms_Menu;
        private System.Windows.Forms.ToolStripMenuItem fichierToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Ages;
        private System.Windows.Forms.ToolStripMenuItem aideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Options;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_About;

        protected override void Dispose(bool disposing)
        {
            // Disposes only managed components when called from Dispose(); the base class then
            // releases the form's own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. All chart controls are disabled, which blocks ZedGraph's mouse
        /// zoom and pan, and the menu strip is hidden, so its handlers cannot be reached from the
        /// UI as configured.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fr_Main));
            this.zgc_RdvOnMonth = new ZedGraph.ZedGraphControl();
            this.zgc_Ages = new ZedGraph.ZedGraphControl();
            this.zgc_Sex = new ZedGraph.ZedGraphControl();
            this.tc_Tabs = new System.Windows.Forms.TabControl();
            this.tp_RendezVous = new System.Windows.Forms.TabPage();
            this.tp_Ages = new System.Windows.Forms.TabPage();
            this.tb_AgeMore = new System.Windows.Forms.TabPage();
            this.tlp_Misc = new System.Windows.Forms.TableLayoutPanel();
            this.zgc_AgeMoyenFemmes = new ZedGraph.ZedGraphControl();
            this.zgc_AgeMoyenHommes = new ZedGraph.ZedGraphControl();
            this.zgc_AgeMoyen = new ZedGraph.ZedGraphControl();
            this.gb_Ages = new System.Windows.Forms.GroupBox();
            this.lbl_AverageAge = new System.Windows.Forms.Label();
            this.lbl_AverageAgeFemme = new System.Windows.Forms.Label();
            this.lbl_AverageAgeHomme = new System.Windows.Forms.Label();
            this.tp_Sexes = new System.Windows.Forms.TabPage();
            this.ms_Menu = new System.Windows.Forms.MenuStrip();
            this.fichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Ages = new System.Windows.Forms.ToolStripMenuItem();
            this.aideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Options = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_About = new System.Windows.Forms.ToolStripMenuItem();
            this.tc_Tabs.SuspendLayout();
            this.tp_RendezVous.SuspendLayout();
            this.tp_Ages.SuspendLayout();
            this.tb_AgeMore.SuspendLayout();
            this.tlp_Misc.SuspendLayout();
            this.gb_Ages.SuspendLayout();
            this.tp_Sexes.SuspendLayout();
            this.ms_Menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // zgc_RdvOnMonth
            // 
            this.zgc_RdvOnMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zgc_RdvOnMonth.Enabled = false;
            this.zgc_RdvOnMonth.Location = new System.Drawing.Point(3, 3);
            this.zgc_RdvOnMonth.Name = "zgc_RdvOnMonth";
            this.zgc_RdvOnMonth.ScrollGrace = 0D;
            this.zgc_RdvOnMonth.ScrollMaxX = 0D;
            this.zgc_RdvOnMonth.ScrollMaxY = 0D;
            this.zgc_RdvOnMonth.ScrollMaxY2 = 0D;
            this.zgc_RdvOnMonth.ScrollMinX = 0D;
            this.zgc_RdvOnMonth.ScrollMinY = 0D;
            this.zgc_RdvOnMonth.ScrollMinY2 = 0D;
            this.zgc_RdvOnMonth.Size = new System.Drawing.Size(797, 541);
            this.zgc_RdvOnMonth.TabIndex = 2;
            // 
            // zgc_Ages
            // 
            this.zgc_Ages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zgc_Ages.Enabled = false;
            this.zgc_Ages.Location = new System.Drawing.Point(3, 3);
            this.zgc_Ages.Name = "zgc_Ages";
            this.zgc_Ages.ScrollGrace = 0D;
            this.zgc_Ages.ScrollMaxX = 0D;
            this.zgc_Ages.ScrollMaxY = 0D;
            this.zgc_Ages.ScrollMaxY2 = 0D;
            this.zgc_Ages.ScrollMinX = 0D;
            this.zgc_Ages.ScrollMinY = 0D;
            this.zgc_Ages.ScrollMinY2 = 0D;
            this.zgc_Ages.Size = new System.Drawing.Size(797, 541);
            this.zgc_Ages.TabIndex = 3;
            // 
            // zgc_Sex
            // 
            this.zgc_Sex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zgc_Sex.Enabled = false;
            this.zgc_Sex.Location = new System.Drawing.Point(3, 3);
            this.zgc_Sex.Name = "zgc_Sex";
            this.zgc_Sex.ScrollGrace = 0D;
            this.zgc_Sex.ScrollMaxX = 0D;
            this.zgc_Sex.ScrollMaxY = 0D;
            this.zgc_Sex.ScrollMaxY2 = 0D;
            this.zgc_Sex.ScrollMinX = 0D;
            this.zgc_Sex.ScrollMinY = 0D;
            this.zgc_Sex.ScrollMinY2 = 0D;
            this.zgc_Sex.Size = new System.Drawing.Size(797, 541);
            this.zgc_Sex.TabIndex = 4;
            // 
            // tc_Tabs
            // 
            this.tc_Tabs.Controls.Add(this.tp_RendezVous);
            this.tc_Tabs.Controls.Add(this.tp_Ages);
            this.tc_Tabs.Controls.Add(this.tb_AgeMore);
            this.tc_Tabs.Controls.Add(this.tp_Sexes);
            this.tc_Tabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_Tabs.Location = new System.Drawing.Point(0, 0);
            this.tc_Tabs.Name = "tc_Tabs";
            this.tc_Tabs.SelectedIndex = 0;
            this.tc_Tabs.Size = new System.Drawing.Size(811, 573);
            this.tc_Tabs.TabIndex = 5;
            // 
            // tp_RendezVous
            // 
            this.tp_RendezVous.Controls.Add(this.zgc_RdvOnMonth);
            this.tp_RendezVous.Location = new System.Drawing.Point(4, 22);
            this.tp_RendezVous.Name = "tp_RendezVous";
            this.tp_RendezVous.Padding = new System.Windows.Forms.Padding(3);
            this.tp_RendezVous.Size = new System.Drawing.Size(803, 547);
            this.tp_RendezVous.TabIndex = 0;
            this.tp_RendezVous.Text = "Rendez-vous";
            this.tp_RendezVous.UseVisualStyleBackColor = true;
            // 
            // tp_Ages
            // 
            this.tp_Ages.Controls.Add(this.zgc_Ages);
            this.tp_Ages.Location = new System.Drawing.Point(4, 22);
            this.tp_Ages.Name = "tp_Ages";
            this.tp_Ages.Padding = new System.Windows.Forms.Padding(3);
            this.tp_Ages.Size = new System.Drawing.Size(803, 547);
            this.tp_Ages.TabIndex = 1;
            this.tp_Ages.Text = "Ages";
            this.tp_Ages.UseVisualStyleBackColor = true;
            // 
            // tb_AgeMore
            // 
            this.tb_AgeMore.Controls.Add(this.tlp_Misc);
            this.tb_AgeMore.Location = new System.Drawing.Point(4, 22);
            this.tb_AgeMore.Name = "tb_AgeMore";
            this.tb_AgeMore.Padding = new System.Windows.Forms.Padding(3);
            this.tb_AgeMore.Size = new System.Drawing.Size(803, 547);
            this.tb_AgeMore.TabIndex = 3;
            this.tb_AgeMore.Text = "Ages (suite)";
            this.tb_AgeMore.UseVisualStyleBackColor = true;
            // 
            // tlp_Misc
            // 
            this.tlp_Misc.ColumnCount = 2;
            this.tlp_Misc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Misc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Misc.Controls.Add(this.zgc_AgeMoyenFemmes, 0, 0);
            this.tlp_Misc.Controls.Add(this.zgc_AgeMoyenHommes, 1, 0);
            this.tlp_Misc.Controls.Add(this.zgc_AgeMoyen, 0, 1);
            this.tlp_Misc.Controls.Add(this.gb_Ages, 1, 1);
            this.tlp_Misc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Misc.Location = new System.Drawing.Point(3, 3);
            this.tlp_Misc.Name = "tlp_Misc";
            this.tlp_Misc.RowCount = 2;
            this.tlp_Misc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlp_Misc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlp_Misc.Size = new System.Drawing.Size(797, 541);
            this.tlp_Misc.TabIndex = 0;
            // 
            // zgc_AgeMoyenFemmes
            // 
            this.zgc_AgeMoyenFemmes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zgc_AgeMoyenFemmes.Enabled = false;
            this.zgc_AgeMoyenFemmes.Location = new System.Drawing.Point(3, 3);
            this.zgc_AgeMoyenFemmes.Name = "zgc_AgeMoyenFemmes";
            this.zgc_AgeMoyenFemmes.ScrollGrace = 0D;
            this.zgc_AgeMoyenFemmes.ScrollMaxX = 0D;
            this.zgc_AgeMoyenFemmes.ScrollMaxY = 0D;
            this.zgc_AgeMoyenFemmes.ScrollMaxY2 = 0D;
            this.zgc_AgeMoyenFemmes.ScrollMinX = 0D;
            this.zgc_AgeMoyenFemmes.ScrollMinY = 0D;
            this.zgc_AgeMoyenFemmes.ScrollMinY2 = 0D;
            this.zgc_AgeMoyenFemmes.Size = new System.Drawing.Size(392, 264);
            this.zgc_AgeMoyenFemmes.TabIndex = 0;
            // 
            // zgc_AgeMoyenHommes
            // 
            this.zgc_AgeMoyenHommes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zgc_AgeMoyenHommes.Enabled = false;
            this.zgc_AgeMoyenHommes.Location = new System.Drawing.Point(401, 3);
            this.zgc_AgeMoyenHommes.Name = "zgc_AgeMoyenHommes";
            this.zgc_AgeMoyenHommes.ScrollGrace = 0D;
            this.zgc_AgeMoyenHommes.ScrollMaxX = 0D;
            this.zgc_AgeMoyenHommes.ScrollMaxY = 0D;
            this.zgc_AgeMoyenHommes.ScrollMaxY2 = 0D;
            this.zgc_AgeMoyenHommes.ScrollMinX = 0D;
            this.zgc_AgeMoyenHommes.ScrollMinY = 0D;
            this.zgc_AgeMoyenHommes.ScrollMinY2 = 0D;
            this.zgc_AgeMoyenHommes.Size = new System.Drawing.Size(393, 264);
            this.zgc_AgeMoyenHommes.TabIndex = 1;
            // 
            // zgc_AgeMoyen
            // 
            this.zgc_AgeMoyen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zgc_AgeMoyen.Enabled = false;
            this.zgc_AgeMoyen.Location = new System.Drawing.Point(3, 273);
            this.zgc_AgeMoyen.Name = "zgc_AgeMoyen";
            this.zgc_AgeMoyen.ScrollGrace = 0D;
            this.zgc_AgeMoyen.ScrollMaxX = 0D;
            this.zgc_AgeMoyen.ScrollMaxY = 0D;
            this.zgc_AgeMoyen.ScrollMaxY2 = 0D;
            this.zgc_AgeMoyen.ScrollMinX = 0D;
            this.zgc_AgeMoyen.ScrollMinY = 0D;
            this.zgc_AgeMoyen.ScrollMinY2 = 0D;
            this.zgc_AgeMoyen.Size = new System.Drawing.Size(392, 265);
            this.zgc_AgeMoyen.TabIndex = 2;
            // 
            // gb_Ages
            // 
            this.gb_Ages.Controls.Add(this.lbl_AverageAge);
            this.gb_Ages.Controls.Add(this.lbl_AverageAgeFemme);
            this.gb_Ages.Controls.Add(this.lbl_AverageAgeHomme);
            this.gb_Ages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Ages.Location = new System.Drawing.Point(401, 273);
            this.gb_Ages.Name = "gb_Ages";
            this.gb_Ages.Size = new System.Drawing.Size(393, 265);
            this.gb_Ages.TabIndex = 3;
            this.gb_Ages.TabStop = false;
            this.gb_Ages.Text = "Ages";
            // 
            // lbl_AverageAge
            // 
            this.lbl_AverageAge.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_AverageAge.AutoSize = true;
            this.lbl_AverageAge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_AverageAge.Location = new System.Drawing.Point(24, 90);
            this.lbl_AverageAge.Name = "lbl_AverageAge";
            this.lbl_AverageAge.Size = new System.Drawing.Size(41, 13);
            this.lbl_AverageAge.TabIndex = 2;
            this.lbl_AverageAge.Text = "label3";
            // 
            // lbl_AverageAgeFemme
            // 
            this.lbl_AverageAgeFemme.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_AverageAgeFemme.AutoSize = true;
            this.lbl_AverageAgeFemme.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_AverageAgeFemme.Location = new System.Drawing.Point(24, 212);
            this.lbl_AverageAgeFemme.Name = "lbl_AverageAgeFemme";
            this.lbl_AverageAgeFemme.Size = new System.Drawing.Size(41, 13);
            this.lbl_AverageAgeFemme.TabIndex = 1;
            this.lbl_AverageAgeFemme.Text = "label2";
            // 
            // lbl_AverageAgeHomme
            // 
            this.lbl_AverageAgeHomme.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_AverageAgeHomme.AutoSize = true;
            this.lbl_AverageAgeHomme.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_AverageAgeHomme.Location = new System.Drawing.Point(24, 151);
            this.lbl_AverageAgeHomme.Name = "lbl_AverageAgeHomme";
            this.lbl_AverageAgeHomme.Size = new System.Drawing.Size(41, 13);
            this.lbl_AverageAgeHomme.TabIndex = 0;
            this.lbl_AverageAgeHomme.Text = "label1";
            // 
            // tp_Sexes
            // 
            this.tp_Sexes.Controls.Add(this.zgc_Sex);
            this.tp_Sexes.Location = new System.Drawing.Point(4, 22);
            this.tp_Sexes.Name = "tp_Sexes";
            this.tp_Sexes.Padding = new System.Windows.Forms.Padding(3);
            this.tp_Sexes.Size = new System.Drawing.Size(803, 547);
            this.tp_Sexes.TabIndex = 2;
            this.tp_Sexes.Text = "Sexes";
            this.tp_Sexes.UseVisualStyleBackColor = true;
            // 
            // ms_Menu
            // 
            this.ms_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fichierToolStripMenuItem,
            this.aideToolStripMenuItem});
            this.ms_Menu.Location = new System.Drawing.Point(0, 0);
            this.ms_Menu.Name = "ms_Menu";
            this.ms_Menu.Size = new System.Drawing.Size(811, 24);
            this.ms_Menu.TabIndex = 8;
            this.ms_Menu.Text = "menuStrip1";
            this.ms_Menu.Visible = false;
            // 
            // fichierToolStripMenuItem
            // 
            this.fichierToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_Ages});
            this.fichierToolStripMenuItem.Name = "fichierToolStripMenuItem";
            this.fichierToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.fichierToolStripMenuItem.Text = "&Fichier";
            // 
            // tsMenu_Ages
            // 
            this.tsMenu_Ages.Name = "tsMenu_Ages";
            this.tsMenu_Ages.Size = new System.Drawing.Size(193, 22);
            this.tsMenu_Ages.Text = "&Correction des ages...";
            this.tsMenu_Ages.Click += new System.EventHandler(this.MenuClick_AgeCorrector);
            // 
            // aideToolStripMenuItem
            // 
            this.aideToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_Options,
            this.tsMenu_About});
            this.aideToolStripMenuItem.Name = "aideToolStripMenuItem";
            this.aideToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.aideToolStripMenuItem.Text = "&Aide";
            // 
            // tsMenu_Options
            // 
            this.tsMenu_Options.Name = "tsMenu_Options";
            this.tsMenu_Options.Size = new System.Drawing.Size(140, 22);
            this.tsMenu_Options.Text = "&Options...";
            this.tsMenu_Options.Click += new System.EventHandler(this.MenuClick_Options);
            // 
            // tsMenu_About
            // 
            this.tsMenu_About.Name = "tsMenu_About";
            this.tsMenu_About.Size = new System.Drawing.Size(140, 22);
            this.tsMenu_About.Text = "&A propos...";
            this.tsMenu_About.Click += new System.EventHandler(this.Click_About);
            // 
            // fr_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(811, 573);
            this.Controls.Add(this.ms_Menu);
            this.Controls.Add(this.tc_Tabs);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.ms_Menu;
            this.Name = "fr_Main";
            this.Text = "Phoenix - Stata";
            this.Load += new System.EventHandler(this.fr_Main_Load);
            this.tc_Tabs.ResumeLayout(false);
            this.tp_RendezVous.ResumeLayout(false);
            this.tp_Ages.ResumeLayout(false);
            this.tb_AgeMore.ResumeLayout(false);
            this.tlp_Misc.ResumeLayout(false);
            this.gb_Ages.ResumeLayout(false);
            this.gb_Ages.PerformLayout();
            this.tp_Sexes.ResumeLayout(false);
            this.ms_Menu.ResumeLayout(false);
            this.ms_Menu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
