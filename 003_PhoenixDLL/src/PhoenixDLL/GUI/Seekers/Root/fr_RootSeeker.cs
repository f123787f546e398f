#region USING DIRECTIVES

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using System.Threading;

using Utils.Log;

#endregion // USING DIRECTIVES

namespace PhoenixDLL.GUI.Seekers.Root
{
    /// <summary>
    /// Fenêtre de gestion des recherches de patients
    /// </summary>
    public abstract class fr_RootSeeker : Form
    {
        /// <summary>
        /// Thread de récupération des données
        /// </summary>
        protected Thread th_Seeker;

        #region DESIGNER
        
        /// <summary>
        ///	Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.ToolStripProgressBar		tsPB_ProgressBar;
        public System.Windows.Forms.DataGridView				dgv_Results;
        protected System.Windows.Forms.StatusStrip				ss_Status;
        private System.Windows.Forms.ContextMenuStrip			cms_Context;
        private System.Windows.Forms.ToolStripMenuItem			tsMenu_Add;
        protected System.Windows.Forms.ToolStripMenuItem		tsMenu_Del;

        #endregion DESIGNER
        
        #region FABRIQUES

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        public fr_RootSeeker()
        {
            InitializeComponent();

            // The form starts as Cancel. Only ExecuteDoubleClick switches it to OK, and only when
            // a row is selected.
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion FABRIQUES

        #region CONTROLS
        #region DOUBLECLICK
        
        /// <summary>
        /// Gestion du double click sur la datagridview
        /// </summary>
        /// <param name="sender">
        /// Objet really déclencheur
        /// </param>
        /// <param name="e">
        /// Paramètres d'entrée de la méthode
        /// </param>
        private void Dgv_DoubleClick(object sender, EventArgs e)
        {
            this.ExecuteDoubleClick();
        }
        
        /// <summary>
        /// Simule l'évènement DoubleClick sur la dgv
        /// </summary>
        protected virtual void ExecuteDoubleClick()
        {
            // MultiSelect is off and selection is by full row, so at most one row is counted here.
            if (this.dgv_Results.SelectedRows.Count > 0)
            {
                // Assigning OK closes the form when it is shown with ShowDialog, so a double click
                // on a selected row ends the search. With no selected row, the form stays open and
                // its result is unchanged.
                this.DialogResult = DialogResult.OK;
            }
        }
        
        #endregion DOUBLECLICK
        
        #region KEYPRESSED

        /// <summary>
        /// Gestion des évènements clavier
        /// </summary>
        /// <param name="sender">
        /// Objet really déclencheur
        /// </param>
        /// <param name="e">
        /// Paramètres d'entrée de la méthode
        /// </param>
        private void Event_KeyPressed(object sender, KeyEventArgs e)
        {
            // The form's KeyUp is routed here with KeyPreview on, so Return reaches this handler
            // even while the grid has focus. It fires on key release, not on press.
            this.ExecuteKeyPressed(e);
        }

        /// <summary>
        /// Gère la pression de boutons allant jusqu'à sélectionner l'item courant de la
        /// datagridview.
        /// </summary>
        /// <remarks>
        /// <b>Une petite subtilité ici.</b> Si Le résultat est minimuum deux réutat dans la datagridview,
        /// pour éviter le choix direct sur le premier résultat, il faut alors valider le choix du patient
        /// en pressant deux fois sur entrée.
        /// </remarks>
        /// <param name="e">
        /// Paramètres d'entrée de la méthode
        /// </param>
        protected void ExecuteKeyPressed(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // On vérifie qu'il y a un patient sélectionné dans la datagridview
                if (this.dgv_Results.SelectedRows.Count < 1)
                {
                    // With no selected row, Return has no effect, even on a one-row grid.
                    return;
                }

                // Si la longueur des résultats est inférieure à deux, on effectue la sélection
                // directe
                if (this.dgv_Results.Rows.Count == 1)
                {
                    // Return confirms only when the grid holds exactly one row. With two or more
                    // rows, this method leaves the dialog open and DialogResult unchanged.
                    this.ExecuteDoubleClick();
                }
            }
        }

        #endregion KEYPRESSED
        #endregion CONTROLS

        #region MENU CONTEXTUEL
        #region VISIBILITE

        /// <summary>
        /// Affiche l'item de menu ou non
        /// </summary>
        public bool DeleteVisible
        {
            get { return this.tsMenu_Del.Visible; }
            // The designer hides the Delete item, and setting this to true is the only shown way
            // to make it appear in the context menu.
            set { this.tsMenu_Del.Visible = value; }
        }
        #endregion VISIBILITE

        #region EVENEMENTS
        
        /// <summary>
        /// Gère le clic sur l'item Ajouter du menu contextuel
        /// </summary>
        /// <param name="sender">
        /// Objet really déclencheur
        /// </param>
        /// <param name="e">
        /// Paramètres d'entrée de la méthode
        /// </param>
        private void Event_Add(object sender, EventArgs e)
        {
            this.ExecuteAdd();
        }

        /// <summary>
        /// Gère la suppression des informations d'un patient
        /// </summary>
        /// <param name="sender">
        /// Objet really déclencheur
        /// </param>
        /// <param name="e">
        /// Paramètres d'entrée de la méthode
        /// </param>
        private void Event_Del(object sender, EventArgs e)
        {
            this.ExecuteDel();
        }

        /// <summary>
        /// Execute la méthode d'ajout d'un élément
        /// </summary>
        protected abstract void ExecuteAdd();

        /// <summary>
        /// Execute la méthode de suppression d'un élément
        /// </summary>
        protected abstract void ExecuteDel();
        
        #endregion EVENEMENTS
        #endregion MENU CONTEXTUEL

        /// <summary>
        /// Actualise les données de la datagridview
        /// </summary>
        protected abstract void RefreshDGV();

        #region DESIGNER

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fr_RootSeeker));
            this.dgv_Results = new System.Windows.Forms.DataGridView();
            this.cms_Context = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsMenu_Add = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Del = new System.Windows.Forms.ToolStripMenuItem();
            this.ss_Status = new System.Windows.Forms.StatusStrip();
            this.tsPB_ProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Results)).BeginInit();
            this.cms_Context.SuspendLayout();
            this.ss_Status.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv_Results
            // 
            this.dgv_Results.AllowUserToAddRows = false;
            this.dgv_Results.AllowUserToDeleteRows = false;
            this.dgv_Results.AllowUserToOrderColumns = true;
            this.dgv_Results.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_Results.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Results.ContextMenuStrip = this.cms_Context;
            this.dgv_Results.GridColor = System.Drawing.SystemColors.InactiveCaption;
            this.dgv_Results.Location = new System.Drawing.Point(0, 94);
            this.dgv_Results.MultiSelect = false;
            this.dgv_Results.Name = "dgv_Results";
            this.dgv_Results.ReadOnly = true;
            this.dgv_Results.RowHeadersVisible = false;
            this.dgv_Results.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgv_Results.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Results.Size = new System.Drawing.Size(517, 596);
            this.dgv_Results.TabIndex = 3;
            this.dgv_Results.DoubleClick += new System.EventHandler(this.Dgv_DoubleClick);
            // 
            // cms_Context
            // 
            this.cms_Context.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_Add,
            this.tsMenu_Del});
            this.cms_Context.Name = "cms_Context";
            this.cms_Context.Size = new System.Drawing.Size(153, 70);
            // 
            // tsMenu_Add
            // 
            this.tsMenu_Add.Name = "tsMenu_Add";
            this.tsMenu_Add.Size = new System.Drawing.Size(152, 22);
            this.tsMenu_Add.Text = "&Ajouter...";
            this.tsMenu_Add.Click += new System.EventHandler(this.Event_Add);
            // 
            // tsMenu_Del
            // 
            this.tsMenu_Del.Name = "tsMenu_Del";
            this.tsMenu_Del.Size = new System.Drawing.Size(152, 22);
            this.tsMenu_Del.Text = "&Supprimer.";
            this.tsMenu_Del.Visible = false;
            this.tsMenu_Del.Click += new System.EventHandler(this.Event_Del);
            // 
            // ss_Status
            // 
            this.ss_Status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsPB_ProgressBar});
            this.ss_Status.Location = new System.Drawing.Point(0, 690);
            this.ss_Status.Name = "ss_Status";
            this.ss_Status.Size = new System.Drawing.Size(517, 22);
            this.ss_Status.TabIndex = 1;
            this.ss_Status.Text = "statusStrip1";
            // 
            // tsPB_ProgressBar
            // 
            this.tsPB_ProgressBar.Name = "tsPB_ProgressBar";
            this.tsPB_ProgressBar.Size = new System.Drawing.Size(100, 16);
            // 
            // fr_RootSeeker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(517, 712);
            this.Controls.Add(this.dgv_Results);
            this.Controls.Add(this.ss_Status);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "fr_RootSeeker";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Recherche";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Event_KeyPressed);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Results)).EndInit();
            this.cms_Context.ResumeLayout(false);
            this.ss_Status.ResumeLayout(false);
            this.ss_Status.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion DESIGNER
    }
}
