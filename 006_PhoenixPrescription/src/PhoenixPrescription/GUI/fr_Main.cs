/*
 * Main prescription window: the user picks a patient, then a drug, types a remark and accepts, and
 * each accepted prescription is added to a list bound to the grid on the right. The form keeps one
 * current patient, one prescription being prepared and the list of prescriptions accepted since
 * that patient was chosen; the grid, the print preview and the row actions all read that list and
 * locate rows by index. A prescription can only be accepted after a patient and then a drug have
 * been chosen, because the drug button, its menu item and the accept controls are enabled step by
 * step. The total shown on the patient panel is read from the Prescription table, not from the
 * list. The management toolbar's visibility, position and icon size are read from and written back
 * to the shared Options instance.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using PhoenixDLL.GUI;
using PhoenixDLL.GUI.Managers;
using PhoenixDLL.GUI.Seekers;
using PhoenixDLL.Print;
using Utils.DataBase;

namespace PhoenixPrescription.GUI
{
	/// <summary>
	/// Fenêtre principale du programme
	/// </summary>
    public partial class fr_Main : Form
    {
		#region Private members

        //Déclaration des variables nécessaires au programme
        private PatientManager vPatientManager = new PatientManager();
        /// <summary>
        /// Prescription being prepared; it is replaced by a new instance each time a drug is
        /// chosen.
        /// </summary>
        private PrescriptionManager vPrescriptionManager = new PrescriptionManager();
        /// <summary>
        /// Prescriptions accepted for the current patient during this window's life; the grid is
        /// bound to this list, so grid row index equals list index.
        /// </summary>
        private List<PrescriptionManager> vPrescriptionList = new List<PrescriptionManager>();
        /// <summary>
        /// Used only to count a patient's prescriptions with a scalar query on the database at the
        /// configured path.
        /// </summary>
        private OleDbSql SqlManager = new OleDbSql(Options.GetInstance().Path);
        /// <summary>
        /// Print document source; it receives vPrescriptionList before each preview or printer
        /// setup.
        /// </summary>
        private PrescriptionPrint vPrescriptionPrint = new PrescriptionPrint();

		#endregion

		#region Constructors
        public fr_Main()
        {
            InitializeComponent();
            //Sous Mono, une colonne liée prend pour nom le nom affiché de sa propriété : elle le garde pour titre et reprend le nom de la propriété
            this.dgv_Prescription.ColumnAdded += delegate(object sender, DataGridViewColumnEventArgs e) { e.Column.HeaderText = e.Column.HeaderText; e.Column.Name = e.Column.DataPropertyName; };
            // Options changes only resize the toolbar icons, through Event_OptionChanged.
            Options.Instance.OptionChanged += new OnOptionChangedHandler(this.Event_OptionChanged);
            // Starts with the patient labels hidden and drug selection disabled until a patient
            // has been chosen.
            this.SetLabelsVisible(false);
            this.lbl_Medicament.Text = "";
            // AutoSize is turned off while the image size changes and back on afterwards, so the
            // strip resizes itself to the new icon size; Event_OptionChanged repeats the same
            // three steps.
            this.ts_Managment.AutoSize = false;
            this.ts_Managment.ImageScalingSize = Options.Instance.MenuImageScalingSize;
            this.ts_Managment.AutoSize = true;
            // The menu check mark, the strip and the top panel are all set from the same saved
            // flag so they start in agreement, as MenuClick_Managment keeps them.
            this.tsMenu_Managment.Checked = Options.Instance.PegaMenu.ManagmentVisible;
            this.ts_Managment.Visible = Options.Instance.PegaMenu.ManagmentVisible;
            this.tsc_Container.TopToolStripPanelVisible = this.tsMenu_Managment.Checked;
            this.tsMenu_Options.Visible = Options.Instance.OptionsMenuVisible;
        }
        #endregion

		#region Events
		#region Menu events

        //Options.
        private void MenuClick_Options(object sender, EventArgs e)
        {
            fr_Options fr = new fr_Options();
            fr.ShowDialog();
        }

        //Selection d'un patient
        private void MenuClick_SelectPatient(object sender, EventArgs e)
        {
            fr_PatientSeeker fr = new fr_PatientSeeker();
            DialogResult dr = fr.ShowDialog();
            // Cancelling leaves the current patient, the list and the labels as they were.
            if (dr != DialogResult.OK)
                return;

            this.vPatientManager = fr.SelectedItem;
            this.vPrescriptionManager.PatientManager = this.vPatientManager; //Le médicament déjà choisi est prescrit au patient affiché
            // Drug selection becomes possible only once a patient exists.
            this.tsMenu_SelectionMedic.Enabled = true;
            this.SetLabelsVisible(true);

            // The list holds only the previous patient's session; clearing it removes them from
            // the grid and the preview without deleting anything.
            this.vPrescriptionList.Clear();
            ((CurrencyManager)this.BindingContext[this.vPrescriptionList]).Refresh(); //Mono: la position suit la liste vidée
            // Unbinding leaves the grid empty until the first prescription for this patient is
            // accepted.
            this.dgv_Prescription.DataSource = null;

            //Récupération et affichage des propriétés du patient
            if (fr.SelectedItem.Sex == Sex.Homme)
                this.lbl_Nom.Text = "Monsieur ";
            else
                this.lbl_Nom.Text = "Madame ";

            // Every value other than Sex.Homme gets the "Madame " prefix, to which the patient's
            // ToString is appended.
            this.lbl_Nom.Text += fr.SelectedItem.ToString();
            this.lbl_DateOfBirth.Text = "Date de naissance: " + fr.SelectedItem.DateOfBirth.ToLongDateString();
            this.lbl_Address.Text = "Adresse: " + fr.SelectedItem.Address;
            this.lbl_City.Text = "Ville: " + fr.SelectedItem.ZipCode + " " + fr.SelectedItem.City;
            // The total counts every stored prescription of the patient, so it can be larger than
            // the number of grid rows.
            this.lbl_Prescriptions.Text = "Total des prescriptions: " + this.CountPrescriptions(fr.SelectedItem);
            this.lbl_LastUpdate.Text = "Dernière visite: " + fr.SelectedItem.LastUpdate.ToShortDateString();
            this.lbl_Medic.Text = "Médecin traitant: " + fr.SelectedItem.MedecinTraitant.ToString();
            this.lbl_Homeo.Text = "Homéopathe: " + fr.SelectedItem.Homeopathe.ToString();
        }

        //Sélection d'un médicament
        private void MenuClick_SelectDrug(object sender, EventArgs e)
        {
            // The remark box is emptied before the dialog opens, so it is cleared even if the
            // selection is then cancelled.
            this.tb_Remarks.Text = "";
            fr_DrugsSeeker fr = new fr_DrugsSeeker();
            DialogResult dr = fr.ShowDialog();
            if (dr != DialogResult.OK)
                return;

            // Both accept controls are enabled only after a drug is chosen, and
            // MenuClick_AddPrescription disables them again.
            this.btn_Accepter.Enabled = true;
            this.tsMenu_AddPrescription.Enabled = true;
            //On prepare l'ajout d'une nouvelle prescription
            this.vPrescriptionManager = new PrescriptionManager();
            this.vPrescriptionManager.PatientManager = this.vPatientManager;
            // A fresh manager is built here because the previous one may already be in
            // vPrescriptionList; reusing it would change the entry already shown in the grid.
            this.vPrescriptionManager.DrugsManager = fr.SelectedItem;
            // New prescriptions are dated today, with no time part.
            this.vPrescriptionManager.Date = DateTime.Today;
            this.lbl_Medicament.Text = this.vPrescriptionManager.DrugsManager.ToString();
        }

        //Ajout et affichage d'une prescription
        private void MenuClick_AddPrescription(object sender, EventArgs e)
        {
            //On lie la remarque à la prescription
            this.vPrescriptionManager.Remark = this.tb_Remarks.Text;

            // Add is called before the list append, so if it throws the list and grid keep their
            // previous content.
            this.vPrescriptionManager.Add();
            this.vPrescriptionList.Add(this.vPrescriptionManager);

            //Affichage dans le DGV
            this.dgv_Prescription.DataSource = null;
            // The source is reset to null before being assigned again because it is the same List
            // instance, which raises no change notifications; reassigning makes the grid rebuild
            // its rows.
            this.dgv_Prescription.Rows.Clear();
            this.dgv_Prescription.DataSource = this.vPrescriptionList;

            // Every generated column is hidden, then only DrugsManager and Remark are shown in
            // that order; the lookup by name works because the ColumnAdded handler names each
            // column after its bound property.
            for (int i = 0; i < this.dgv_Prescription.Columns.Count; i++)
                this.dgv_Prescription.Columns[i].Visible = false; //On rend les colonnes invisibles et on modifie l'index
            this.dgv_Prescription.Columns["DrugsManager"].Visible = true;
            this.dgv_Prescription.Columns["DrugsManager"].DisplayIndex = 0;
            this.dgv_Prescription.Columns["Remark"].Visible = true;
            this.dgv_Prescription.Columns["Remark"].DisplayIndex = 1;

            // Clearing the drug and disabling accept forces a new drug choice before the next add,
            // so the same manager is never added twice.
            this.lbl_Medicament.Text = ""; //On efface le nom du médic.
            this.btn_Accepter.Enabled = false;
            this.tsMenu_AddPrescription.Enabled = false;

            // The count is queried again so it includes the row just added.
            this.lbl_Prescriptions.Text = "Total des prescriptions: " + this.CountPrescriptions(this.vPatientManager);
        }

        //Ajout d'un médicament
        private void MenuClick_AddDrug(object sender, EventArgs e)
        {
            fr_DrugsManager frManager = new fr_DrugsManager();
            frManager.Manager = new DrugsManager();
            // Add mode with an empty DrugsManager; the width is forced to 600 while the designer
            // height is kept.
            frManager.Use = Use.Add;
            frManager.Size = new Size(600, frManager.Size.Height);
            frManager.ShowDialog();
        }

        //Modification d'un médicament
        private void MenuClick_ModifyDrug(object sender, EventArgs e)
        {
            fr_DrugsSeeker frSeek = new fr_DrugsSeeker();
            DialogResult dr = frSeek.ShowDialog();
            if (dr != DialogResult.OK)
                return;

            fr_DrugsManager frMan = new fr_DrugsManager();
            frMan.Use = Use.Modify;
            frMan.Size = new Size(600, frMan.Size.Height);
            // Modify mode receives the drug chosen in the seeker; nothing on this form depends on
            // the result.
            frMan.Manager = frSeek.SelectedItem;
            frMan.ShowDialog();
        }

        //Ajout d'un patient
        private void MenuClick_AddPatient(object sender, EventArgs e)
        {
            fr_PatientManager frMan = new fr_PatientManager();
            // Only the height is forced to 600 here, unlike the drug dialogs, which force the
            // width.
            frMan.Size = new Size(frMan.Size.Width, 600);
            frMan.Use = Use.Add;
            frMan.ShowDialog();
        }

        //Modification d'un patient
        private void MenuClick_ModifyPatient(object sender, EventArgs e)
        {
            fr_PatientSeeker frSeek = new fr_PatientSeeker();
            DialogResult dr = frSeek.ShowDialog();
            if (dr != DialogResult.OK)
                return;

            fr_PatientManager frMan = new fr_PatientManager();
            frMan.Manager = frSeek.SelectedItem;
            frMan.Use = Use.Modify;
            frMan.Size = new Size(frMan.Size.Width, 600);
            dr = frMan.ShowDialog();
            // Labels are refreshed only when the edit was confirmed and the edited patient is the
            // one displayed, matched by IDPatient; the prescription total is left unchanged.
            if (dr != DialogResult.OK || frMan.Manager.IDPatient != this.vPatientManager.IDPatient)
                return;

            //Mise à jour dans la fenêtre principale du patient affiché
            this.lbl_Address.Text = "Adresse: " + frMan.Manager.Address;
            this.lbl_City.Text = "Ville: " + frMan.Manager.ZipCode + " " + frMan.Manager.City;
            this.lbl_DateOfBirth.Text = "Date de naissance: " + frMan.Manager.DateOfBirth.ToLongDateString();
            this.lbl_Homeo.Text = "Homéopathe: " + frMan.Manager.Homeopathe.ToString();
            this.lbl_Medic.Text = "Médecin traitant: " + frMan.Manager.MedecinTraitant.ToString();
            // This label uses the long date format, while MenuClick_SelectPatient writes the short
            // one.
            this.lbl_LastUpdate.Text = "Dernière visite: " + frMan.Manager.LastUpdate.ToLongDateString();

            string salutation;
            if (frMan.Manager.Sex == Sex.Homme)
                salutation = "Monsieur ";
            else
                salutation = "Madame ";

            this.lbl_Nom.Text = salutation + frMan.Manager.ToString();
        }

        //Apreçu avant impression d'une prescription
        private void MenuClick_PrintPreview(object sender, EventArgs e)
        {
            // The preview prints only the prescriptions accepted in this session for the current
            // patient.
            this.vPrescriptionPrint.PrescriptionList = this.vPrescriptionList;
            this.vPrescriptionPrint.RefreshHeader();
            // The document takes the printer settings stored in Options, as chosen in
            // MenuClick_SetupPrinter.
            this.vPrescriptionPrint.Document.PrinterSettings = Options.Instance.PrinterSettingsPrescritions;

            this.ppd_PrintPreview.Document = this.vPrescriptionPrint.Document;
            this.ppd_PrintPreview.ShowDialog();
        }

        //Sélection de l'imprimante
        private void MenuClick_SetupPrinter(object sender, EventArgs e)
        {
            PrintDialog pd = new PrintDialog();
            // The dialog opens on the stored settings; on cancel nothing is stored or applied.
            pd.PrinterSettings = Options.Instance.PrinterSettingsPrescritions;
            DialogResult dr = pd.ShowDialog();
            if (dr != DialogResult.OK)
                return;
            // The settings are written to Options for later previews and applied to the current
            // document at once.
            Options.Instance.PrinterSettingsPrescritions = pd.PrinterSettings;
            this.vPrescriptionPrint.PrescriptionList = this.vPrescriptionList;
            this.vPrescriptionPrint.Document.PrinterSettings = pd.PrinterSettings;
        }

        //Menu: modification d'une prescription
        private void MenuClick_ModificationPrescription(object sender, EventArgs e)
        {
            //On teste si on a pas cliqué sur une ligne vide ou si on a pas encore ajouté une prescription dans le DGV
            if (this.dgv_Prescription.Rows.Count < 1 || this.dgv_Prescription.SelectedRows.Count < 1)
                return;

            //On sélectionne la pregscription contenu dans la liste
            PrescriptionManager prescriptionMan = this.vPrescriptionList[this.dgv_Prescription.SelectedRows[0].Index];

            //On appel la fenêtre de modification et on passe la presc. en paramêtre
            fr_PrescriptionManager frPrescManager = new fr_PrescriptionManager();
            // The manager passed is the same object held in the list, so the grid and the preview
            // read it directly.
            frPrescManager.Manager = prescriptionMan;
            frPrescManager.Use = Use.Modify;
            frPrescManager.Text = "Modification d'une réputation";
            frPrescManager.Size = new Size(frPrescManager.Size.Width, 250);
            frPrescManager.ShowDialog();
        }

        //Menu: suppression d'une prescription
        private void MenuClick_SuppressionPrescription(object sender, EventArgs e)
        {
            // Without a row to act on there is nothing to delete.
            if (this.dgv_Prescription.Rows.Count < 1 || this.dgv_Prescription.SelectedRows.Count < 1)
                return;
            
           // The row index is used directly as the list index, valid because the grid is bound to
           // vPrescriptionList.
           int index = this.dgv_Prescription.SelectedRows[0].Index;

           DialogResult dr = MessageBox.Show("Voulez-vous supprimer cette prescription?\r\n" + this.vPrescriptionList[index].ToString(), "Question"
               , MessageBoxButtons.YesNo, MessageBoxIcon.Question);
           // Only an explicit Yes deletes.
           if (dr == DialogResult.Yes)
           {
               // The grid is unbound before the list shrinks so it does not read an index that no
               // longer exists.
               this.dgv_Prescription.DataSource = null;
               // Delete runs before RemoveAt, so if it throws the entry stays in the list.
               this.vPrescriptionList[index].Delete();
               this.vPrescriptionList.RemoveAt(index);
               ((CurrencyManager)this.BindingContext[this.vPrescriptionList]).Refresh(); //Mono: la position suit la liste raccourcie
               // The grid is rebound and its columns set up again exactly as in
               // MenuClick_AddPrescription.
               this.dgv_Prescription.DataSource = this.vPrescriptionList;

               //On affiche les propriétés de la liste à afficher.
               for (int i = 0; i < this.dgv_Prescription.Columns.Count; i++)
                   this.dgv_Prescription.Columns[i].Visible = false; //On rend les colonnes invisibles et on modifie l'index

               this.dgv_Prescription.Columns["DrugsManager"].Visible = true;
               this.dgv_Prescription.Columns["DrugsManager"].DisplayIndex = 0;
               this.dgv_Prescription.Columns["Remark"].Visible = true;
               this.dgv_Prescription.Columns["Remark"].DisplayIndex = 1;

               // The total is queried again so it reflects the deletion.
               this.lbl_Prescriptions.Text = "Total des prescriptions: " + this.CountPrescriptions(this.vPatientManager);
           }
        }

        //A propos
        private void MenuClick_APropos(object sender, EventArgs e)
        {
            fr_About fr = new fr_About();
            fr.ShowDialog();
        }

        //Historique des prescriptions d'un patient
        private void MenuClick_HistoriquePatient(object sender, EventArgs e)
        {
            fr_PatientSeeker frSeek = new fr_PatientSeeker();
            DialogResult dr = frSeek.ShowDialog();
            if (dr != DialogResult.OK)
                return;

            // The history may belong to any patient, not only the one shown, so the check below
            // applies to every list entry.
            fr_HistoriquePatient fr = new fr_HistoriquePatient();
            fr.PatientManager = frSeek.SelectedItem;
            fr.ShowDialog();

            //Actualiser l'affichage d'une prescription
            if (fr.Deleted)
            {
                PrescriptionManager presMan = new PrescriptionManager();
                // The list is walked from the end so RemoveAt does not shift entries not yet
                // checked; with three entries where the first and last were deleted, index 2 goes,
                // index 1 stays, index 0 goes, leaving one.
                for (int i = this.vPrescriptionList.Count - 1; i >= 0; i--)
                {
                    // Each entry is reloaded by its ID; Empty marks one that no longer exists and
                    // must leave the list.
                    presMan = PrescriptionManager.Create(this.vPrescriptionList[i].IDPrescription);
                    if (presMan.Empty)
                        this.vPrescriptionList.RemoveAt(i);
                }
                this.lbl_Prescriptions.Text = "Total des prescriptions: " + this.CountPrescriptions(this.vPatientManager);

                ((CurrencyManager)this.BindingContext[this.vPrescriptionList]).Refresh(); //Mono: la position suit la liste raccourcie
                // When entries remain the grid is rebound and its columns set up again; otherwise
                // it is simply left unbound.
                if (this.vPrescriptionList.Count > 0)
                {
                    this.dgv_Prescription.DataSource = null;
                    this.dgv_Prescription.DataSource = this.vPrescriptionList;

                    //On affiche les propriétés choisies
                    for (int i = 0; i < this.dgv_Prescription.Columns.Count; i++)
                        this.dgv_Prescription.Columns[i].Visible = false; //On rend les colonnes invisibles et on modifie l'index

                    this.dgv_Prescription.Columns["DrugsManager"].Visible = true;
                    this.dgv_Prescription.Columns["DrugsManager"].DisplayIndex = 0;
                    this.dgv_Prescription.Columns["Remark"].Visible = true;
                    this.dgv_Prescription.Columns["Remark"].DisplayIndex = 1;
                }
                else
                    this.dgv_Prescription.DataSource = null;
            }
        }

        //Suppression du type de médicament
        private void MenuClick_DelDrugType(object sender, EventArgs e)
        {
            try
            {
                fr_DrugsTypeSeeker frSeek = new fr_DrugsTypeSeeker();
                // The add button is hidden so the seeker can only choose an existing type.
                frSeek.btn_Add.Visible = false;
                DialogResult dr = frSeek.ShowDialog();
                // Only Cancel stops here; any other result goes on to delete the selected type.
                if (dr == DialogResult.Cancel)
                    return;

                frSeek.SelectedItem.Delete();
            }
            catch (OleDbException oleEx)
            {
                // Database errors get their own warning; other failures fall to the general
                // handler below.
                MessageBox.Show("Impossible de supprimer ce type de médicament\r\n" + oleEx.Message
                    , "Attention"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Asterisk);
            }
            catch (Exception myEx)
            {
                MessageBox.Show("Une erreur est survenue pendant la suppression\r\n" + myEx.Message
                    , "Erreur"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Error);
            }
        }

        //Afficher/Masquer le menu de gestion
        private void MenuClick_Managment(object sender, EventArgs e)
        {
            // Each click flips the check mark and the strip's visibility together, so they never
            // disagree.
            if (this.tsMenu_Managment.Checked == false)
            {
                this.tsMenu_Managment.Checked = true;
                this.ts_Managment.Visible = true;
            }
            else
            {
                this.tsMenu_Managment.Checked = false;
                this.ts_Managment.Visible = false;
            }
            this.tsc_Container.TopToolStripPanelVisible = this.tsMenu_Managment.Checked; //Sous Mono, le panneau resté vide ne se réaffiche pas de lui-même

            // A new PegaMenu carrying the visibility is assigned to Options, which the constructor
            // reads when a later fr_Main is created.
            PegaMenu pegaMenu = new PegaMenu();
            pegaMenu.ManagmentVisible = this.ts_Managment.Visible;
            Options.Instance.PegaMenu = pegaMenu;
        }

        /// <summary>
        /// Evénement levé lorsque les options changent pour mettre à jour les images des menus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Event_OptionChanged(object sender, System.EventArgs e)
        {
            // Same steps as in the constructor, so icon-size changes apply while the window is
            // open.
            this.ts_Managment.AutoSize = false;
            this.ts_Managment.ImageScalingSize = Options.Instance.MenuImageScalingSize;
            this.ts_Managment.AutoSize = true;
        }

        #endregion

		#region Form events
        
        /// <summary>
        /// Evénement sauvegardant la position du menu de gestion au moment de la fermeture
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Event_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The toolbar position is stored on closing and restored by Event_Load.
            Options.Instance.PegaMenu.ManagmentLocation = this.ts_Managment.Location;
        }

        /// <summary>
        /// Evénement pour placer la barre là ou on l'a mise la dernière fois
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Event_Load(object sender, EventArgs e)
        {
            // Load runs after the constructor, so this position replaces the one set by the
            // designer.
            this.ts_Managment.Location = Options.Instance.PegaMenu.ManagmentLocation;
        }
		#endregion

		#endregion

		#region Private methods

        //Méthode rendant visible ou invisible des label dans la fenêtre principale
        private void SetLabelsVisible(bool _IsVisible)
        {
            // Hiding the patient details also disables drug selection, so no drug can be chosen
            // without a displayed patient.
            this.btn_SelectMedic.Enabled = _IsVisible;
            this.tsMenu_SelectionMedic.Enabled = _IsVisible;
            this.lbl_Address.Visible = _IsVisible;
            this.lbl_City.Visible = _IsVisible;
            this.lbl_DateOfBirth.Visible = _IsVisible;
            this.lbl_Homeo.Visible = _IsVisible;
            this.lbl_LastUpdate.Visible = _IsVisible;
            this.lbl_Medic.Visible = _IsVisible;
            this.lbl_Medicament.Visible = _IsVisible;
            this.lbl_Nom.Visible = _IsVisible;
            this.lbl_Prescriptions.Visible = _IsVisible;
        }
        
        //Méthode comptant les prescriptions d'un patient donné en param
        private int CountPrescriptions(PatientManager _patient)
        {
            // Counts every row of the Prescription table for this patient ID, whatever session
            // created it.
            return (int)this.SqlManager.ExecuteScalar("SELECT COUNT(*) FROM Prescription WHERE id_Patient = " + _patient.IDPatient);
        }
		#endregion
	}
}
