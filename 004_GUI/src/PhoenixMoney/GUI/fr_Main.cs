/*
 * Lets staff record today's appointments and settle outstanding patient debts, reading and writing
 * through one shared OleDbSql instance. Loading or entering the form fills two grids, today's
 * appointments and patients whose debt is above zero. Double-clicking a row of today's grid copies
 * that row into the labels and radio buttons and stores the patient and appointment ids, which
 * Click_OK needs before it writes anything. Double-clicking a debtor row caches that patient's
 * debt and id and enables the pay controls, which Click_Pay then uses. The menu items open modal
 * dialogs.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Utils.Log;
using Utils.DataBase;
using PhoenixDLL.Class.Managers;

//Name: fr_Main
//Namespace: PhoenixMoney.GUI
//Inherits: Form
//Summary:Class responsible of giving the form necessary to manage the payments of the patients.

namespace PhoenixMoney.GUI
{
    public partial class fr_Main : Form
    {
        #region Private fields

        /// <summary>
        /// -1 means no row of today's grid has been picked yet, and Click_OK writes nothing while
        /// it stays -1.
        /// </summary>
        int vIDPatient = -1;
        /// <summary>
        /// Appointment id from the same row, sent as [_ID] to UPDATE_RendezVousPosteriori.
        /// </summary>
        int vIDRdv = -1;
        /// <summary>
        /// Debt of the last double-clicked debtor row; Click_Pay subtracts the payment from this
        /// cached value instead of reading the database again.
        /// </summary>
        float vSelectedDebts;
        /// <summary>
        /// Set together with vSelectedDebts by EventDoubleClick_DGV_Dette.
        /// </summary>
        int vSelectedDebtorID = -1;
        /// <summary>
        /// One helper serves every query in the form; each stored-procedure call follows the same
        /// order: prepare, add parameters, execute.
        /// </summary>
        OleDbSql SqlManager = new OleDbSql(PhoenixDLL.Class.Options.Instance.Path);

        #endregion

        #region Constructors

        //Summary: Constructor for the main form.
        //Post-Condition: Initialize all forms components.

        public fr_Main()
        {
            //Initialize components
            InitializeComponent();

            // The Options entry follows the shared options setting.
            tsMenu_Options.Visible = PhoenixDLL.Class.Options.Instance.OptionsMenuVisible;
            

        }
        #endregion

        #region Private method

        //Summary: Method called when the frame load.

        private void Frame_Load(object sender, EventArgs e)
        {
            // Both grids are filled before the form is first shown.
            RefreshToday();
            RefreshDettes();
        }

        private void Frame_Enter(object sender, EventArgs e)
        {
            // Entering the form reloads both grids from the database.
            RefreshDettes();
            RefreshToday();
        }

        private void MenuClick_Options(object sender, EventArgs e)
        {
            PhoenixDLL.GUI.fr_Options fr = new PhoenixDLL.GUI.fr_Options();
            fr.ShowDialog();
        }

        private void MenuClick_APropos(object sender, EventArgs e)
        {
            fr_About fr = new fr_About();
            fr.ShowDialog();
        }

        private void MenuClick_NonPayedHistory(object sender, EventArgs e)
        {
            // The history form serves both menu entries; FrameUse picks which appointments it
            // lists.
            fr_HistoryNonCameMeeting fr = new fr_HistoryNonCameMeeting();
            fr.FrameUse = FrameUse.UnpayedMeetings;
            fr.Text = "Rendez-vous non payés...";
            fr.ShowDialog();
        }

        private void MenuClick_UncameHistory(object sender, EventArgs e)
        {
            fr_HistoryNonCameMeeting fr = new fr_HistoryNonCameMeeting();
            fr.Text = "Rendez-vous non prestés...";
            fr.FrameUse = FrameUse.UncameMeetings;
            fr.ShowDialog();
        }

        /// <summary>
        /// The amount box is read only by Click_OK; these two handlers switch whether the user can
        /// edit it.
        /// </summary>
        private void EventRadio_PayedYES(object sender, EventArgs e)
        {
            tb_APayer.Enabled = true;
        }

        private void EventRadio_PayedNO(object sender, EventArgs e)
        {
            tb_APayer.Enabled = false;
        }

        private void EventDoubleClick_DGV_Today(object sender, EventArgs e)
        {
            // With no rows or no selection, SelectedRows[0] would throw, so nothing is loaded.
            if (dgv_Today.Rows.Count < 1 || dgv_Today.SelectedRows.Count < 1)
            {
                return;
            }
            MutuelleManager mutuelle = new MutuelleManager();

            // id_honoraire may be DBNull, and casting DBNull to int throws, so Create is called
            // only for a real id.
            if (!dgv_Today.SelectedRows[0].Cells["id_honoraire"].Value.Equals(DBNull.Value))
            {
                mutuelle = MutuelleManager.Create((int)dgv_Today.SelectedRows[0].Cells["id_honoraire"].Value);  
            }

            try
            {
                // The cast needs the column to hold a float; any other type throws
                // InvalidCastException and lands in the general catch below.
                lbl_Sur.Text = "Dette: " + (float)dgv_Today.SelectedRows[0].Cells["Dette_Patient"].Value + " €";
                lbl_Sur.Text += " Hon: " + dgv_Today.SelectedRows[0].Cells["Honoraire"].Value.ToString() + "€";

                string nom_Prenom = (string)dgv_Today.SelectedRows[0].Cells["Prenom"].Value + " " +
                    (string)dgv_Today.SelectedRows[0].Cells["Nom"].Value;

                lbl_Nom_Prenom.Text = "Gestion de " + nom_Prenom;

                // Each flag sets its pair of radio buttons so exactly one is checked; a DBNull
                // flag throws in the cast.
                bool aCame = (bool)dgv_Today.SelectedRows[0].Cells["came_To_rdv"].Value;
                rb_Came_Yes.Checked = aCame;
                rb_Came_No.Checked = !aCame;

                bool aPayed = (bool)dgv_Today.SelectedRows[0].Cells["a_paye"].Value;
                rb_Payed_Yes.Checked = aPayed;
                rb_Payed_No.Checked = !aPayed;

                bool aBadPayeur = (bool)dgv_Today.SelectedRows[0].Cells["Mauvais_Payeur"].Value;
                rb_BadPayeur_Yes.Checked = aBadPayeur;
                rb_BadPayeur_No.Checked = !aBadPayeur;

                // The ids are stored last, so if any earlier cast fails the ids from the previous
                // selection stay in place.
                vIDPatient = (int)dgv_Today.SelectedRows[0].Cells["id_patient"].Value;
                vIDRdv = (int)dgv_Today.SelectedRows[0].Cells["id_Rdv"].Value;
            }
            catch (ArgumentOutOfRangeException)
            {
                //Sel does not exist/isn't visible anymore.              
            }
            catch (Exception aExc)
            {
                // Controls already set before the failure keep their new values.
                MessageBox.Show("Impossible de sélectionner ce patient!\r\n" + aExc.Message, "Asterisk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void Click_Cancel(object sender, EventArgs e)
        {
            Close();
        }

        private void Click_OK(object sender, EventArgs e)
        {
            //Update database.

            if (vIDPatient != -1)
            {
                try
                {
                    // Four steps match the four PerformStep calls below.
                    tspb_ProgressBar.Maximum = 4;
                    tspb_ProgressBar.Minimum = 0;
                    tspb_ProgressBar.Step = 1;
                    // The current debt is read from the database rather than from the grid row.
                    float aNewDebt = (float)SqlManager.ExecuteScalar("SELECT Dette_Patient FROM Patient WHERE id_Patient = " + vIDPatient + ";");
                    int aTmpCost = 0;
                    // Only whole numbers parse: "20" gives 20, "12.5" fails.
                    bool b = int.TryParse(tb_APayer.Text, out aTmpCost);

                    // Example: debt 30, paid 45 gives -15, which is clamped to 0.
                    aNewDebt = aNewDebt - aTmpCost;
                    aNewDebt = (aNewDebt < 0) ? 0 : aNewDebt;

                    // The check runs after the debt query, so bad input costs one read but writes
                    // nothing.
                    if (!b)
                    {
                        MessageBox.Show("Veuillez n'entrer que des chiffre pour le payemenet de la dette!", "Attention",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    tspb_ProgressBar.PerformStep();
                    // OleDb binds parameters by position, so they must be added in the order the
                    // procedure declares them.
                    SqlManager.PrepareProcedure("UPDATE_PatientRDV");                    
                    SqlManager.Parameters.Add("[_Dette]", OleDbType.Single).Value = aNewDebt;

                    SqlManager.Parameters.Add("[_mp]", OleDbType.Boolean).Value = rb_BadPayeur_Yes.Checked;
                    SqlManager.Parameters.Add("[_ID]", OleDbType.Integer).Value = vIDPatient; //retrives the id_patient
                    SqlManager.ExecuteNonQueryProcedure();

                    tspb_ProgressBar.PerformStep(); //2

                    tspb_ProgressBar.PerformStep(); //3

                    // Second write: attendance and payment flags of the appointment itself.
                    SqlManager.PrepareProcedure("UPDATE_RendezVousPosteriori");
                    SqlManager.Parameters.Add("[_Came]", OleDbType.Boolean).Value = rb_Came_Yes.Checked;
                    SqlManager.Parameters.Add("[_Payed]", OleDbType.Boolean).Value = rb_Payed_Yes.Checked;
                    SqlManager.Parameters.Add("[_ID]", OleDbType.Integer).Value = vIDRdv;
                    SqlManager.ExecuteNonQueryProcedure();

                    tspb_ProgressBar.PerformStep(); //4
                    MessageBox.Show("Mise à jour effectuée!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    // Puts the panel back to its blank state; vIDPatient and vIDRdv keep their
                    // values.
                    lbl_Sur.Text = "Dette: xx€  Hon: xx€";
                    rb_BadPayeur_No.Checked = false;
                    rb_BadPayeur_Yes.Checked = false;
                    rb_Came_No.Checked = false;
                    rb_Came_Yes.Checked = false;
                    rb_Payed_No.Checked = false;
                    rb_Payed_Yes.Checked = false;
                    lbl_Nom_Prenom.Text = "Gestion de ...";
                    tb_APayer.Text = "0";
                }
                catch (OleDbException ex)
                {
                    // Only OleDbException is caught here; an invalid cast of the scalar leaves the
                    // handler.
                    MessageBox.Show("Erreur au niveau de la base de données: " + ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // The bar goes back to zero whether the update succeeded or not.
                    tspb_ProgressBar.Value = 0;
                }
                
                // Reloads the grids even after a database error.
                RefreshToday();
                RefreshDettes();

                // Reads the patient again so the label shows the debt just written.
                PatientManager aPatient = PatientManager.Create(vIDPatient);
                lbl_Sur.Text = "Dette: " + aPatient.Debt + "€  Hon: " + aPatient.Honoraire + "€";
            }
        }

        private void MenuClick_Refresh(object sender, EventArgs e)
        {
            RefreshDettes();
            RefreshToday();
        }

        private void EventDoubleClick_DGV_Dette(object sender, EventArgs e)
        {
            // Double-clicking with no selected row makes SelectedRows[0] throw
            // ArgumentOutOfRangeException, which is ignored.
            try
            {
                btn_Pay.Text = (string)dgv_Dettes.SelectedRows[0].Cells["Prenom"].Value + " " +
                    (string)dgv_Dettes.SelectedRows[0].Cells["Nom"].Value + " paye!";
                btn_Pay.Enabled = true;
                tb_DebtPayed.Enabled = true;
                // Cached for Click_Pay; this column must hold a float or the cast throws.
                vSelectedDebts = (float)dgv_Dettes.SelectedRows[0].Cells["dette_patient"].Value;
                vSelectedDebtorID = (int)dgv_Dettes.SelectedRows[0].Cells["id_Patient"].Value;
            }
            catch (ArgumentOutOfRangeException)
            {
                //Sel does not exist/isn't visible anymore.         
            }
        }

        private void Click_Pay(object sender, EventArgs e)
        {
            int aTmpCost = 0;
            // The amount is checked before any state changes; bad input leaves the selection and
            // the pay controls as they are.
            if (!int.TryParse(tb_DebtPayed.Text, out aTmpCost))
            {
                MessageBox.Show("Veuillez n'entrer que des chiffres dans la case de payement!", "Information",
                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            try
            {
                // Example: cached debt 50, payment 20 gives 30; a payment of 70 gives 0 after
                // clamping.
                vSelectedDebts = vSelectedDebts - aTmpCost;

                vSelectedDebts = (vSelectedDebts < 0) ? 0 : vSelectedDebts;

                // Invariant culture keeps the decimal point as "." in the SQL text, e.g. 12.5
                // rather than "12,5".
                string aQuery = "UPDATE PATIENT SET Dette_Patient = " + vSelectedDebts.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                   " WHERE id_Patient = " + vSelectedDebtorID + ";";

                SqlManager.ExecuteNonQuery(aQuery);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Une erreur est intervenue pendant la mise à jour." + "\r\n" + 
                    ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The error is logged as well as shown.
                Utils.Log.Log.Instance.Write(ex.Message, "PhoenixMoney.GUI.fr_Main.btn_Pay_Click()", LogType.ERROR);
            }


            // The pay controls are reset and the grids reloaded whether or not the update worked.
            tb_DebtPayed.Text = "";
            tb_DebtPayed.Enabled = false;
            btn_Pay.Text = "Accepter";
            btn_Pay.Enabled = false;
            RefreshDettes();
            RefreshToday();
        }
        #endregion

        #region MethodsUsed

        //Summary: Method that refreshes the
        //data related to today's appointments.

        private void RefreshToday()
        {
            DataSet dtst = new DataSet();

            // The procedure is prepared and given today's date at midnight before the try, so
            // failures in these two lines are not caught here.
            SqlManager.PrepareProcedure("SELECT_RendezVousOnDate");
            SqlManager.Parameters.Add("[_Date]", OleDbType.Date).Value = DateTime.Today;

            try
            {
                // Fills the set by reference; the grid is bound to its first table.
                SqlManager.ExecuteSqlProcedure(ref dtst);
                dgv_Today.DataSource = dtst.Tables[0];

                //Visible

                for (int i = 0; i < dgv_Today.Columns.Count; i++)
                {
                    // All columns are hidden first; the hidden ones still hold the ids and flags
                    // that the double-click handler reads.
                    dgv_Today.Columns[i].Visible = false;
                }

                dgv_Today.Columns["Nom"].Visible = true;
                dgv_Today.Columns["Nom"].HeaderText = "Nom";

                dgv_Today.Columns["Prenom"].Visible = true;
                dgv_Today.Columns["Prenom"].HeaderText = "Prénom";

                dgv_Today.Columns["Debut"].Visible = true;
                dgv_Today.Columns["Debut"].HeaderText = "Début";

                dgv_Today.Columns["Fin"].Visible = true;
                dgv_Today.Columns["Fin"].HeaderText = "Fin";
            }
            catch (OleDbException ex)
            {
                MessageBox.Show("Erreur au niveau de la base de données: " + ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void RefreshDettes()
        {
            DataSet atmp = new DataSet();
            try
            {
                // Only patients owing more than zero are listed, so a debt paid down to 0 drops
                // off the grid on the next refresh.
                SqlManager.ExecuteSql("SELECT * FROM Patient WHERE dette_patient > 0;", ref atmp);
                dgv_Dettes.DataSource = atmp.Tables[0];
                for (int i = 0; i < dgv_Dettes.Columns.Count; i++)
                {
                    // Same hiding as for today's grid; id_Patient and dette_patient stay readable
                    // for EventDoubleClick_DGV_Dette.
                    dgv_Dettes.Columns[i].Visible = false;
                }
                dgv_Dettes.Columns["Nom"].Visible = true;
                dgv_Dettes.Columns["Nom"].HeaderText = "Nom";
                dgv_Dettes.Columns["Prenom"].Visible = true;
                dgv_Dettes.Columns["Prenom"].HeaderText = "Prénom";
                dgv_Dettes.Columns["Dette_Patient"].Visible = true;
                dgv_Dettes.Columns["Dette_Patient"].HeaderText = "Dette";

            }
            catch (OleDbException ex)
            {
                MessageBox.Show("Erreur au niveau de la base de données: " + ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

    }
}
