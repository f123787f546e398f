/*
 * Lists appointments from the database in a grid, in one of two modes chosen through FrameUse:
 * appointments the patient attended but has not paid, or past appointments the patient did not
 * attend. The FrameUse setter only stores the mode and sets the explanation text. The grid is
 * filled by RefreshFrame when the form loads, so FrameUse has to be set before the form is shown.
 * Each context-menu action reads the hidden id_rdv or id_Patient cell of the selected row and
 * opens another form. A confirmed meeting or patient edit reloads the grid, while the debt
 * evaluation form does not.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PhoenixDLL.Class.Managers;
using PhoenixDLL.GUI.Managers;
using Utils.DataBase;


namespace PhoenixMoney.GUI
{
    public partial class fr_HistoryNonCameMeeting : Form
    {
        /// <summary>
        /// Chooses which query RefreshFrame runs and which explanation is shown.
        /// </summary>
        FrameUse vUse;

        //------------------------------------------------------------------------
        /// <summary>
        /// Constructeur
        /// </summary>
        public fr_HistoryNonCameMeeting()
        {
            InitializeComponent();
        }

        //------------------------------------------------------------------------
        /// <summary>
        /// L'événement au chargement de la frame
        /// </summary>
        private void Event_FrameLoad(object sender, EventArgs e)
        {
            // Runs when the form is first shown, by which time the caller has set FrameUse.
            RefreshFrame();
        }

        //------------------------------------------------------------------------
        /// <summary>
        /// On met ce rdv comme venu
        /// </summary>
        private void Click_CameToMeeting(object sender, EventArgs e)
        {
            // Requires a selected row. The grid allows only one full-row selection, so index 0 is
            // the clicked appointment, and id_rdv is a hidden column from the query.
            int idRdv = (int)this.dgv_NonMeetings.SelectedRows[0].Cells["id_rdv"].Value;
            PartialMeetingManager partialMng = PartialMeetingManager.Create(idRdv);
            fr_MeetingManager frame = new fr_MeetingManager();
            frame.Use = PhoenixDLL.GUI.Managers.Use.Modification;
            frame.MeetingManager = partialMng;
            // Reloads only on OK, since an edited appointment may no longer match the current
            // filter.
            if (frame.ShowDialog() == DialogResult.OK)
                RefreshFrame();
        }

        //--------------------------------------------------------------
        /// <summary>
        /// Click modifier
        /// </summary>
        private void Click_Modify(object sender, EventArgs e)
        {
            int idPatient = (int)this.dgv_NonMeetings.SelectedRows[0].Cells["id_Patient"].Value;
            fr_PatientManager frame = new fr_PatientManager();
            frame.Manager = PatientManager.Create(idPatient);
            frame.Use = PhoenixDLL.GUI.Managers.Use.Modification;
            frame.Size = new System.Drawing.Size(frame.Size.Width, 600);
            // Keeps the family name, surname and fee from before the edit, because these are shown
            // in the grid and decide whether a reload is needed.
            string oldFamillyName = frame.Manager.FamillyName;
            string oldSurname = frame.Manager.Surname;
            int oldHonoraire = frame.Manager.Honoraire;
            if (frame.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            // Reloads only if at least one of the three saved values changed after an OK.
            if (frame.Manager.Surname != oldSurname || frame.Manager.FamillyName != oldFamillyName || frame.Manager.Honoraire != oldHonoraire)
            {
                RefreshFrame();
            }
        }

        //--------------------------------------------------------------
        /// <summary>
        /// Click sur le calcul d'honoraire
        /// </summary>
        private void Click_Dette(object sender, EventArgs e)
        {
            int idPatient = (int)this.dgv_NonMeetings.SelectedRows[0].Cells["id_Patient"].Value;
            fr_Evaluate frame = new fr_Evaluate();
            // The IDPatient setter loads the patient and fills the evaluation form before it
            // opens. The dialog result is ignored, so the grid is not reloaded after it.
            frame.IDPatient = idPatient;
            frame.ShowDialog();
        }

        //------------------------------------------------------------------------
        /// <summary>
        /// Rafraichit la datagridview avec les rendez-vous
        /// </summary>
        private void RefreshFrame()
        {
            try
            {
                OleDbSql sql = new OleDbSql(PhoenixDLL.Class.Options.Instance.Path);
                switch (vUse)
                {
                    case FrameUse.UnpayedMeetings:
                        // Appointments marked as attended and not paid, at any date. FORMAT turns
                        // the end time into hours:minutes text.
                        sql.SqlQuery = "SELECT p.id_Patient,p.Nom, p.Prenom, p.DateNaissance, r.Debut, r.id_rdv, FORMAT(r.Fin, \"hh:nn\")as Fin, p.Honoraire FROM Patient p, RendezVous r WHERE r.id_Patient = p.id_Patient AND r.came_to_rdv = true AND r.a_paye = false;";
                        break;
                    case FrameUse.UncameMeetings:
                        // Appointments not attended whose start is before today, whether paid or
                        // not.
                        sql.SqlQuery = "SELECT p.id_Patient,p.Nom, p.Prenom, p.DateNaissance, r.Debut, r.id_rdv, FORMAT(r.Fin, \"hh:nn\")as Fin, p.Honoraire FROM Patient p, RendezVous r WHERE r.id_Patient = p.id_Patient AND r.came_to_rdv = false AND r.Debut < DATE()";
                        break;
                    default:
                        break;
                }
                DataSet ds = new DataSet();
                // A return value below 1 is treated as an empty result: the message is shown and
                // Close is called.
                if (sql.ExecuteSql(ref ds) < 1)
                {
                    MessageBox.Show("Il n'y a aucun rendez-vous non payé!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Close();
                }
                this.dgv_NonMeetings.DataSource = ds.Tables[0];
                // The id columns stay in the table so the context-menu handlers can read them from
                // the selected row, but they are hidden from the user.
                this.dgv_NonMeetings.Columns["id_Patient"].Visible = false;
                this.dgv_NonMeetings.Columns["id_rdv"].Visible = false;
                // Sets the display order to start, end, family name, surname, birth date, fee,
                // whatever the column order in the query.
                this.dgv_NonMeetings.Columns["Debut"].DisplayIndex = 0;
                this.dgv_NonMeetings.Columns["Debut"].HeaderText = "Début du rendez-vous";
                this.dgv_NonMeetings.Columns["Fin"].DisplayIndex = 1;
                this.dgv_NonMeetings.Columns["Nom"].DisplayIndex = 2;
                this.dgv_NonMeetings.Columns["Prenom"].DisplayIndex = 3;
                this.dgv_NonMeetings.Columns["DateNaissance"].DisplayIndex = 4;
                this.dgv_NonMeetings.Columns["DateNaissance"].HeaderText = "Date de naissance";
                this.dgv_NonMeetings.Columns["Fin"].HeaderText = "Fin du rendez-vous";
                this.dgv_NonMeetings.Columns["Honoraire"].DisplayIndex = 5;
            }
            catch (Exception exc)
            {
                // Any failure in building or running the query, or in setting up the columns, is
                // shown to the user and logged as Critical, and the grid keeps its previous
                // content.
                MessageBox.Show("Impossible de faire le listing des rendez-vous non payés!\r\n(" + exc.Message + ")",
                    "Attention", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Utils.Log.Log.Instance.Write(exc.Message, "fr_HistoriqueNonCameMeeting.Ctor", Utils.Log.LogType.Critical);
            }
        }

        //--------------------------------------------------------------
        /// <summary>
        /// Utilisation de la frame
        /// </summary>
        public FrameUse FrameUse
        {
            get
            {
                return vUse;
            }
            set
            {
                // Stores the mode and sets the text at once, but does not reload the grid. The
                // list follows the new mode only on the next RefreshFrame.
                vUse = value;
                switch (value)
                {
                    case FrameUse.UnpayedMeetings:
                        this.lbl_Explain.Text = "    Voici la liste des rendez-vous ou le patient s'est présenté mais qui ne sont pas marqués comme payés. " +
                            "L'honoraire indiqué dans la liste est le dernier honoraire lié au patient et non l'honoraire en cours au moment de la prise de rendez-vous. " +
                            "Vous pouvez choisir de marquer un ou plusieurs de ces rendez-vous comme prestés. " +
                            "Vous pouvez également choisir de modifier les honoraires demandé au patient ou demander une évaluation pour recalculer " +
                            "la somme due de ce patient.";
                        break;
                    case FrameUse.UncameMeetings:
                        this.lbl_Explain.Text = "    Voici la liste des rendez-vous ou le patient NE s'est PAS présenté. " +
                            "L'honoraire indiqué dans la liste est le dernier honoraire lié au patient et non l'honoraire en cours au moment de la prise de rendez-vous. " +
                            "Vous pouvez choisir de marquer un ou plusieurs de ces rendez-vous comme prestés. " +
                            "Vous pouvez également choisir de modifier les honoraires demandé au patient ou demander une évaluation pour recalculer " +
                            "la somme due de ce patient.";
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
