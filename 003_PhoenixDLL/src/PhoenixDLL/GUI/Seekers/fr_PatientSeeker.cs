/*
 * Searches patients by last-name and first-name prefix and returns the chosen row to the caller.
 * Each change to either text box starts a new background thread in which ThreadPatient runs a
 * stored procedure and passes the resulting DataSet back to the UI thread through Invoke.
 * FillDataGridView ignores any result whose search text no longer matches the boxes, so only the
 * latest search fills the grid. A double-click, or Enter when the grid holds one row, copies the
 * selected row into the PatientManager exposed by SelectedItem and sets DialogResult to OK. Add
 * and delete open a patient manager dialog and rerun the search if it returns OK.
 */
#region USING DIRECTIVES

using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using Utils.DataBase;
using Utils.Log;
using PhoenixDLL.Class.Managers;
using PhoenixDLL.GUI.Seekers.Root;
using PhoenixDLL.GUI.Managers;
#endregion // USING DIRECTIVES

namespace PhoenixDLL.GUI.Seekers
{
	/// <summary>
	/// Description résumée de fr_PatientSeeker.
	/// </summary>
	public class fr_PatientSeeker : fr_RootSeeker
	{
		#region DESIGNER
		
        /// <summary>
		///	Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Stacks the last-name and first-name group boxes in two equal rows, docked to the top of
        /// the form above the inherited grid.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel	tlp_General;
		private System.Windows.Forms.GroupBox			gb_Nom;
        private System.Windows.Forms.GroupBox			gb_Prenom;
        /// <summary>
        /// These text boxes are public because ThreadPatient reads them to detect stale results and
        /// writes them when it autofills a single match.
        /// </summary>
        public System.Windows.Forms.TextBox				tb_Name;
        public System.Windows.Forms.TextBox				tb_Surname;

		#endregion // DESIGNER

        /// <summary>
        /// Actualise les données de la datagridview
        /// </summary>
        /// <remarks>
        /// En vue de la recherche des données
        /// </remarks>
        protected override void RefreshDGV()
        {
            // Each call starts a separate thread, and earlier threads keep running. Their results
            // are dropped in FillDataGridView once the text has changed since they started.
            try
            {
                // The marquee runs until FillDataGridView switches the bar back to Blocks.
                tsPB_ProgressBar.Style = ProgressBarStyle.Marquee;
                // The text box values are captured here on the UI thread. They become both the
                // query prefixes and the key that FillDataGridView compares against the boxes.
                ThreadPatient thPat = new ThreadPatient(tb_Name.Text, tb_Surname.Text, this);
                th_Seeker = new Thread(thPat.ProcessOnName);
                th_Seeker.Name = "DataBase Thread";
                th_Seeker.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Log.GetInstance().Write(ex.Message, "fr_PatientSeeker.TextChanged()", Utils.Log.LogType.Erreur);
                if (th_Seeker != null)
                    th_Seeker.Abort();
            }
        }

        /// <summary>
        /// One instance serves the whole form. ExecuteDoubleClick fills it and SelectedItem returns
        /// it, so a field whose cell is DBNull keeps whatever value it held before, either its
        /// default or a value from an earlier selection.
        /// </summary>
        private PatientManager vPatientManager = new PatientManager();
       
        /// <summary>
		/// Constructeur de la classe
		/// </summary>
		public fr_PatientSeeker()
		{
			// The base constructor has already built the grid and status strip and set
			// DialogResult to Cancel. This call adds only the search panel.
			InitializeComponent();
		}

        #region MANAGERS
        #region SELECTIONS

        /// <summary>
        /// Récupère les informations de la fiche patient
        /// </summary>
        public PatientManager SelectedItem
        {
            // Returns the shared object itself, filled only after a row has been chosen.
            get
            {
                return vPatientManager;
            }
        }

        /// <summary>
        /// Affiche les contenu de cartes des patients
        /// </summary>
        public CardsInfo CardsInfo
        {
            get
            {
                // A new CardsInfo is built on every read.
                CardsInfo returnedValue = new CardsInfo();

                // A positive IDPatient is taken to mean that a row was chosen. The card texts are
                // then read from the grid's current selected row, not from vPatientManager, and
                // each DBNull cell becomes an empty string.
                if (vPatientManager.IDPatient > 0)
                {
                    // Récupération des informations relatives à l'onglet biodynamique
                    if (!DBNull.Value.Equals(this.dgv_Results.SelectedRows[0].Cells["Biodynamics"].Value))
                        returnedValue.Biodynamics = (string)this.dgv_Results.SelectedRows[0].Cells["Biodynamics"].Value;
                    else
                        returnedValue.Biodynamics = "";

                    // Récupération des informations relatives à l'onglet Carte de soin
                    if (!DBNull.Value.Equals(this.dgv_Results.SelectedRows[0].Cells["FicheMedicale"].Value))
                        returnedValue.Cards = (string)this.dgv_Results.SelectedRows[0].Cells["FicheMedicale"].Value;
                    else
                        returnedValue.Cards = "";

                    // Récupération des informations relatives à l'onglet HE
                    if (!DBNull.Value.Equals(this.dgv_Results.SelectedRows[0].Cells["HE"].Value))
                        returnedValue.HE = (string)this.dgv_Results.SelectedRows[0].Cells["HE"].Value;
                    else
                        returnedValue.HE = "";

                    // IsFilled is true only in this branch.
                    returnedValue.IsFilled = true;

                    // Récupération des informations relatives à l'onglet Kinergétique
                    if (!DBNull.Value.Equals(this.dgv_Results.SelectedRows[0].Cells["Kinergetique"].Value))
                        returnedValue.Kinergetique = (string)this.dgv_Results.SelectedRows[0].Cells["Kinergetique"].Value;
                    else
                        returnedValue.Kinergetique = "";

                    // Récupération des informations relatives à l'onglet Tab1
                    if (!DBNull.Value.Equals(this.dgv_Results.SelectedRows[0].Cells["FICHE_SUPPL_1"].Value))
                        returnedValue.Tab1 = (string)this.dgv_Results.SelectedRows[0].Cells["FICHE_SUPPL_1"].Value;
                    else
                        returnedValue.Tab1 = "";

                    // Récupération des informations relatives à l'onglet Tab2
                    if (!DBNull.Value.Equals(this.dgv_Results.SelectedRows[0].Cells["FICHE_SUPPL_2"].Value))
                        returnedValue.Tab2 = (string)this.dgv_Results.SelectedRows[0].Cells["FICHE_SUPPL_2"].Value;
                    else
                        returnedValue.Tab2 = "";

                    // Récupération des informations relatives à l'onglet Tab3
                    if (!DBNull.Value.Equals(this.dgv_Results.SelectedRows[0].Cells["FICHE_SUPPL_3"].Value))
                        returnedValue.Tab3 = (string)this.dgv_Results.SelectedRows[0].Cells["FICHE_SUPPL_3"].Value;
                    else
                        returnedValue.Tab3 = "";

                    // Récupération des informations relatives à l'onglet Tab4
                    if (!DBNull.Value.Equals(this.dgv_Results.SelectedRows[0].Cells["FICHE_SUPPL_4"].Value))
                        returnedValue.Tab4 = (string)this.dgv_Results.SelectedRows[0].Cells["FICHE_SUPPL_4"].Value;
                    else
                        returnedValue.Tab4 = "";

                    return returnedValue;
                }
                else
                {
                    // For example, before any selection IDPatient is not positive, so the caller
                    // gets IsFilled false and every card field left at its CardsInfo default.
                    returnedValue.IsFilled = false;
                    return returnedValue;
                }
            }
        }
        #endregion SELECTIONS
        #endregion MANAGERS

        #region EVENEMENTS
        #region DOUBLE CLICK

        /// <summary>
        /// Ferme la fenêtre de recherche dès la selection
        /// </summary>
        protected override void ExecuteDoubleClick()
        {
            // The base call sets OK when a row is selected. The check below repeats that test and
            // adds copying the row into the manager.
            base.ExecuteDoubleClick();

            if (this.dgv_Results.SelectedRows.Count != 0)
            {
                this.DialogResult = DialogResult.OK;

                // Id_Patient is cast without a DBNull check, so a null cell throws
                // InvalidCastException. Prem_Consult and Dette_Patient at the end are read the
                // same way.
                vPatientManager.IDPatient = (int)this.dgv_Results.SelectedRows[0].Cells["Id_Patient"].Value;

                // Each optional column is copied only when it is not DBNull. Otherwise the manager
                // keeps its earlier value for that field.
                if (!this.dgv_Results.SelectedRows[0].Cells["Adresse"].Value.Equals(DBNull.Value))
                    vPatientManager.Address = (string)this.dgv_Results.SelectedRows[0].Cells["Adresse"].Value;
                if (!this.dgv_Results.SelectedRows[0].Cells["Ville"].Value.Equals(DBNull.Value))
                    vPatientManager.City = (string)this.dgv_Results.SelectedRows[0].Cells["Ville"].Value;
                if (!this.dgv_Results.SelectedRows[0].Cells["DateNaissance"].Value.Equals(DBNull.Value))
                    vPatientManager.DateOfBirth = (DateTime)this.dgv_Results.SelectedRows[0].Cells["DateNaissance"].Value;
                if (!this.dgv_Results.SelectedRows[0].Cells["Nom"].Value.Equals(DBNull.Value))
                    vPatientManager.FamillyName = (string)this.dgv_Results.SelectedRows[0].Cells["Nom"].Value;
                if (!this.dgv_Results.SelectedRows[0].Cells["ID_Homeopathe"].Value.Equals(DBNull.Value))
                {
                    // The ID is written onto the current Homeopathe object, and then the whole
                    // object is replaced by what GetDoctor returns for that ID. The doctor,
                    // reputation and mutuelle blocks below follow the same pattern.
                    vPatientManager.Homeopathe.ID = (int)this.dgv_Results.SelectedRows[0].Cells["ID_Homeopathe"].Value;
                    vPatientManager.Homeopathe = vPatientManager.GetDoctor(vPatientManager.Homeopathe.ID);
                }
                if (!this.dgv_Results.SelectedRows[0].Cells["id_medecin"].Value.Equals(DBNull.Value))
                {
                    vPatientManager.MedecinTraitant.ID = (int)this.dgv_Results.SelectedRows[0].Cells["id_medecin"].Value;
                    vPatientManager.MedecinTraitant = vPatientManager.GetDoctor(vPatientManager.MedecinTraitant.ID);
                }
                if (!this.dgv_Results.SelectedRows[0].Cells["id_Reputation"].Value.Equals(DBNull.Value))
                {
                    vPatientManager.Reputation.ID = (int)this.dgv_Results.SelectedRows[0].Cells["id_Reputation"].Value;
                    vPatientManager.Reputation = vPatientManager.GetReputation(vPatientManager.Reputation.ID);
                }
                if (!this.dgv_Results.SelectedRows[0].Cells["Motif_1"].Value.Equals(DBNull.Value))
                    vPatientManager.Motif1 = (string)this.dgv_Results.SelectedRows[0].Cells["Motif_1"].Value;
                if (!this.dgv_Results.SelectedRows[0].Cells["Motif_2"].Value.Equals(DBNull.Value))
                    vPatientManager.Motif2 = (string)this.dgv_Results.SelectedRows[0].Cells["Motif_2"].Value;
                if (!this.dgv_Results.SelectedRows[0].Cells["Prenom"].Value.Equals(DBNull.Value))
                    vPatientManager.Surname = (string)this.dgv_Results.SelectedRows[0].Cells["Prenom"].Value;
                if (!this.dgv_Results.SelectedRows[0].Cells["Lieu_Naissance"].Value.Equals(DBNull.Value))
                    vPatientManager.PlaceOfBirth = (string)this.dgv_Results.SelectedRows[0].Cells["Lieu_Naissance"].Value;
                if (!this.dgv_Results.SelectedRows[0].Cells["Telephone_prive"].Value.Equals(DBNull.Value))
                    vPatientManager.PrivatePhone = (string)this.dgv_Results.SelectedRows[0].Cells["Telephone_prive"].Value;
                if (!this.dgv_Results.SelectedRows[0].Cells["Profession"].Value.Equals(DBNull.Value))
                    vPatientManager.Profession = (string)this.dgv_Results.SelectedRows[0].Cells["Profession"].Value;
                if (!this.dgv_Results.SelectedRows[0].Cells["Telephone_professionel"].Value.Equals(DBNull.Value))
                    vPatientManager.ProPhone = (string)this.dgv_Results.SelectedRows[0].Cells["Telephone_professionel"].Value;
                if (!this.dgv_Results.SelectedRows[0].Cells["Mail"].Value.Equals(DBNull.Value))
                    vPatientManager.Mail = (string)this.dgv_Results.SelectedRows[0].Cells["Mail"].Value;
                if (!this.dgv_Results.SelectedRows[0].Cells["Code_Postal"].Value.Equals(DBNull.Value))
                    vPatientManager.ZipCode = (string)this.dgv_Results.SelectedRows[0].Cells["Code_Postal"].Value;
                if (!this.dgv_Results.SelectedRows[0].Cells["id_Honoraire"].Value.Equals(DBNull.Value))
                {
                    vPatientManager.Mutuelle.ID = (int)this.dgv_Results.SelectedRows[0].Cells["id_Honoraire"].Value;
                    vPatientManager.Mutuelle = vPatientManager.GetHonoraire(vPatientManager.Mutuelle.ID);
                }

                // Only "m" in either case gives Homme. For example, "M" lowers to "m" and gives
                // Homme, while DBNull, "F" or any other text gives Femme.
                if (this.dgv_Results.SelectedRows[0].Cells["Sexe"].Value.Equals(DBNull.Value))
                {
                    vPatientManager.Sex = Sex.Femme;
                }
                else if (((string)this.dgv_Results.SelectedRows[0].Cells["Sexe"].Value).ToLower() == "m")
                {
                    vPatientManager.Sex = Sex.Homme;
                }
                else { vPatientManager.Sex = Sex.Femme; }

                if (!this.dgv_Results.SelectedRows[0].Cells["derniere_MAJ"].Value.Equals(DBNull.Value))
                    vPatientManager.LastUpdate = (DateTime)this.dgv_Results.SelectedRows[0].Cells["derniere_MAJ"].Value;
                if (!this.dgv_Results.SelectedRows[0].Cells["Honoraire"].Value.Equals(DBNull.Value))
                    vPatientManager.Honoraire = (int)this.dgv_Results.SelectedRows[0].Cells["Honoraire"].Value;
                vPatientManager.DateInscription = (DateTime)this.dgv_Results.SelectedRows[0].Cells["Prem_Consult"].Value;
                // The cell is unboxed directly as float, so it must hold a System.Single. A boxed
                // double would throw InvalidCastException.
                vPatientManager.SetDebt((float)this.dgv_Results.SelectedRows[0].Cells["Dette_Patient"].Value);
            }
        }
        #endregion DOUBLE CLICK

        #region AJOUTS

        /// <summary>
        /// Gère l'ajout d'un nouvel utilsateur dans le base de données
        /// </summary>
        protected override void ExecuteAdd()
        {
            // Ouverture du manager
            fr_PatientManager mngPat = new fr_PatientManager();
            // Opens the dialog in Add mode with a fresh, empty PatientManager. The height is
            // forced to 600 and the width is kept.
            mngPat.Use = PhoenixDLL.GUI.Managers.Use.Add;
            mngPat.Manager = new PatientManager();
            mngPat.Size = new Size(mngPat.Size.Width, 600);

            // Si retour ok, on met à jour la liste
            DialogResult dr = mngPat.ShowDialog();
            // Only OK reruns the search, and it uses whatever is currently typed in the boxes.
            if (dr != DialogResult.OK)
                return;

            // Mise a jour de la liste des patients
            this.RefreshDGV();
        }
        #endregion AJOUTS

        #region SUPPRESSIONS

        /// <summary>
        /// Exécute la suppression d'informations relatives au patient
        /// </summary>
        protected override void ExecuteDel()
        {
            // Ouverture du manager
            fr_PatientManager mngPat = new fr_PatientManager();
            // Opens the dialog in Delete mode with a fresh PatientManager. The selected grid row
            // is not passed in.
            mngPat.Use = PhoenixDLL.GUI.Managers.Use.Delete;
            mngPat.Manager = new PatientManager();
            mngPat.Size = new Size(mngPat.Size.Width, 600);

            // Si retour ok, on met à jour la liste
            DialogResult dr = mngPat.ShowDialog();
            // Cancel or any result other than OK leaves the grid unchanged.
            if (dr != DialogResult.OK)
                return;

            // Mise a jour de la liste des patients
            this.RefreshDGV();
        }
        #endregion SUPPRESSIONS

        /// <summary>
        /// Gère les évènements de text changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Event_TextChanged(object sender, EventArgs e)
        {
            // Both text boxes route here, so every keystroke in either box starts a new background
            // search.
            this.RefreshDGV();
        }

        /// <summary>
        /// Positionne la frame à l'ouverture
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Event_LoadFrame(object sender, EventArgs e)
        {
            // Focusing in Load sends the first keystrokes to the last-name box.
            this.tb_Name.Focus();
        }
        #endregion // EVENEMENTS

        #region DESIGNER
        
        /// <summary>
        /// base.Dispose then releases the base form's own components container and the inherited
        /// controls.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// The panel is 88 pixels high and docked to the top, and the inherited grid is anchored
        /// from y 94, just below it. SetChildIndex brings the panel to the front of the control
        /// order.
        /// </summary>
        private void InitializeComponent()
		{
            this.tlp_General = new System.Windows.Forms.TableLayoutPanel();
            this.gb_Nom = new System.Windows.Forms.GroupBox();
            this.tb_Name = new System.Windows.Forms.TextBox();
            this.gb_Prenom = new System.Windows.Forms.GroupBox();
            this.tb_Surname = new System.Windows.Forms.TextBox();
            this.tlp_General.SuspendLayout();
            this.gb_Nom.SuspendLayout();
            this.gb_Prenom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tlp_General.ColumnCount = 1;
            this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_General.Controls.Add(this.gb_Nom, 0, 0);
            this.tlp_General.Controls.Add(this.gb_Prenom, 0, 1);
            this.tlp_General.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlp_General.Location = new System.Drawing.Point(0, 0);
            this.tlp_General.Name = "tableLayoutPanel1";
            this.tlp_General.RowCount = 2;
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_General.Size = new System.Drawing.Size(517, 88);
            this.tlp_General.TabIndex = 0;
            // 
            // gb_Nom
            // 
            this.gb_Nom.Controls.Add(this.tb_Name);
            this.gb_Nom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Nom.Location = new System.Drawing.Point(3, 3);
            this.gb_Nom.Name = "gb_Nom";
            this.gb_Nom.Size = new System.Drawing.Size(511, 38);
            this.gb_Nom.TabIndex = 0;
            this.gb_Nom.TabStop = false;
            this.gb_Nom.Text = "Nom";
            // 
            // tb_Name
            // 
            this.tb_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Name.Location = new System.Drawing.Point(3, 16);
            this.tb_Name.Name = "tb_Name";
            this.tb_Name.Size = new System.Drawing.Size(505, 20);
            this.tb_Name.TabIndex = 0;
            this.tb_Name.TextChanged += new System.EventHandler(this.Event_TextChanged);
            // 
            // gb_Prenom
            // 
            this.gb_Prenom.Controls.Add(this.tb_Surname);
            this.gb_Prenom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Prenom.Location = new System.Drawing.Point(3, 47);
            this.gb_Prenom.Name = "gb_Prenom";
            this.gb_Prenom.Size = new System.Drawing.Size(511, 38);
            this.gb_Prenom.TabIndex = 1;
            this.gb_Prenom.TabStop = false;
            this.gb_Prenom.Text = "Prénom";
            // 
            // tb_Surname
            // 
            this.tb_Surname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Surname.Location = new System.Drawing.Point(3, 16);
            this.tb_Surname.Name = "tb_Surname";
            this.tb_Surname.Size = new System.Drawing.Size(505, 20);
            this.tb_Surname.TabIndex = 0;
            this.tb_Surname.TextChanged += new System.EventHandler(this.Event_TextChanged);
            // 
            // fr_PatientSeeker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(517, 712);
            this.Controls.Add(this.tlp_General);
            this.Name = "fr_PatientSeeker";
            this.Text = "Recherche de patients";
            this.Load += new System.EventHandler(this.Event_LoadFrame);
            this.Controls.SetChildIndex(this.tlp_General, 0);
            this.tlp_General.ResumeLayout(false);
            this.gb_Nom.ResumeLayout(false);
            this.gb_Nom.PerformLayout();
            this.gb_Prenom.ResumeLayout(false);
            this.gb_Prenom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}	
		#endregion // DESIGNER
	}
	
	/// <summary>
    /// Description résumée de ThreadPatient.
	/// </summary>
	class ThreadPatient
	{
		#region VARIABLES

        /// <summary>
        /// vID feeds ProcessOnID. vNom and vPrenom feed ProcessOnName and the staleness check in
        /// FillDataGridView.
        /// </summary>
        protected int                       vID;
        protected string                    vNom;
        protected string                    vPrenom;

        /// <summary>
        /// The worker thread uses this delegate with Control.Invoke so that FillDataGridView runs
        /// on the grid's UI thread.
        /// </summary>
        protected delegate void UpdateGuiHandler(DataSet _ds);
        protected UpdateGuiHandler UpdateGui;

        protected fr_PatientSeeker   vFrame ;

        /// <summary>
        /// The field initializer runs in every constructor, so each instance opens its own OleDbSql
        /// from the path in Options. Because RefreshDGV builds a new instance per search,
        /// parameters from one search never reach another.
        /// </summary>
        protected Utils.DataBase.OleDbSql                    SqlManager = new OleDbSql(Class.Options.GetInstance().Path);

		#endregion // VARIABLES

        #region FABRIQUES

        /// <summary>
        /// Leaves vFrame null, so a Process method called on this instance would fail at
        /// vFrame.dgv_Results unless a subclass sets Frame.
        /// </summary>
        public ThreadPatient()
        { }
        
        /// <summary>
		/// Constructeur de la classe
		/// </summary>
		/// <param name="_ID">
		/// ID de l'utilisateur à rechercher
		/// </param>
		/// <param name="_frame">
		/// Référence à la fenêtre de recherche
		/// </param>
        public ThreadPatient(int _ID, fr_PatientSeeker _frame)
		{
            // Assignement des valeurs
            vID = _ID;
            // The frame is the form whose grid and text boxes the result is written to.
            vFrame = _frame;
		}

        /// <summary>
        /// Constructeur de la clase
        /// </summary>
        /// <param name="_Nom">
        /// Nom du patient à récupérer
        /// </param>
        /// <param name="_Prenom">
        /// Prenom du patient à récupérer
        /// </param>
        /// <param name="_frame">
        /// Référence à la fenêtre de recherche
        /// </param>
        public ThreadPatient(string _Nom, string _Prenom, fr_PatientSeeker _frame)
        {
            // Assignement des valeurs
            vNom = _Nom;
            // These exact strings are later compared with the text boxes to decide whether the
            // result is still current.
            vPrenom = _Prenom;
            vFrame = _frame;
        }
        #endregion // FABRIQUES


        #region DATABASE

        /// <summary>
        /// Récupère toutes les informations sur les patients à partir du nom de famille
        /// </summary>
        public void ProcessOnName()
        {
            // The prefixes get a trailing "%". For example, "Dup" and "" become "Dup%" and "%",
            // which matches every first name. OleDb binds parameters by position, so the order of
            // these two adds must match the procedure.
            SqlManager.PrepareProcedure("SELECT_Patient");
            SqlManager.Parameters.Add("[_Nom]", System.Data.OleDb.OleDbType.VarChar).Value = vNom + "%";
            SqlManager.Parameters.Add("[_Prenom]", System.Data.OleDb.OleDbType.VarChar).Value = vPrenom + "%";

            // Only the query and the UI update are inside this try. An OleDbException is shown,
            // and any other exception is not caught here.
            try
            {
                DataSet ds = new DataSet();
                // Runs on the worker thread, so the UI stays responsive while the query executes.
                SqlManager.ExecuteSqlProcedure(ref ds);

                this.UpdateGui = new UpdateGuiHandler(this.FillDataGridView);
                try
                {
                    // Invoke blocks until FillDataGridView has finished on the UI thread. An
                    // InvalidOperationException, raised for example when the grid's handle no
                    // longer exists after the form has closed, is logged instead of escaping the
                    // thread.
                    vFrame.dgv_Results.Invoke(this.UpdateGui, new object[] { ds });
                }
                catch (InvalidOperationException e)
                {
                    Log.GetInstance().Write(e.Message, "ThreadHandle.ProcessOnName()", Utils.Log.LogType.Erreur);
                }
            }
            catch (System.Data.OleDb.OleDbException ex)
            {
                // The box is shown from the worker thread. Because FillDataGridView never runs in
                // this case, the progress bar stays in marquee.
                MessageBox.Show(ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Récupère toutes les informations d'un patient à partir de son identifiant
        /// </summary>
        public void ProcessOnID()
        {
            // Runs the by-ID procedure with a single integer parameter and goes through the same
            // Invoke path as ProcessOnName.
            SqlManager.PrepareProcedure("SELECT_PatientOnID");
            SqlManager.Parameters.Add("[_ID]", System.Data.OleDb.OleDbType.Integer).Value = vID;

            DataSet ds = new DataSet();
            SqlManager.ExecuteSqlProcedure(ref ds);

            this.UpdateGui = new UpdateGuiHandler(this.FillDataGridView);
            try
            {
                vFrame.dgv_Results.Invoke(this.UpdateGui, new object[] { ds });
            }
            catch (InvalidOperationException e)
            {
                Log.GetInstance().Write(e.Message, "ThreadHandle.ProcessOnName()", Utils.Log.LogType.Erreur);
            }
        }

        /// <summary>
        /// Assigne la datasource aux datagridview
        /// </summary>
        /// <param name="_ds"></param>
        private void FillDataGridView(DataSet _ds)
        {
            // Une recherche plus récente a été lancée depuis : la grille reste à son résultat
            if (vFrame.tb_Name.Text != vNom || vFrame.tb_Surname.Text != vPrenom)
                return;

            // On le complète si onn a pas tapé
            if (vFrame.tb_Name.Text == "" && vFrame.tb_Surname.Text == ""
                && _ds.Tables[0].Rows.Count == 1)
            {
                // Fills both boxes when both were empty and exactly one patient came back. Each
                // assignment raises TextChanged, which starts another search with the filled names
                // while the current table is still bound below. A DBNull name would throw on the
                // string cast.
                vFrame.tb_Name.Text = (string)_ds.Tables[0].Rows[0]["Nom"];
                vFrame.tb_Surname.Text = (string)_ds.Tables[0].Rows[0]["Prenom"];
            }
            // Binds the first table. ExecuteDoubleClick and CardsInfo later read hidden columns
            // from it by name, so the procedure must return every column they use.
            vFrame.dgv_Results.DataSource = _ds.Tables[0];
            // Every column is hidden first, and then only the last name, first name and birth date
            // are shown. A missing column name would make the indexer return null and throw.
            for (int i = 0; i < vFrame.dgv_Results.Columns.Count; i++)
                vFrame.dgv_Results.Columns[i].Visible = false;
            vFrame.dgv_Results.Columns["Nom"].Visible = true;
            vFrame.dgv_Results.Columns["Nom"].HeaderText = "Nom";
            vFrame.dgv_Results.Columns["Prenom"].Visible = true;
            vFrame.dgv_Results.Columns["Prenom"].HeaderText = "Prénom";
            vFrame.dgv_Results.Columns["DateNaissance"].Visible = true;
            vFrame.dgv_Results.Columns["DateNaissance"].HeaderText = "Date de naissance";
            // Mono ne recalcule pas seul la largeur des colonnes restées visibles
            vFrame.dgv_Results.PerformLayout();
            // Ends the marquee started in RefreshDGV.
            vFrame.tsPB_ProgressBar.Style = ProgressBarStyle.Blocks;
        }
        #endregion // DATABASE


        #region PROPERTIES

        /// <summary>
        /// These properties read and write the same fields that the constructors set.
        /// </summary>
        public string Nom
        {
            get { return vNom; }
            set { vNom = value; }
        }
        
        public string Prenom
        {
            get { return vPrenom; }
            set { vPrenom = value; }
        }

        public int ID
        {
            get { return vID; }
            set { vID = value; }
        }

        /// <summary>
        /// The setter is protected, so only this class or a subclass can change the frame after
        /// construction.
        /// </summary>
        public fr_PatientSeeker	Frame
        {
            get { return vFrame; }
            protected set { vFrame = value; }
        }
        #endregion // PROPERTIES
	}
}
