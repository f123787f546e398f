/*
 * Shows how many past appointments of one patient are still unpaid, estimates the debt as that
 * count times a fee, and can save the estimate on the patient. Setting PatientManager or IDPatient
 * loads the patient and calls RefreshData, which queries the count into vTempMeetings and computes
 * vTempDebt. Click_RecalculateDebt recomputes vTempDebt from the patient's fee or from the manual
 * fee in nud_Tempo, and Click_Update saves whatever vTempDebt last held. One of the two setters
 * must run before the buttons are used; until then vTempMeetings and vTempDebt stay 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Utils.DataBase;
using PhoenixDLL.Class.Managers;
using PhoenixDLL.GUI.Managers;

namespace PhoenixMoney.GUI
{
    public partial class fr_Evaluate : Form
    {
        private PatientManager vPatientManager = new PatientManager();
        /// <summary>
        /// Last debt estimate; it is written only by RefreshData and Click_RecalculateDebt and read
        /// by Click_Update.
        /// </summary>
        private int vTempDebt;
        /// <summary>
        /// Count of past unpaid appointments from the last RefreshData; Click_RecalculateDebt
        /// reuses it without querying again.
        /// </summary>
        private int vTempMeetings;

        //--------------------------------------------------------------
        /// <summary>
        /// Constructeur
        /// </summary>
        public fr_Evaluate()
        {
            InitializeComponent();
            // Hidden until RefreshData has computed a first estimate, which makes it visible
            // again.
            lbl_Debt.Visible = false;
        }

        //--------------------------------------------------------------
        /// <summary>
        /// Rafraichit les données affichées
        /// </summary>
        private void RefreshData()
        {
            lbl_Nom.Text = this.vPatientManager.ToString();
            lbl_DateOfBirth.Text = "Date de naissance: " + this.vPatientManager.DateOfBirth.ToShortDateString();
            //Calcul de la dette
            OleDbSql sql = new OleDbSql(PhoenixDLL.Class.Options.Instance.Path);
            // Counts this patient's appointments not marked paid whose start is before today's
            // date, so future appointments never add to the debt.
            sql.SqlQuery = "SELECT COUNT(*) FROM RendezVous WHERE id_Patient = " + this.vPatientManager.IDPatient + " AND a_paye = false AND Debut < DATE();";
            vTempMeetings = (int)sql.ExecuteScalar();
            lbl_MissedMeetings.Text = "Rendez-vous non payés: " + vTempMeetings;
            // For example, 3 unpaid appointments at a fee of 40 give an estimate of 120.
            vTempDebt = vTempMeetings * this.vPatientManager.Honoraire;
            lbl_Debt.Text = "Evaluation de la dette: " + vTempDebt + "€";
            lbl_Debt.Visible = true;
            lbl_HonorairePatient.Text = "Honoraire: " + vPatientManager.Honoraire + "€";
            lbl_ActualDebt.Text = "Dette actuelle: " + vPatientManager.Debt + "€";
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// Patient managé par la frame
        /// </summary>
        public PatientManager PatientManager
        {
            get { return this.vPatientManager; }
            set
            {
                this.vPatientManager = value;
                // Every assignment reloads all labels and recomputes the estimate from the new
                // patient.
                this.RefreshData();
            }
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// Identifiant d'IDPatient
        /// </summary>
        public int IDPatient
        {
            get { return this.vPatientManager.IDPatient; }
            set
            {
                // Builds the manager from the id through PatientManager.Create, then refreshes the
                // same way as the PatientManager setter.
                this.vPatientManager = PatientManager.Create(value);
                this.RefreshData();
            }
        }

        //--------------------------------------------------------------
        /// <summary>
        /// Click sur le modifier
        /// </summary>
        private void Click_Modify(object sender, EventArgs e)
        {
            fr_PatientManager frame = new fr_PatientManager();
            frame.Manager = this.vPatientManager;
            // Keeps the editor's width but forces its height to 600.
            frame.Size = new System.Drawing.Size(frame.Size.Width, 600);
            frame.Use = PhoenixDLL.GUI.Managers.Use.Modification;
            // On cancel, the manager and the displayed figures are left as they were.
            if (frame.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Takes the edited manager back and refreshes, so a changed fee gives a new estimate
            // based on the patient's fee.
            this.vPatientManager = frame.Manager;
            this.RefreshData();
        }

        //--------------------------------------------------------------
        /// <summary>
        /// Click sur le bouton recalculate
        /// </summary>
        private void Click_RecalculateDebt(object sender, EventArgs e)
        {
            // The manual fee ranges from 0 to 250, as set in the designer. With the manual option
            // at 50 and 3 appointments, the estimate becomes 150. Changing the fee alone does not
            // change vTempDebt until this button is clicked.
            int honoraire = (rb_Automatic.Checked) ? vPatientManager.Honoraire : (int)nud_Tempo.Value;
            vTempDebt = honoraire * vTempMeetings;
            lbl_Debt.Text = "Evaluation de la dette: " + vTempDebt + "€";
        }

        //--------------------------------------------------------------
        /// <summary>
        /// Click Perform
        /// </summary>
        private void Click_Update(object sender, EventArgs e)
        {
            // Yes saves the estimate and closes, No closes without saving, and Cancel keeps the
            // form open.
            DialogResult result = MessageBox.Show("Voulez-vous mettre à jour la dette du patient?",
                "Question", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            else if (result == System.Windows.Forms.DialogResult.No)
            {
                this.Close();
                return;
            }
            // Hands the current vTempDebt to SetDebt and then calls Update on the manager before
            // closing.
            this.vPatientManager.SetDebt(vTempDebt);
            this.vPatientManager.Update();
            this.Close();
        }

        //--------------------------------------------------------------
        /// <summary>
        /// Evénement RadioButtonChanged
        /// </summary>
        private void Event_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_Automatic.Checked)
            {
                // Resets the manual value to the patient's fee, which also fires
                // Event_NumericUpDown_ValueChanged and so puts the patient's fee back into the fee
                // label.
                nud_Tempo.Value = vPatientManager.Honoraire;
                nud_Tempo.Enabled = false;
                return;
            }
            nud_Tempo.Enabled = true;
        }

        //--------------------------------------------------------------
        /// <summary>
        /// Evénement value changed
        /// </summary>
        private void Event_NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            lbl_HonorairePatient.Text = "Honoraire: " + nud_Tempo.Value + "€";
        }
    }
}
